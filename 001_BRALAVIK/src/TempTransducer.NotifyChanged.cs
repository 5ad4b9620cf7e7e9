/*
 * Shows and hides the temperature transducer's configuration controls in response to change
 * notifications for device items. The notification's handle is resolved to an item through the
 * shared objDtgItems collection, and the item's name selects a branch. Each branch reads related
 * current values, such as linearisation type, fixed-point units, sensor connection and measurement
 * type, parsed with objCurrentCulture. From these it decides whether sensor 0 or sensor 1 is
 * resistive or voltage-based and toggles the wire, cold-junction, secondary-limit and
 * drift-monitoring controls. When the notification arrives off the UI thread, the control updates
 * are queued with BeginInvoke, so they run on the UI thread after this method has returned.
 */
using DRAVEVIO.DTM500.Library;
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using BRALAVIK;
using System.Drawing.Imaging;
using System.Diagnostics;


namespace BRALAVIK
{
    public sealed partial class TempTransducer : System.Windows.Forms.UserControl, IView
    {
        /// <summary>
        /// Called with the handle of the item whose value changed and a bit mask of state flags;
        /// bShadowValue and lUserlong are not read here. The method returns FAILED only when the
        /// item collection or the item itself cannot be resolved. Every other path returns
        /// UPDATED_OK, including the format-change early exit, unmatched item names and caught
        /// exceptions.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                // The mask is tested bit by bit. The early return therefore applies whenever the
                // format-changed bit is set, even if other state bits arrive in the same
                // notification. In that case no item lookup or control update happens at all.
                if ((lStateInfo & (int)DTG_NOTIFICATIONITEMSTATE.DTG_STATE_FORMATCHANGED) > 0)
                {
                    return ViewResult.UPDATED_OK; // Do not act on this notification as a format change has been applied, instead wait till the below notification is received
                }

                // objDtgItems is the control's shared item collection. Without it, neither the
                // changed item nor any of the related values read in the branches below can be
                // looked up.
                if (objDtgItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
                    // The check stops here with FAILED, so no control is touched when the
                    // collection is absent.
                    return ViewResult.FAILED;
                }
                // The handle is mapped back to an item so that a branch can be chosen by the
                // item's name. Only the handle reaches this method, so each branch reads the
                // actual values from the same collection.
                DTGSVItem objItem = objDtgItems.GetItemByHandle(lAppletItemHandle);
                // A missing item, or an item with no name, cannot be matched against the switch.
                // Both cases are reported as FAILED rather than falling through to UPDATED_OK.
                if ((objItem == null) || objItem.ItemName == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItem ");
                    return ViewResult.FAILED;
                }
                // dblTmp and dblTmp2 are reused scratch values. Depending on the branch they hold
                // a fixed-point input or output unit code, a connection code, a linearisation type
                // or a measurement type. They start at 0, and that 0 is what the unit checks see
                // when neither fixed-point table is selected.
                double dblTmp = 0;
                double dblTmp2 = 0;
                // dblLinType holds the first sensor's linearisation type (TB1__LIN_TYPE).
                // dblSensor2 mostly holds the second sensor's (TB1__LIN_TYPE2), but in the
                // drift-detection branch it carries the measurement type instead.
                double dblLinType = 0;
                double dblSensor2 = 0;
                // These flags are computed on the calling thread and then read by the queued
                // delegates. A lambda captures the variable itself, not a copy. Each branch leaves
                // these flags unchanged once a delegate is queued, so every queued call sees the
                // same values.
                bool blnIsResistor = false;
                bool blnIsVoltage = false;
                // intIndex selects which sensor's controls are updated: 0 for the first, 1 for the
                // second. It stays 0 unless one of the "2" item names sets it before jumping to
                // the shared case.
                int intIndex = 0;

