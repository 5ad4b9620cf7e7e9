/*
 * Keeps the simulation view's live readings and its per-channel simulation inputs bound to device
 * items through objAppManager. RegisterCycleValues binds the seven value displays (AI1 to AI4, AO,
 * DI1 and DI2) and marks them Cyclic and enabled. UnRegisterCycleValues detaches the same seven
 * and marks them Suspend and disabled. The four checkbox handlers do the same for one AI channel
 * at a time, and also enable that channel's simulate value and status controls. For each AI
 * channel, the units index item chooses between two bindings: a user-defined unit text shown only
 * as a caption, or binding to the standard units index item. The methods share the fields sbUnit,
 * strUnit, intarrOutUnitText and objRegUnReg, and each step overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using Jigfdt.Fdt100;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    public sealed partial class Simulation : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Function to register cycle values
        /// </summary>
        private void RegisterCycleValues()
        {
            // Handles channels in a fixed order: AI1, AI2, AI3 and AI4, then AO, DI1 and DI2. A
            // NullReferenceException anywhere jumps to the catch, so later channels stay
            // unregistered and the icon and Enabled updates at the end are skipped. Other
            // exception types, such as a failed cast or conversion, are not caught here.
            // objSvItems and objCurrentCulture must be set before this runs; if either is null,
            // the method ends in the catch.
            try
            {
                double dblValue;
                //Get AI1__OUT SCALE Unit value of SV Items Manger
                dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI1__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                // Only an exact match selects the user-defined path. Every other index, including
                // 0 from a null item, goes to the else branch, which keeps the existing item
                // names.
                if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                {
                    //Get the User Defined Unit Text
                    intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI1__OUT_UNIT_TEXT");
                    // A null array gives an empty unit caption instead of throwing. The cast above
                    // still throws InvalidCastException if the item holds some other type, and
                    // this method does not catch that.
                    if (intarrOutUnitText != null)
                    {
                        // Each int becomes one char. Zero entries are skipped wherever they occur
                        // and do not end the text, so {65, 0, 66, 0} gives "AB". Convert.ToChar
                        // throws OverflowException for a value below 0 or above 65535.
                        for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                        {
                            if (intarrOutUnitText[iIndex] != 0)
                                sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                        }
                        strUnit = sbUnit.ToString();
                        // sbUnit is a shared field, so it is emptied right after use. Without
                        // this, the next channel's unit text would be appended to this one's.
                        sbUnit.Remove(0, sbUnit.Length);

                    }
                    else
                        strUnit = string.Empty;

                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgLTUAI1Value;
                    // objRegUnReg stands in for each control in turn so the same
                    // UnRegister/Register pair can be used for both. The item names are changed
                    // only while the control is unregistered, and Register then runs with the new
                    // names. Here rc is the class member; each call overwrites it, and this method
                    // never checks it.
                    rc = objRegUnReg.UnRegister();

                    dtgLTUAI1Value.ObjectNameText = "AI1__SIMULATE__Simulate_Value";
                    // An empty ObjectNameUnit leaves the control without a unit item, so its unit
                    // comes only from the caption set below. The checkbox handlers test for this
                    // empty value to decide whether to bind the simulate value to the standard
                    // units index again.
                    dtgLTUAI1Value.ObjectNameUnit = "";

                    rc = objRegUnReg.Register(objAppManager, this);
                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgAI1_value;
                    rc = objRegUnReg.UnRegister();

                    dtgAI1_value.ObjectNameText = "AI1__OUT__value";
                    dtgAI1_value.ObjectNameUnit = "";

                    // Both captions are set after both re-registrations, from the strUnit built
                    // above. With a null text array, both captions become empty.
                    rc = objRegUnReg.Register(objAppManager, this);

                    //Assign Unit to the Unit Text box
                    dtgLTUAI1Value.CaptionUnit = strUnit;
                    //Assign Unit to the Value Label
                    dtgAI1_value.CaptionUnit = strUnit;

                }
                else
                {
                    // Standard unit: the output is re-registered with whatever ObjectNameText and
                    // ObjectNameUnit it already holds. The simulate value control is not touched
                    // in this branch.
                    dtgAI1_value.UnRegister();
                    dtgAI1_value.Register(objAppManager, this);
                }

                //Get AI2__OUT SCALE Unit value of SV Items Manger
                dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI2__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                // AI2 repeats the AI1 steps with its own items and with the simulate value control
                // dtgLTUAI2Sensor1. AI3 pairs with dtgLTUAI3Sensor2 and AI4 with dtgLTUAI4DevTemp.
                if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                {
                    //Get the User Defined Unit Text
                    intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI2__OUT_UNIT_TEXT");
                    if (intarrOutUnitText != null)
                    {
                        for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                        {
                            if (intarrOutUnitText[iIndex] != 0)
                                sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                        }
                        strUnit = sbUnit.ToString();
                        sbUnit.Remove(0, sbUnit.Length);

                    }
                    else
                        strUnit = string.Empty;

                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgLTUAI2Sensor1;
                    rc = objRegUnReg.UnRegister();

                    dtgLTUAI2Sensor1.ObjectNameText = "AI2__SIMULATE__Simulate_Value";
                    dtgLTUAI2Sensor1.ObjectNameUnit = "";

                    rc = objRegUnReg.Register(objAppManager, this);
                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgAI2_value;
                    rc = objRegUnReg.UnRegister();

                    dtgAI2_value.ObjectNameText = "AI2__OUT__value";
                    dtgAI2_value.ObjectNameUnit = "";

                    rc = objRegUnReg.Register(objAppManager, this);

                    //Assign Unit to the Unit Text box
                    dtgLTUAI2Sensor1.CaptionUnit = strUnit;
                    //Assign Unit to the Value Label
                    dtgAI2_value.CaptionUnit = strUnit;
                }
                else
                {
                    dtgAI2_value.UnRegister();
                    dtgAI2_value.Register(objAppManager, this);
                }

                //Get AI3__OUT SCALE Unit value of SV Items Manger
                dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI3__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                {
                    //Get the User Defined Unit Text
                    intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI3__OUT_UNIT_TEXT");
                    if (intarrOutUnitText != null)
                    {
                        for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                        {
                            if (intarrOutUnitText[iIndex] != 0)
                                sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                        }
                        strUnit = sbUnit.ToString();
                        sbUnit.Remove(0, sbUnit.Length);

                    }
                    else
                        strUnit = string.Empty;

                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgLTUAI3Sensor2;
                    rc = objRegUnReg.UnRegister();

                    dtgLTUAI3Sensor2.ObjectNameText = "AI3__SIMULATE__Simulate_Value";
                    dtgLTUAI3Sensor2.ObjectNameUnit = "";

                    rc = objRegUnReg.Register(objAppManager, this);
                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgAI3_value;
                    rc = objRegUnReg.UnRegister();

                    dtgAI3_value.ObjectNameText = "AI3__OUT__value";
                    dtgAI3_value.ObjectNameUnit = "";

                    rc = objRegUnReg.Register(objAppManager, this);

                    //Assign Unit to the Unit Text box
                    dtgLTUAI3Sensor2.CaptionUnit = strUnit;
                    //Assign Unit to the Value Label
                    dtgAI3_value.CaptionUnit = strUnit;
                }
                else
                {
                    dtgAI3_value.UnRegister();
                    dtgAI3_value.Register(objAppManager, this);
                }

                //Get AI4__OUT SCALE Unit value of SV Items Manger
                dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI4__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                {
                    //Get the User Defined Unit Text
                    intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI4__OUT_UNIT_TEXT");
                    if (intarrOutUnitText != null)
                    {
                        for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                        {
                            if (intarrOutUnitText[iIndex] != 0)
                                sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                        }
                        strUnit = sbUnit.ToString();
                        sbUnit.Remove(0, sbUnit.Length);

                    }
                    else
                        strUnit = string.Empty;

                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgLTUAI4DevTemp;
                    rc = objRegUnReg.UnRegister();

                    dtgLTUAI4DevTemp.ObjectNameText = "AI4__SIMULATE__Simulate_Value";
                    dtgLTUAI4DevTemp.ObjectNameUnit = "";

                    rc = objRegUnReg.Register(objAppManager, this);
                    //Un Register Value handler from AppletHandler
                    objRegUnReg = dtgAI4_value;
                    rc = objRegUnReg.UnRegister();

                    dtgAI4_value.ObjectNameText = "AI4__OUT__value";
                    dtgAI4_value.ObjectNameUnit = "";

                    rc = objRegUnReg.Register(objAppManager, this);

                    //Assign Unit to the Unit Text box
                    dtgLTUAI4DevTemp.CaptionUnit = strUnit;
                    //Assign Unit to the Value Label
                    dtgAI4_value.CaptionUnit = strUnit;
                }
                else
                {
                    dtgAI4_value.UnRegister();
                    dtgAI4_value.Register(objAppManager, this);
                }

                // AO, DI1 and DI2 have no unit choice. They are only re-registered with their
                // existing item names.
                dtgAO_value.UnRegister();
                dtgAO_value.Register(objAppManager, this);

                dtgDI1_value.UnRegister();
                dtgDI1_value.Register(objAppManager, this);

                dtgDI2_value.UnRegister();
                dtgDI2_value.Register(objAppManager, this);

                // Icons and Enabled are set for all seven displays only if every registration
                // above finished without a NullReferenceException. UnRegisterCycleValues reverses
                // both settings.
                dtgAI1_value.SetIcon = ParameterIcon.Cyclic;
                dtgAI2_value.SetIcon = ParameterIcon.Cyclic;
                dtgAI3_value.SetIcon = ParameterIcon.Cyclic;
                dtgAI4_value.SetIcon = ParameterIcon.Cyclic;
                dtgAO_value.SetIcon = ParameterIcon.Cyclic;
                dtgDI1_value.SetIcon = ParameterIcon.Cyclic;
                dtgDI2_value.SetIcon = ParameterIcon.Cyclic;



                dtgAI1_value.Enabled = true;
                dtgAI2_value.Enabled = true;
                dtgAI3_value.Enabled = true;
                dtgAI4_value.Enabled = true;
                dtgAO_value.Enabled = true;
                dtgDI1_value.Enabled = true;
                dtgDI2_value.Enabled = true;

            }
            catch (NullReferenceException nEx)
            {
                // Only the stack trace is logged. Channels registered before the failure stay
                // registered, and later ones stay as they were.
                DebugTrace.LogError(strComponentName, "Stack Trace :" + nEx.StackTrace);
                return;
            }
        }

        /// <summary>
        /// function to unregister the updatable parameters
        /// when the object is minimized, so that the
        /// updatation stops till the next loading
        /// this is to check the performance
        /// </summary>
        private void UnRegisterCycleValues()
        {
            // Only the seven value displays are detached. The simulate value and status controls
            // keep their registration and Enabled state.
            try
            {
                // Un-Register any value items added in Register Cycle Values
                dtgAI1_value.UnRegister();
                dtgAI2_value.UnRegister();
                dtgAI3_value.UnRegister();
                dtgAI4_value.UnRegister();
                dtgAO_value.UnRegister();
                dtgDI1_value.UnRegister();
                dtgDI2_value.UnRegister();


                // set the icons of the value items as suspended		

                dtgAI1_value.SetIcon = ParameterIcon.Suspend;
                // Suspend marks the same seven displays that RegisterCycleValues marks Cyclic, so
                // the two methods leave them in opposite states.
                dtgAI2_value.SetIcon = ParameterIcon.Suspend;
                dtgAI3_value.SetIcon = ParameterIcon.Suspend;
                dtgAI4_value.SetIcon = ParameterIcon.Suspend;
                dtgAO_value.SetIcon = ParameterIcon.Suspend;
                dtgDI1_value.SetIcon = ParameterIcon.Suspend;
                dtgDI2_value.SetIcon = ParameterIcon.Suspend;

                // These displays are enabled again only by RegisterCycleValues or, for AI1 to AI4,
                // by checking the matching simulation checkbox. AO, DI1 and DI2 come back only
                // through RegisterCycleValues.
                dtgAI1_value.Enabled = false;
                dtgAI2_value.Enabled = false;
                dtgAI3_value.Enabled = false;
                dtgAI4_value.Enabled = false;
                dtgAO_value.Enabled = false;
                dtgDI1_value.Enabled = false;
                dtgDI2_value.Enabled = false;

                return;
            }
            catch (NullReferenceException nEx)
            {
                // As in RegisterCycleValues, a null control stops the sequence. Displays after it
                // keep their registration, icon and Enabled state.
                DebugTrace.LogError(strComponentName, "Stack Trace :" + nEx.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Handles AI1's simulation checkbox. Checking it enables the simulate value and status
        /// controls, binds the simulate value and the live output to the unit item that the units
        /// index selects, and restarts cyclic updates of the output. Clearing it stops those
        /// updates and disables the controls.
        /// </summary>
        private void chkSimlnAI1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This local rc hides the class member rc, so every assignment below goes to the
                // local. It starts as OK, so the unchecked branch, which assigns nothing, never
                // logs an error.
                GeneralCodes rc = GeneralCodes.OK;
                if (chkSimlnAI1.Checked)
                {
                    // These controls are enabled before the unit lookup. If the lookup throws a
                    // NullReferenceException, they stay enabled while the output stays
                    // unregistered.
                    chkSimlnAI1.Enabled = true;
                    dtgLTUAI1Value.Enabled = true;
                    dtgLCUAI1Status.Enabled = true;

                    double dblValue;
                    //Get AI1__OUT SCALE Unit value of SV Items Manger
                    dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI1__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    // The units index is read again on each check, so a change made since
                    // RegisterCycleValues ran is picked up here.
                    if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                    {
                        //Get the User Defined Unit Text
                        intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI1__OUT_UNIT_TEXT");
                        if (intarrOutUnitText != null)
                        {
                            for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                            {
                                if (intarrOutUnitText[iIndex] != 0)
                                    sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                            }
                            strUnit = sbUnit.ToString();
                            // The shared builder is emptied here too, so the next unit text built
                            // by any channel starts from an empty string.
                            sbUnit.Remove(0, sbUnit.Length);

                        }
                        else
                            strUnit = string.Empty;

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgLTUAI1Value;
                        rc = objRegUnReg.UnRegister();

                        dtgLTUAI1Value.ObjectNameText = "AI1__SIMULATE__Simulate_Value";
                        dtgLTUAI1Value.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgAI1_value;
                        rc = objRegUnReg.UnRegister();

                        dtgAI1_value.ObjectNameText = "AI1__OUT__value";
                        dtgAI1_value.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Assign Unit to the Unit Text box
                        dtgLTUAI1Value.CaptionUnit = strUnit;
                        //Assign Unit to the Value Label
                        dtgAI1_value.CaptionUnit = strUnit;
                    }
                    else
                    {
                        // The simulate value stays registered, so it is rebound to the standard
                        // unit index only when the user-defined branch emptied its unit item. The
                        // live output is unregistered when the view opens and when the box is
                        // cleared, so it is always rebound and registered again below.
                        if (string.IsNullOrEmpty(dtgLTUAI1Value.ObjectNameUnit) == true)
                        {
                            //Un Register Value handler from AppletHandler
                            objRegUnReg = dtgLTUAI1Value;
                            rc = objRegUnReg.UnRegister();

                            dtgLTUAI1Value.ObjectNameText = "AI1__SIMULATE__Simulate_Value";
                            dtgLTUAI1Value.ObjectNameUnit = "AI1__OUT_SCALE__Units_Index";

                            rc = objRegUnReg.Register(objAppManager, this);
                        }

                        //Un Register Value handler from AppletHandler
                        dtgAI1_value.UnRegister();

                        dtgAI1_value.ObjectNameText = "AI1__OUT__value";
                        dtgAI1_value.ObjectNameUnit = "AI1__OUT_SCALE__Units_Index";

                        dtgAI1_value.Register(objAppManager, this);

                    }
                    // Both unit branches reach this step: the output is marked Cyclic and enabled,
                    // as RegisterCycleValues does for all seven displays.
                    dtgAI1_value.SetIcon = ParameterIcon.Cyclic;
                    dtgAI1_value.Enabled = true;
                    // CheckIfAllChecked is called after this channel's controls are registered and
                    // enabled. On the unchecked path, CheckIfAllUnchecked is called before
                    // anything is disabled; keep this order when changing either branch.
                    CheckIfAllChecked();
                }
                else
                {
                    CheckIfAllUnchecked();
                    dtgLCUAI1Status.Enabled = false;
                    dtgLTUAI1Value.Enabled = false;
                    // Only the live output is unregistered. The simulate value control keeps its
                    // registration and item names for the next check.
                    dtgAI1_value.UnRegister();
                    dtgAI1_value.SetIcon = ParameterIcon.Suspend;
                    dtgAI1_value.Enabled = false;
                }
                // rc holds only the result of the last Register or UnRegister call above. An
                // earlier failure followed by a successful call is not logged.
                if (rc != GeneralCodes.OK)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Error in AI1 checked changed");
                }
            }
            catch (NullReferenceException)
            {

            }
        }

        /// <summary>
        /// Same steps as the AI1 handler for AI2 and dtgLTUAI2Sensor1, except that rc is the class
        /// member rather than a local and no return code is logged.
        /// </summary>
        private void chkSimlnAI2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSimlnAI2.Checked)
                {
                    chkSimlnAI2.Enabled = true;
                    dtgLTUAI2Sensor1.Enabled = true;
                    dtgLCUAI2Status.Enabled = true;

                    double dblValue;
                    //Get AI2__OUT SCALE Unit value of SV Items Manger
                    dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI2__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    // As for AI1, the units index chooses between a caption-only user-defined unit
                    // and binding to AI2__OUT_SCALE__Units_Index.
                    if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                    {
                        //Get the User Defined Unit Text
                        intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI2__OUT_UNIT_TEXT");
                        if (intarrOutUnitText != null)
                        {
                            for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                            {
                                if (intarrOutUnitText[iIndex] != 0)
                                    sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                            }
                            strUnit = sbUnit.ToString();
                            sbUnit.Remove(0, sbUnit.Length);

                        }
                        else
                            strUnit = string.Empty;

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgLTUAI2Sensor1;
                        rc = objRegUnReg.UnRegister();

                        dtgLTUAI2Sensor1.ObjectNameText = "AI2__SIMULATE__Simulate_Value";
                        dtgLTUAI2Sensor1.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgAI2_value;
                        rc = objRegUnReg.UnRegister();

                        dtgAI2_value.ObjectNameText = "AI2__OUT__value";
                        dtgAI2_value.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Assign Unit to the Unit Text box
                        dtgLTUAI2Sensor1.CaptionUnit = strUnit;
                        //Assign Unit to the Value Label
                        dtgAI2_value.CaptionUnit = strUnit;
                    }
                    else
                    {
                        // The simulate value's binding is rebuilt only when its unit item is empty.
                        // The live output's is always rebuilt, as it is unregistered until then.
                        if (string.IsNullOrEmpty(dtgLTUAI2Sensor1.ObjectNameUnit) == true)
                        {
                            //Un Register Value handler from AppletHandler
                            objRegUnReg = dtgLTUAI2Sensor1;
                            rc = objRegUnReg.UnRegister();

                            dtgLTUAI2Sensor1.ObjectNameText = "AI2__SIMULATE__Simulate_Value";
                            dtgLTUAI2Sensor1.ObjectNameUnit = "AI2__OUT_SCALE__Units_Index";

                            rc = objRegUnReg.Register(objAppManager, this);
                        }

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgAI2_value;
                        rc = objRegUnReg.UnRegister();

                        dtgAI2_value.ObjectNameText = "AI2__OUT__value";
                        dtgAI2_value.ObjectNameUnit = "AI2__OUT_SCALE__Units_Index";

                        rc = objRegUnReg.Register(objAppManager, this);

                    }
                    // Reached from either unit branch. The output is marked Cyclic and enabled
                    // whichever binding was chosen.
                    dtgAI2_value.SetIcon = ParameterIcon.Cyclic;
                    dtgAI2_value.Enabled = true;
                    CheckIfAllChecked();
                }
                else
                {
                    CheckIfAllUnchecked();
                    dtgLTUAI2Sensor1.Enabled = false;
                    dtgLCUAI2Status.Enabled = false;

                    dtgAI2_value.UnRegister();
                    dtgAI2_value.SetIcon = ParameterIcon.Suspend;
                    dtgAI2_value.Enabled = false;
                }
            }
            catch (NullReferenceException)
            {

            }
        }
        /// <summary>
        /// AI3 version of the AI1 handler, using dtgLTUAI3Sensor2 and dtgLCUAI3Status. Return codes
        /// go to the member rc and are not checked, and a NullReferenceException is swallowed
        /// without logging.
        /// </summary>
        private void chkSimlnAI3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSimlnAI3.Checked)
                {
                    chkSimlnAI3.Enabled = true;
                    dtgLTUAI3Sensor2.Enabled = true;
                    dtgLCUAI3Status.Enabled = true;

                    double dblValue;
                    //Get AI3__OUT SCALE Unit value of SV Items Manger
                    dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI3__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                    {
                        //Get the User Defined Unit Text
                        intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI3__OUT_UNIT_TEXT");
                        if (intarrOutUnitText != null)
                        {
                            for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                            {
                                if (intarrOutUnitText[iIndex] != 0)
                                    sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                            }
                            strUnit = sbUnit.ToString();
                            sbUnit.Remove(0, sbUnit.Length);

                        }
                        else
                            strUnit = string.Empty;

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgLTUAI3Sensor2;
                        rc = objRegUnReg.UnRegister();

                        dtgLTUAI3Sensor2.ObjectNameText = "AI3__SIMULATE__Simulate_Value";
                        dtgLTUAI3Sensor2.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgAI3_value;
                        rc = objRegUnReg.UnRegister();

                        dtgAI3_value.ObjectNameText = "AI3__OUT__value";
                        dtgAI3_value.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Assign Unit to the Unit Text box
                        dtgLTUAI3Sensor2.CaptionUnit = strUnit;
                        //Assign Unit to the Value Label
                        dtgAI3_value.CaptionUnit = strUnit;
                    }
                    else
                    {
                        // ObjectNameUnit is empty after a user-defined branch, here or in
                        // RegisterCycleValues. In that case the simulate value is bound to the
                        // standard units index again; otherwise its existing binding is kept.
                        if (string.IsNullOrEmpty(dtgLTUAI3Sensor2.ObjectNameUnit) == true)
                        {
                            //Un Register Value handler from AppletHandler
                            objRegUnReg = dtgLTUAI3Sensor2;
                            rc = objRegUnReg.UnRegister();

                            dtgLTUAI3Sensor2.ObjectNameText = "AI3__SIMULATE__Simulate_Value";
                            dtgLTUAI3Sensor2.ObjectNameUnit = "AI3__OUT_SCALE__Units_Index";

                            rc = objRegUnReg.Register(objAppManager, this);
                        }

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgAI3_value;
                        rc = objRegUnReg.UnRegister();

                        dtgAI3_value.ObjectNameText = "AI3__OUT__value";
                        dtgAI3_value.ObjectNameUnit = "AI3__OUT_SCALE__Units_Index";

                        rc = objRegUnReg.Register(objAppManager, this);

                    }
                    dtgAI3_value.SetIcon = ParameterIcon.Cyclic;
                    dtgAI3_value.Enabled = true;
                    CheckIfAllChecked();
                }
                else
                {
                    // The status and simulate value controls are disabled but stay registered.
                    // Only dtgAI3_value is unregistered and set to Suspend.
                    CheckIfAllUnchecked();
                    dtgLTUAI3Sensor2.Enabled = false;
                    dtgLCUAI3Status.Enabled = false;

                    dtgAI3_value.UnRegister();
                    dtgAI3_value.SetIcon = ParameterIcon.Suspend;
                    dtgAI3_value.Enabled = false;
                }
            }
            catch (NullReferenceException)
            {

            }
        }



        /// <summary>
        /// AI4 version of the AI1 handler, using dtgLTUAI4DevTemp and dtgLCUAI4Status. As with AI2
        /// and AI3, a NullReferenceException is swallowed without logging, so a null control can
        /// leave this channel partly updated.
        /// </summary>
        private void chkSimlnAI4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSimlnAI4.Checked)
                {
                    chkSimlnAI4.Enabled = true;
                    dtgLTUAI4DevTemp.Enabled = true;
                    dtgLCUAI4Status.Enabled = true;

                    double dblValue;
                    //Get AI4__OUT SCALE Unit value of SV Items Manger
                    dblValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI4__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    if (dblValue == Constants.TEXT_UNIT_DEF)//If Header is '1995'(Definable[User defined])
                    {
                        //Get the User Defined Unit Text
                        intarrOutUnitText = (int[])objSvItems.GetItemCurrentValue("AI4__OUT_UNIT_TEXT");
                        if (intarrOutUnitText != null)
                        {
                            for (int iIndex = 0; iIndex < intarrOutUnitText.Length; iIndex++)
                            {
                                if (intarrOutUnitText[iIndex] != 0)
                                    sbUnit.Append(Convert.ToChar(intarrOutUnitText[iIndex]));
                            }
                            strUnit = sbUnit.ToString();
                            sbUnit.Remove(0, sbUnit.Length);

                        }
                        else
                            strUnit = string.Empty;

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgLTUAI4DevTemp;
                        rc = objRegUnReg.UnRegister();

                        dtgLTUAI4DevTemp.ObjectNameText = "AI4__SIMULATE__Simulate_Value";
                        dtgLTUAI4DevTemp.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgAI4_value;
                        rc = objRegUnReg.UnRegister();

                        dtgAI4_value.ObjectNameText = "AI4__OUT__value";
                        dtgAI4_value.ObjectNameUnit = string.Empty;

                        rc = objRegUnReg.Register(objAppManager, this);

                        //Assign Unit to the Unit Text box
                        dtgLTUAI4DevTemp.CaptionUnit = strUnit;
                        //Assign Unit to the Value Label
                        dtgAI4_value.CaptionUnit = strUnit;
                    }
                    else
                    {
                        // Same empty ObjectNameUnit test as the other channels. The live output
                        // below is bound again either way.
                        if (string.IsNullOrEmpty(dtgLTUAI4DevTemp.ObjectNameUnit) == true)
                        {
                            //Un Register Value handler from AppletHandler
                            objRegUnReg = dtgLTUAI4DevTemp;
                            rc = objRegUnReg.UnRegister();

                            dtgLTUAI4DevTemp.ObjectNameText = "AI4__SIMULATE__Simulate_Value";
                            dtgLTUAI4DevTemp.ObjectNameUnit = "AI4__OUT_SCALE__Units_Index";

                            rc = objRegUnReg.Register(objAppManager, this);
                        }

                        //Un Register Value handler from AppletHandler
                        objRegUnReg = dtgAI4_value;
                        rc = objRegUnReg.UnRegister();

                        dtgAI4_value.ObjectNameText = "AI4__OUT__value";
                        dtgAI4_value.ObjectNameUnit = "AI4__OUT_SCALE__Units_Index";

                        rc = objRegUnReg.Register(objAppManager, this);

                    }
                    // Same last step as the other handlers: the output is marked Cyclic and
                    // enabled whichever unit branch ran.
                    dtgAI4_value.SetIcon = ParameterIcon.Cyclic;
                    dtgAI4_value.Enabled = true;
                    CheckIfAllChecked();
                }
                else
                {
                    // Unchecking changes only this channel's controls and output. The checkbox
                    // itself keeps its Enabled state.
                    CheckIfAllUnchecked();
                    dtgLTUAI4DevTemp.Enabled = false;
                    dtgLCUAI4Status.Enabled = false;

                    dtgAI4_value.UnRegister();
                    dtgAI4_value.SetIcon = ParameterIcon.Suspend;
                    dtgAI4_value.Enabled = false;
                }
            }
            catch (NullReferenceException)
            {

            }
        }
    }
}