                // Item names not listed in this switch skip every case. The method then returns
                // UPDATED_OK without touching any control.
                switch (objItem.ItemName)
                {
                    // goto case lets the second sensor reuse the first sensor's logic with
                    // intIndex set to 1. For example, a change to MEASTYPE_SENSOR2 runs the
                    // MEASTYPE_SENSOR1 code against the index 1 controls and also updates the
                    // secondary limits at the end.
                    case "MEASTYPE_SENSOR2":
                        intIndex = 1;  goto case "MEASTYPE_SENSOR1";
                    case "MEASTYPE_SENSOR1":
                        dblSensor2 = 0;
                        // Both linearisation types are read whichever sensor changed, and the
                        // fixed-point table is then chosen by intIndex. Each value is converted to
                        // Int32 and stored as a double for comparison with the Constants values.
                        // dblSensor2 is later passed to EnableDiasbleBias2 on every pass through
                        // this case.
                        dblLinType = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                        dblSensor2 = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                        // For a freestyle sensor, resistive or voltage behaviour comes from the
                        // units of its fixed-point table. A resistance input unit marks it
                        // resistive. Voltage needs a voltage input unit together with a
                        // temperature output unit.
                        if (IsFreestyle(intIndex))
                        {
                            if (intIndex == 0)
                            {
                                // The first sensor takes table 1 or table 2 according to
                                // TB1__LIN_TYPE. If the type is neither, dblTmp and dblTmp2 stay 0
                                // and the unit checks below run on unit code 0.
                                if (dblLinType == Constants.LT_FIXPOINTTABLE1)
                                {
                                    // The input unit goes to dblTmp and the output unit to
                                    // dblTmp2; the checks below use both.
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                                    dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat);
                                }
                                else if (dblLinType == Constants.LT_FIXPOINTTABLE2)
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCulture.NumberFormat);
                                    dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat);
                                }
                            }
                            else
                            {
                                // The same selection for the second sensor, driven by
                                // TB1__LIN_TYPE2 instead.
                                if (dblSensor2 == Constants.LT_FIXPOINTTABLE1)
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                                    dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat);
                                }
                                else if (dblSensor2 == Constants.LT_FIXPOINTTABLE2)
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCulture.NumberFormat);
                                    dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat);
                                }

                            }

                            // Convert.ToInt16 rounds the double to the nearest integer, taking
                            // halves to even: a unit value of 2.5 becomes 2, and 3.5 becomes 4. It
                            // throws OverflowException outside -32768 to 32767, which lands in the
                            // catch.
                            blnIsResistor = IsResUnit(Convert.ToInt16(dblTmp));
                            // && short-circuits here: when the input unit is not a voltage unit,
                            // the output unit is never checked.
                            blnIsVoltage = IsVolUnit(Convert.ToInt16(dblTmp)) && IsTempUnit(Convert.ToInt16(dblTmp2));
                        }
                        else
                        {
                            // For a sensor that is not freestyle, the classification comes from
                            // the helpers for that sensor index instead of from table units.
                            blnIsResistor = isResistor(intIndex);
                            blnIsVoltage = IsVoltage(intIndex);
                        }
                        // EnableDiasbleBias2 always receives the second sensor's linearisation
                        // type, even when the first sensor's measuring type changed. Off the UI
                        // thread, BeginInvoke queues the call and returns at once, so the control
                        // changes after this method has returned.
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                EnableDiasbleBias2(dblSensor2);
                            });
                        }
                        else
                        {
                            EnableDiasbleBias2(dblSensor2);
                        }
                        // The three visibility calls share one delegate, so on the UI thread they
                        // run together and in this order. CjcModeIsFixed is evaluated inside the
                        // delegate, so in the queued case it reads the mode when the delegate
                        // runs, not when the notification arrived.
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                WireNumber_Visible(intIndex, blnIsResistor);
                                ColdJunctionMode_Visible(intIndex, blnIsVoltage);
                                // The external cold-junction control is shown only for a voltage
                                // sensor whose cold-junction mode is fixed. If the voltage flag is
                                // false, CjcModeIsFixed is not called.
                                ColdJunctionExternal_Visible(intIndex, blnIsVoltage && CjcModeIsFixed(intIndex));
                            });
                        }
                        else
                        {
                            WireNumber_Visible(intIndex, blnIsResistor);
                            ColdJunctionMode_Visible(intIndex, blnIsVoltage);
                            ColdJunctionExternal_Visible(intIndex, blnIsVoltage && CjcModeIsFixed(intIndex));
                        }
                        // Wire resistance is shown only for a resistive sensor with a 2-wire
                        // connection. It is hidden for any other connection code and always hidden
                        // for a sensor that is not resistive.
                        if (blnIsResistor)
                        {
                            // The connection item is picked by index: TB1__SENSOR_CONNECTION for
                            // index 0, TB1__SENSOR_CONNECTION2 for index 1.
                            if (intIndex == 0)
                            {
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat);
                            }
                            else
                            {
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat);
                            }
                            // Only a value equal to Constants.SC_2WIRES shows the wire-resistance
                            // field; every other code hides it.
                            if (dblTmp == Constants.SC_2WIRES)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(intIndex, true);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(intIndex, true);
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(intIndex, false);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(intIndex, false);
                                }
                            }
                        }
                        else
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    WireResistance_Visible(intIndex, false);
                                });
                            }
                            else
                            {
                                WireResistance_Visible(intIndex, false);
                            }
                        }
                        // The secondary limits follow only the second sensor's measuring type. A
                        // change to MEASTYPE_SENSOR1 leaves them untouched.
                        if (intIndex == 1)
                        {
                            dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_SENSOR2"), objCurrentCulture.NumberFormat);
                            // The limits are hidden when MEASTYPE_SENSOR2 equals Constants.OFF and
                            // shown for any other value.
                            if (dblTmp == Constants.OFF)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                     {
                                         SecondaryLimits_Visible(false);
                                     });
                                }
                                else
                                {
                                    SecondaryLimits_Visible(false);
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        SecondaryLimits_Visible(true);
                                    });
                                }
                                else
                                {
                                    SecondaryLimits_Visible(true);
                                }
                            }
                        }

                        break;
                    // A unit change in fixed-point table 1 affects each sensor whose linearisation
                    // type selects table 1. That is the first sensor if TB1__LIN_TYPE is table 1
                    // and the second if TB1__LIN_TYPE2 is; it can be both or neither.
                    case "TB1__FIXPOINT_IN_UNIT_1":
                    case "TB1__FIXPOINT_OUT_UNIT_1":
                        // Both linearisation types are needed because the two sensor blocks below
                        // are tested independently.
                        dblLinType = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                        dblSensor2 = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                        // Here the table is fixed by the item name, so the units always come from
                        // table 1. The same resistor and voltage flags then apply to whichever
                        // sensors use that table.
                        dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                        dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat);
                        // The classification is the same freestyle rule as in the measuring-type
                        // case: resistance input unit, or voltage input with temperature output.
                        blnIsResistor = IsResUnit(Convert.ToInt16(dblTmp));
                        blnIsVoltage = (IsVolUnit(Convert.ToInt16(dblTmp)) && IsTempUnit(Convert.ToInt16(dblTmp2)));
                        // The first sensor's controls change only when it is linearised with table
                        // 1. Its wire-resistance decision sits inside this block, so a first
                        // sensor with another linearisation keeps its current wire controls.
                        if (dblLinType == Constants.LT_FIXPOINTTABLE1)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    WireNumber_Visible(0, blnIsResistor);
                                    ColdJunctionMode_Visible(0, blnIsVoltage);
                                    ColdJunctionExternal_Visible(0, blnIsVoltage && CjcModeIsFixed(0));
                                });
                            }
                            else
                            {
                                WireNumber_Visible(0, blnIsResistor);
                                ColdJunctionMode_Visible(0, blnIsVoltage);
                                ColdJunctionExternal_Visible(0, blnIsVoltage && CjcModeIsFixed(0));
                            }
                        if (blnIsResistor)
                        {
                            // The first sensor's connection item decides its wire-resistance
                            // field.
                            dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat);
                            if (dblTmp == Constants.SC_2WIRES)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(0, true);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(0, true);
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(0, false);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(0, false);
                                }
                            }
                        }
                        else
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    WireResistance_Visible(0, false);
                                });
                            }
                            else
                            {
                                WireResistance_Visible(0, false);
                            }
                        }
                        }
                        // The same update runs for the second sensor, index 1, when TB1__LIN_TYPE2
                        // selects table 1.
                        if (dblSensor2 == Constants.LT_FIXPOINTTABLE1)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate 
                                {
                                    WireNumber_Visible(1, blnIsResistor);
                                    ColdJunctionMode_Visible(1, blnIsVoltage);
                                    ColdJunctionExternal_Visible(1, blnIsVoltage && CjcModeIsFixed(1));
                                });
                            }
                            else
                            {
                                WireNumber_Visible(1, blnIsResistor);
                                ColdJunctionMode_Visible(1, blnIsVoltage);
                                ColdJunctionExternal_Visible(1, blnIsVoltage && CjcModeIsFixed(1));
                            }
                            if (blnIsResistor)
                            {
                                // The second sensor's wire resistance is read from its own
                                // connection item, TB1__SENSOR_CONNECTION2.
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat);
                                if (dblTmp == 0)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate 
                                        {
                                            WireResistance_Visible(1, true);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(1, true);
                                    }
                                }
                                else
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate 
                                        {
                                            WireResistance_Visible(1, false);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(1, false);
                                    }
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate 
                                    {
                                        WireResistance_Visible(1, false);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(1, false);
                                }
                            }
                        }
                        break;
                    // This mirrors the table 1 case for fixed-point table 2. Units come from the
                    // _2 items, and only sensors whose linearisation type equals LT_FIXPOINTTABLE2
                    // are updated.
                    case "TB1__FIXPOINT_IN_UNIT_2":
                    case "TB1__FIXPOINT_OUT_UNIT_2":
                        dblLinType = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                        dblSensor2 = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                        // Both units are read from table 2 whichever sensor uses it.
                        dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCulture.NumberFormat);
                        dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat);
                        blnIsResistor = IsResUnit(Convert.ToInt16(dblTmp));
                        blnIsVoltage = (IsVolUnit(Convert.ToInt16(dblTmp)) && IsTempUnit(Convert.ToInt16(dblTmp2)));
                        // The first sensor, index 0, is updated only when TB1__LIN_TYPE selects
                        // table 2.
                        if (dblLinType == Constants.LT_FIXPOINTTABLE2)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    WireNumber_Visible(0, blnIsResistor);
                                    ColdJunctionMode_Visible(0, blnIsVoltage);
                                    ColdJunctionExternal_Visible(0, blnIsVoltage && CjcModeIsFixed(0));
                                });
                            }
                            else
                            {
                                WireNumber_Visible(0, blnIsResistor);
                                ColdJunctionMode_Visible(0, blnIsVoltage);
                                ColdJunctionExternal_Visible(0, blnIsVoltage && CjcModeIsFixed(0));
                            }
                            if (blnIsResistor)
                            {
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat);
                                if (dblTmp == Constants.SC_2WIRES)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate ()
                                        {
                                            WireResistance_Visible(0, true);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(0, true);
                                    }
                                }
                                else
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate ()
                                        {
                                            WireResistance_Visible(0, false);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(0, false);
                                    }
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(0, false);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(0, false);
                                }
                            }
                        }
                        // The second sensor, index 1, is updated only when TB1__LIN_TYPE2 selects
                        // table 2.
                        if (dblSensor2 == Constants.LT_FIXPOINTTABLE2)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate 
                                {
                                    WireNumber_Visible(1, blnIsResistor);
                                    ColdJunctionMode_Visible(1, blnIsVoltage);
                                    ColdJunctionExternal_Visible(1, blnIsVoltage && CjcModeIsFixed(1));
                                });
                            }
                            else
                            {
                                WireNumber_Visible(1, blnIsResistor);
                                ColdJunctionMode_Visible(1, blnIsVoltage);
                                ColdJunctionExternal_Visible(1, blnIsVoltage && CjcModeIsFixed(1));
                            }

                            if (blnIsResistor)
                            {
                                // TB1__SENSOR_CONNECTION2 decides the second sensor's
                                // wire-resistance field here.
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat);
                                if (dblTmp == 0)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate ()
                                        {
                                            WireResistance_Visible(1, true);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(1, true);
                                    }
                                }
                                else
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate ()
                                        {
                                            WireResistance_Visible(1, false);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(1, false);
                                    }
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(1, false);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(1, false);
                                }
                            }
                        }
                        break;
                    // A connection change only affects wire-resistance visibility. The "2" item
                    // jumps to the shared case with intIndex set to 1.
                    case "TB1__SENSOR_CONNECTION2":
                        intIndex = 1;  goto case "TB1__SENSOR_CONNECTION";
                    case "TB1__SENSOR_CONNECTION":
                        // There are three outcomes. A fixed resistive type is checked by the
                        // helper. A freestyle sensor is judged by its table's input unit. Any
                        // other sensor is treated as not resistive, and its wire-resistance field
                        // is hidden.
                        if (isResistor(intIndex))
                        {
                            if (intIndex == 0)
                            {
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat);
                            }
                            else
                            {
                                // The connection value is read back from the collection for the
                                // index, not taken from the notification.
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat);
                            }
                            if (dblTmp == Constants.SC_2WIRES)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(intIndex, true);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(intIndex, true);
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(intIndex, false);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(intIndex, false);
                                }
                            }
                        }
                        else if (IsFreestyle(intIndex))
                        {
                            // Both linearisation types are read here as doubles, and dblTmp2 holds
                            // the first sensor's type rather than an output unit.
                            dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                            dblSensor2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                            if (intIndex == 0)
                            {
                                // Any type other than table 1 takes the table 2 input unit, so the
                                // choice here has only two outcomes. In the measuring-type case,
                                // by contrast, a third type leaves the unit at 0.
                                if (dblTmp2 == Constants.LT_FIXPOINTTABLE1)
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                                }
                                else
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCulture.NumberFormat);
                                }
                            }
                            else
                            {
                                // The second sensor picks its table from TB1__LIN_TYPE2 by the
                                // same two-way rule.
                                if (dblSensor2 == Constants.LT_FIXPOINTTABLE1)
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                                }
                                else
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCulture.NumberFormat);
                                }
                            }
                            // Only the input unit matters for wire resistance; the output unit is
                            // not read in this branch.
                            if (IsResUnit(Convert.ToInt16(dblTmp)))
                            {
                                if (intIndex == 0)
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat);
                                }
                                else
                                {
                                    dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat);
                                }
                                // The 2-wire rule is the same as for fixed sensor types: the field
                                // is shown only for Constants.SC_2WIRES.
                                if (dblTmp == Constants.SC_2WIRES)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate ()
                                        {
                                            WireResistance_Visible(intIndex, true);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(intIndex, true);
                                    }
                                }
                                else
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate ()
                                        {
                                            WireResistance_Visible(intIndex, false);
                                        });
                                    }
                                    else
                                    {
                                        WireResistance_Visible(intIndex, false);
                                    }
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate ()
                                    {
                                        WireResistance_Visible(intIndex, false);
                                    });
                                }
                                else
                                {
                                    WireResistance_Visible(intIndex, false);
                                }
                            }
                        }
                        else
                        {
                            // The sensor is neither resistive by type nor freestyle, so wire
                            // resistance is hidden for that index.
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    WireResistance_Visible(intIndex, false);
                                });
                            }
                            else
                            {
                                WireResistance_Visible(intIndex, false);
                            }
                        }
                        break;
                    // A reference-junction type change only re-evaluates the external
                    // cold-junction control. The wire and mode controls are left as they are.
                    case "TB1__RJ_TYPE2":
                        intIndex = 1;  goto case "TB1__RJ_TYPE";
                    case "TB1__RJ_TYPE":
                        // Curve 1 or 2 is picked by the sensor's linearisation type, as in the
                        // measuring-type case.
                        if (IsFreestyle(intIndex))
                        {
                            // For intIndex 1 the item read is TB1__LIN_TYPE2. Any value other than
                            // table 1 falls to table 2's units.
                            dblLinType = Convert.ToDouble(objDtgItems.GetItemCurrentValue(intIndex == 0 ? "TB1__LIN_TYPE" : "TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                            if (dblLinType == Constants.LT_FIXPOINTTABLE1)
                            {
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                                dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat);
                            }
                            else
                            {
                                dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCulture.NumberFormat);
                                dblTmp2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat);
                            }
                            // Voltage again needs a voltage input unit together with a temperature
                            // output unit. Resistance is not computed in this case.
                            blnIsVoltage = (IsVolUnit(Convert.ToInt16(dblTmp)) && IsTempUnit(Convert.ToInt16(dblTmp2)));
                        }
                        else
                        {
                            // For a sensor that is not freestyle, the voltage check comes from the
                            // helper for that index.
                            blnIsVoltage = IsVoltage(intIndex);
                        }
                        // CjcModeIsFixed is read for the same index, so the external control
                        // appears only for a voltage sensor in fixed mode.
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                ColdJunctionExternal_Visible(intIndex, blnIsVoltage && CjcModeIsFixed(intIndex));
                            });
                        }
                        else
                        {
                            ColdJunctionExternal_Visible(intIndex, blnIsVoltage && CjcModeIsFixed(intIndex));
                        }
                        break;
                    // Drift monitoring is allowed only when the enable value equals 1 and the
                    // measurement type is average or redundancy. For example, enable 1 with any
                    // other type, or enable 0 with redundancy, both disallow it.
                    case "&&CurrentLimitMax&&TB1__DRIFT_DETECTION_ENABLE":
                        dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&CurrentLimitMax&&TB1__DRIFT_DETECTION_ENABLE"), objCurrentCulture.NumberFormat);
                        // In this branch dblSensor2 holds the measurement type, not a
                        // linearisation type.
                        dblSensor2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
                        if (dblTmp == 1 && (dblSensor2 == Constants.SMT_AVERAGE || dblSensor2 == Constants.SMT_REDUNDANCY))
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    AllowDriftMointoring(true);
                                });
                            }
                            else
                            {
                                AllowDriftMointoring(true);
                            }
                        }
                        else
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    AllowDriftMointoring(false);
                                });
                            }
                            else
                            {
                                AllowDriftMointoring(false);
                            }
                        }
                        dblSensor2 = 0;
                        break;
                    // A measurement-type change first updates the primary value text. It then sets
                    // drift monitoring from the type alone: allowed for average or redundancy,
                    // disallowed otherwise. The drift enable item is not consulted here.
                    case "TB1__SENSOR_MEAS_TYPE":
                        dblTmp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                // The delegate captures dblTmp, and this branch never reassigns it
                                // afterwards, so the queued call sees the type read above.
                                SetPrimaryValueText(dblTmp);
                            });
                        }
                        else
                        {
                            SetPrimaryValueText(dblTmp);
                        }
                        // This uses the same two measurement types as the drift-detection case.
                        if (dblTmp == Constants.SMT_AVERAGE || dblTmp == Constants.SMT_REDUNDANCY)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    AllowDriftMointoring(true);
                                });
                            }
                            else
                            {
                                AllowDriftMointoring(true);
                            }
                        }
                        else
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    AllowDriftMointoring(false);
                                });
                            }
                            else
                            {
                                AllowDriftMointoring(false);
                            }
                        }
                        break;
                }


                // Reached by every handled branch and by any item name the switch does not list.
                return ViewResult.UPDATED_OK;
            }
            catch (Exception ex)
            {
                // The exception message and stack trace are logged together under COMPONENT_NAME.
                DebugTrace.LogError(COMPONENT_NAME, "Exception:" + ex.Message + ex.StackTrace);
                // The exception is not rethrown and the method reports UPDATED_OK, so the caller
                // sees the same result as a successful update. Delegates queued by BeginInvoke
                // before the exception still run on the UI thread.
                return ViewResult.UPDATED_OK;
            }

        }
    }
}
