/*
 * Runs the simulation view of a device. It decides which buttons and which simulation-mode check
 * box the user may use, and it writes enable flags, values and statuses for the AI1–AI4, AO and
 * DI1–DI2 items through objSvItems.PutItemValue. CheckCheckBoxes and UncheckCheckBoxes write every
 * enable item plus SIMLN_ON_OFF, then register or unregister cyclic values. SaveChanges asks
 * dtgCtrlItemHandler1 for the data state, commits changes and, when connected, starts one of two
 * write sequences chosen by blnExpStatus. Cleanup drops event subscriptions and releases
 * objSvItems, and the blnDisposed flag keeps a second call from unsubscribing again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.IO.Ports;
using Telerik.WinControls.UI;
using Jigfdt.Fdt100;
#pragma warning disable 0219

namespace BRALAVIK
{
    public sealed partial class Simulation : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        #region Methods
        /// <summary>
        /// This method checks access.
        /// </summary>
        private void CheckAccess() //Description : To Set proper access
        {
            // Update controls are offered only when the FDT lock is off and the user level is
            // expert or maintenance. Any other level, or a locked state, falls through to the
            // read-only layout.
            if ((!objAlwaysView.GetFDTLockStatus) && (objAlwaysView.UserLevel == SV4USER.USR_SV4_EXPERT || objAlwaysView.UserLevel == SV4USER.USR_SV4_MAINTENANCE))
            {
                // Buttons 1 to 3 are shown while button 4 is hidden and disabled. The else branch
                // is the exact inverse, so the two layouts never show the same buttons.
                dtgButtonControl1.ShowButton1 = true;
                dtgButtonControl1.ShowButton2 = true;
                dtgButtonControl1.ShowButton3 = true;
                dtgButtonControl1.ShowButton4 = false;
                dtgButtonControl1.Button4Enabled = false;
                chkSimulationMode.Enabled = true;

            }
            else
            {
                //User has no access for update
                dtgButtonControl1.ShowButton1 = false;
                dtgButtonControl1.ShowButton2 = false;
                dtgButtonControl1.ShowButton3 = false;
                dtgButtonControl1.ShowButton4 = true;
                dtgButtonControl1.Button4Enabled = true;
                // The simulation-mode check box follows the same rule and is disabled in the
                // read-only layout.
                chkSimulationMode.Enabled = false;
            }
        }
        /// <summary>
        /// This method gets back default values.
        /// </summary>
        private void GetBackDefaultValues()
        {
            // Resets the simulated value of every channel, and the AO output value, to 0. rc is
            // overwritten by each call, so only the last write's result remains in it.
            rc = objSvItems.PutItemValue("AI1__SIMULATE__Simulate_Value", 0);
            rc = objSvItems.PutItemValue("AI2__SIMULATE__Simulate_Value", 0);
            rc = objSvItems.PutItemValue("AI3__SIMULATE__Simulate_Value", 0);
            rc = objSvItems.PutItemValue("AI4__SIMULATE__Simulate_Value", 0);
            rc = objSvItems.PutItemValue("AO__SIMULATE__Simulate_Value", 0);
            rc = objSvItems.PutItemValue("AO__OUT__value", 0);
            rc = objSvItems.PutItemValue("DI1__SIMULATE__Simulate_Value", 0);
            rc = objSvItems.PutItemValue("DI2__SIMULATE__Simulate_Value", 0);

            // Sets the status of the same eight items to 128. This includes AO__OUT__status, which
            // Simulate_AO otherwise writes from dblAOStatus.
            rc = objSvItems.PutItemValue("AI1__SIMULATE__Simulate_Status", 128);
            rc = objSvItems.PutItemValue("AI2__SIMULATE__Simulate_Status", 128);
            rc = objSvItems.PutItemValue("AI3__SIMULATE__Simulate_Status", 128);
            rc = objSvItems.PutItemValue("AI4__SIMULATE__Simulate_Status", 128);
            rc = objSvItems.PutItemValue("AO__SIMULATE__Simulate_Status", 128);
            rc = objSvItems.PutItemValue("AO__OUT__status", 128);
            rc = objSvItems.PutItemValue("DI1__SIMULATE__Simulate_Status", 128);
            rc = objSvItems.PutItemValue("DI2__SIMULATE__Simulate_Status", 128);

            // Only the four AI channels have a _Temp status item, and it gets the same 128 as the
            // live status above.
            rc = objSvItems.PutItemValue("AI1__SIMULATE__Simulate_Status_Temp", 128);
            rc = objSvItems.PutItemValue("AI2__SIMULATE__Simulate_Status_Temp", 128);
            rc = objSvItems.PutItemValue("AI3__SIMULATE__Simulate_Status_Temp", 128);
            rc = objSvItems.PutItemValue("AI4__SIMULATE__Simulate_Status_Temp", 128);
        }
        /// <summary>
        /// This method unchecks check boxes.
        /// </summary>
        private void UncheckCheckBoxes()
        {
            // Clears the enable item of all seven channels and the summary SIMLN_ON_OFF item, in
            // that order, before cyclic values are unregistered.
            rc = objSvItems.PutItemValue("AI1__SIMULATE__Simulate_Enabled", 0);
            rc = objSvItems.PutItemValue("AI2__SIMULATE__Simulate_Enabled", 0);
            rc = objSvItems.PutItemValue("AI3__SIMULATE__Simulate_Enabled", 0);
            rc = objSvItems.PutItemValue("AI4__SIMULATE__Simulate_Enabled", 0);
            rc = objSvItems.PutItemValue("DI1__SIMULATE__Simulate_Enabled", 0);
            rc = objSvItems.PutItemValue("DI2__SIMULATE__Simulate_Enabled", 0);
            rc = objSvItems.PutItemValue("AO__SIMULATE__Simulate_Enabled", 0);
            rc = objSvItems.PutItemValue("SIMLN_ON_OFF", 0);
            // This pairs with RegisterCycleValues in CheckCheckBoxes, so the two methods work as
            // opposites.
            UnRegisterCycleValues();
        }

        /// <summary>
        /// This method checks check boxes.
        /// </summary>
        private void CheckCheckBoxes()
        {
            // Mirror of UncheckCheckBoxes: it writes 1 to each enable item and to SIMLN_ON_OFF,
            // then registers cyclic values.
            rc = objSvItems.PutItemValue("AI1__SIMULATE__Simulate_Enabled", 1);
            rc = objSvItems.PutItemValue("AI2__SIMULATE__Simulate_Enabled", 1);
            rc = objSvItems.PutItemValue("AI3__SIMULATE__Simulate_Enabled", 1);
            rc = objSvItems.PutItemValue("AI4__SIMULATE__Simulate_Enabled", 1);
            rc = objSvItems.PutItemValue("DI1__SIMULATE__Simulate_Enabled", 1);
            rc = objSvItems.PutItemValue("DI2__SIMULATE__Simulate_Enabled", 1);
            rc = objSvItems.PutItemValue("AO__SIMULATE__Simulate_Enabled", 1);
            rc = objSvItems.PutItemValue("SIMLN_ON_OFF", 1);
            RegisterCycleValues();
        }
        /// <summary>
        /// This method disables value and status cntrls.
        /// </summary>
        private void DisableValueAndStatusCntrls()
        {
            // Disables all seven status combos and all seven value fields.
            dtgLCUAI1Status.Enabled = false;
            dtgLCUAI2Status.Enabled = false;
            dtgLCUAI3Status.Enabled = false;
            dtgLCUAI4Status.Enabled = false;
            dtgLCUAO.Enabled = false;
            dtgLCUDI1.Enabled = false;
            dtgLCUDI2.Enabled = false;
            dtgLTUAI1Value.Enabled = false;
            dtgLTUAI2Sensor1.Enabled = false;
            dtgLTUAI3Sensor2.Enabled = false;
            dtgLTUAI4DevTemp.Enabled = false;
            dtgLTUAOSensor1.Enabled = false;
            dtgLTUDigitalInput1.Enabled = false;
            dtgLTUDigitalInput2.Enabled = false;

            // Only the status combos get the disabled icon; the value fields keep whatever icon
            // they already had.
            dtgLCUAI1Status.SetIcon = ComboParameterIcon.PARAMETER_FIELD_DISABLED;
            dtgLCUAI2Status.SetIcon = ComboParameterIcon.PARAMETER_FIELD_DISABLED;
            dtgLCUAI3Status.SetIcon = ComboParameterIcon.PARAMETER_FIELD_DISABLED;
            dtgLCUAI4Status.SetIcon = ComboParameterIcon.PARAMETER_FIELD_DISABLED;
            dtgLCUAO.SetIcon = ComboParameterIcon.PARAMETER_FIELD_DISABLED;
            dtgLCUDI1.SetIcon = ComboParameterIcon.PARAMETER_FIELD_DISABLED;
            dtgLCUDI2.SetIcon = ComboParameterIcon.PARAMETER_FIELD_DISABLED;

        }
        /// <summary>
        /// This method disables check boxes.
        /// </summary>
        private void DisableCheckBoxes()
        {
            // Turns off the seven per-channel check boxes and the select-all box
            // ChkAllSimlnValues. EnableCheckBoxes is its exact inverse.
            chkSimlnAI1.Enabled = false;
            chkSimlnAI2.Enabled = false;
            chkSimlnAI3.Enabled = false;
            chkSimlnAI4.Enabled = false;
            chkSimlnAO.Enabled = false;
            chkSimlnDI.Enabled = false;
            chkSimlnDI2.Enabled = false;
            ChkAllSimlnValues.Enabled = false;
        }
        /// <summary>
        /// This method enables check boxes.
        /// </summary>
        private void EnableCheckBoxes()
        {
            chkSimlnAI1.Enabled = true;
            chkSimlnAI2.Enabled = true;
            chkSimlnAI3.Enabled = true;
            chkSimlnAI4.Enabled = true;
            chkSimlnAO.Enabled = true;
            chkSimlnDI.Enabled = true;
            chkSimlnDI2.Enabled = true;
            ChkAllSimlnValues.Enabled = true;
        }

        /// <summary>
        /// This method restructures cyclic controls.
        /// </summary>
        private void RestructureCyclicControls()
        {
            // Gives all seven cyclic value displays the same layout: a text width of 60, a unit
            // width of 45 and a size of 136 by 20.
            dtgAI1_value.TextWidth = 60;
            dtgAI1_value.WidthUnit = 45;
            dtgAI1_value.Size = new Size(136, 20);

            dtgAI2_value.TextWidth = 60;
            dtgAI2_value.WidthUnit = 45;
            dtgAI2_value.Size = new Size(136, 20);

            dtgAI3_value.TextWidth = 60;
            dtgAI3_value.WidthUnit = 45;
            dtgAI3_value.Size = new Size(136, 20);

            dtgAI4_value.TextWidth = 60;
            dtgAI4_value.WidthUnit = 45;
            dtgAI4_value.Size = new Size(136, 20);

            dtgAO_value.TextWidth = 60;
            dtgAO_value.WidthUnit = 45;
            dtgAO_value.Size = new Size(136, 20);

            dtgDI1_value.TextWidth = 60;
            dtgDI1_value.WidthUnit = 45;
            dtgDI1_value.Size = new Size(136, 20);

            dtgDI2_value.TextWidth = 60;
            dtgDI2_value.WidthUnit = 45;
            dtgDI2_value.Size = new Size(136, 20);
        }

        /// <summary>
        /// This method gUi structurings.
        /// </summary>
        private void GUIStructuring()
        {
            // Starts with simulation mode off, sets the control to 758 by 644 and puts the
            // splitter at 159.
            chkSimulationMode.Checked = false;
            this.Size = new System.Drawing.Size(758, 644);
            splitContainer1.SplitterDistance = 159;
        }
        /// <summary>
        /// This method makes the tree.
        /// </summary>
        private void MakeTree()
        {
            // Builds the navigation tree for the Simulation page and clears the navigation button
            // check before the tree is inspected.
            DTMHelper.MakeTree(ref radTreeView1, "Simulation");
            dtgHeaderBar1.CheckNavigationButton = false;

            // An empty tree returns here, because every later step indexes Nodes[0]. In that case
            // the labels set by UpdateDisplay are not loaded either.
            if (radTreeView1.Nodes.Count == 0) return;
            // When the root has children, it is bolded and selected, and the navigation and
            // identification buttons are turned off. The tree panel is then collapsed, so the tree
            // is hidden even though ExpandAll runs.
            if (radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                radTreeView1.Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = false;
                //disable identification tab in header bar    
                dtgHeaderBar1.CheckIdentificationButton = false;
                splitContainer1.Panel1Collapsed = true;
                radTreeView1.ExpandAll();
            }
            // The root text is set whether or not the root has children, and UpdateDisplay then
            // loads the other labels.
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("SIMULATION"); // "Simulation";
            UpdateDisplay();
        }
        /// <summary>
        /// This method closes gui.
        /// </summary>
        private void CloseGUI()
        {
            // When connected with simulation mode on, closing first unchecks the mode box instead
            // of closing at once. CloseActivex is called directly only when simulation mode is off
            // or the device is disconnected.
            if (objAlwaysView.IsConnected)
            {
                //To handle CLSE operation while checkbox is checked, 
                if (chkSimulationMode.Checked == true)
                {
                    // Only the check state changes in this branch; CloseActivex is not called
                    // here.
                    chkSimulationMode.CheckState = CheckState.Unchecked;
                }
                else
                {
                    objSvItems.CloseActivex(strInvokeID);
                }
            }
            else
            {
                objSvItems.CloseActivex(strInvokeID);
            }
        }
        /// <summary>
        /// This method updates the display.
        /// </summary>
        private void UpdateDisplay()
        {
            // Each label is loaded by its resource key (the designer's text), so a repeat, e.g. on
            // a culture change, loads the texts again.
            lblWindowTextName.Text = objAlwaysView.LoadResString("SIMULATION"); //"Simulation";
            chkSimulationMode.Text = objAlwaysView.LoadResString("DTM_SIMULATION_ONOFF"); //"Simulation Mode";
            gbDataSimulation.Text = objAlwaysView.LoadResString("DATA_SIMULATION"); //"Data Simulation";
        }

        /// <summary>
        /// This method Saves the changes.
        /// </summary>
        private void SaveChanges()  //Description : To write the modified data to flash
        {
            try
            {
                
                // The handler's data state picks one of three branches. An unchanged state does
                // nothing.
                DataState eState = dtgCtrlItemHandler1.ControlDataModifiedStatus();  
                switch (eState)
                {
                    case DataState.DATA_INVALID:
                        // For invalid data the user gets a yes/no question. Yes discards the
                        // pending changes and No keeps them; nothing is written either way.
                        if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("MBOX_INVALID_DATA"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("INVALID_DATA"), "", 0) == System.Windows.Forms.DialogResult.Yes)
                        {
                            dtgCtrlItemHandler1.DiscardDataChanges();                             
                        }
                        break;
                    case DataState.DATA_MODIFIED:
                        // Offline, changes are only committed. Online, the AO output items may be
                        // written, changes are committed and a device sequence is started.
                        if (objAlwaysView.IsConnected)
                        {
                            //If Any of AO field is changed then only write
                            if ((chkSimlnAO.SetIcon == ChkParameterIcon.CHK_DEFAULT_PARAM) || (dtgLTUAOSensor1.SetIcon == ParameterIcon.DEFAULT_PARAM)
                                || (dtgLCUAO.SetIcon == ComboParameterIcon.PARAMETER_FIELD_DEFAULT))
                            {
                                Simulate_AO();
                            }
                            // Commit comes after Simulate_AO, so both the AO output items and the
                            // handler's items are written before the sequence starts.
                            dtgCtrlItemHandler1.CommitDataChanges();
                            // Starts as FAILED so that only an OK returned by StartSequence counts
                            // as success.
                            GeneralCodes sequenceRc = GeneralCodes.FAILED;
                            // blnExpStatus chooses between WRITE_SIMULATE and
                            // WRITE_SIMULATE_COND_STATUS. A start failure is only logged and is
                            // not shown to the user.
                            if (blnExpStatus)
                            {
                                sequenceRc = objAlwaysView.StartSequence("WRITE_SIMULATE", false);
                                if (sequenceRc != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError(strComponentName, " Error in Starting Sequence");
                                }
                            }
                            else
                            {
                                sequenceRc = objAlwaysView.StartSequence("WRITE_SIMULATE_COND_STATUS", false);
                                if (sequenceRc != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError(strComponentName, " Error in Starting Sequence");
                                }
                            }
                            
                        }
                        else
                        {
                            dtgCtrlItemHandler1.CommitDataChanges();
                        }
                        break;
                    case DataState.DATA_UNCHANGED:
                        break;
                }
            }
            catch (System.NullReferenceException excep)
            {
                // Only a NullReferenceException is caught here. It closes the view with the
                // UPDATE_FAILED message, while other exceptions propagate to the caller.
                CloseOnError(excep, "UPDATE_FAILED");
            }
        }
        /// <summary>
        /// This method closes on error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="messageID">The message id.</param>
        private void CloseOnError(System.Exception ex, String messageID)    //Description : To close with message if exception occurs
        {
            // Shows a critical message from the given resource key and logs the message and stack
            // trace. It then runs the Cancel button handler to close the view.
            objDlg.DTGErrorMsg(strComponentName, SeverityLevel.CRITICAL, objAlwaysView.LoadResString(messageID));
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }

        /// <summary>
        /// Same steps as the two-argument overload with the fixed FATAL_ERROR key, but it tolerates
        /// a null objDlg.
        /// </summary>
        private void CloseOnError(System.Exception ex)    //Description : To close with message if exception occurs
        {
            // Without objDlg (Init failing before SetAppletItemManagRef, or after Cleanup) there
            // is no view to close: the error is only logged.
            if (objDlg != null)
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.CRITICAL, objAlwaysView.LoadResString("FATAL_ERROR"));
            // Logging happens in every case, so the error is recorded even when no dialog can be
            // shown.
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            if (objDlg != null)
                dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }
        /// <summary>
        /// Shows the header bar.
        /// </summary>
        private void ShowHeaderBar()
        {
            // The two menu items give four layouts. Toolbar and identification both checked sets
            // ShowMenuAndIdent to false; toolbar only sets ShowMenuAndTool; neither sets
            // ShowOnlyMenuBar; identification only sets ShowMenuAndIdent.
            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked)
            {
                if (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
                {
                    dtgHeaderBar1.ShowMenuAndIdent = false;
                }
                else
                {
                    dtgHeaderBar1.ShowMenuAndTool = true;
                }
            }
            else
            {
                if (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
                {
                    dtgHeaderBar1.ShowOnlyMenuBar = true;
                }
                else
                {
                    dtgHeaderBar1.ShowMenuAndIdent = true;
                }
            }
        }
        /// <summary>
        /// This method registers event.
        /// </summary>
        private void RegisterEvent()
        {
            //To Register UserLevel Update Event 
            objAlwaysView.FDTLockStatus += new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);                      
            //To Handle Language Select Change
            objAlwaysView.OnCultureChanged += new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
            // Cleanup removes each of these three subscriptions by the same handler method, and
            // that is what lets the removal match.
            objAlwaysView.OnDoReload += new EventHandler<EventArgs>(objAlwaysView_OnDoReload);
            // Gives the data simulation group the initial focus once the events are wired.
            gbDataSimulation.Focus();
        }
        /// <summary>
        /// This method Reloads the particular user control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void objAlwaysView_OnDoReload(object sender, EventArgs e)
        {
            // On reload, and only when not write-protected, each checked AI box is toggled off and
            // back on, so any change handling attached to it runs again. Unchecked boxes and the
            // AO and DI boxes are left alone.
            if (!objAlwaysView.IsWriteProtcted)
            {
                if (this.chkSimlnAI1.Checked == true)
                {
                    chkSimlnAI1.Checked = false;
                    chkSimlnAI1.Checked = true;
                }
                if (this.chkSimlnAI2.Checked == true)
                {
                    chkSimlnAI2.Checked = false;
                    chkSimlnAI2.Checked = true;
                }
                if (this.chkSimlnAI3.Checked == true)
                {
                    chkSimlnAI3.Checked = false;
                    chkSimlnAI3.Checked = true;
                }
                if (this.chkSimlnAI4.Checked == true)
                {
                    chkSimlnAI4.Checked = false;
                    chkSimlnAI4.Checked = true;
                }
            }
        }
        /// <summary>
        /// Handles the Click event of the ToolBarToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Re-applies the header bar layout from the current menu check states each time the
            // toolbar item is clicked.
            ShowHeaderBar();
        }
        /// <summary>
        /// This method cleanups this instance.
        /// </summary>
        private void Cleanup()
        {
            try
            {
                // On a second call this returns early. The finally block still runs, but
                // objSvItems is already null by then.
                if (blnDisposed == true)
                {
                    return; //if Dispose has already been called, then dont free the resources again
                }
                //Free all the resources and UnRegister all the subscribed events
                if (objRegUnReg != null)
                {
                    // Item registrations are released before the event handlers are unsubscribed.
                    objRegUnReg.UnRegister();
                }
                if (dtgCtrlItemHandler1 != null)
                {
                    dtgCtrlItemHandler1.UnRegister();
                }
                // Each -= builds a new delegate for the same handler on this instance. That still
                // removes the earlier subscription, because delegates compare by target and
                // method.
                objAlwaysView.FDTLockStatus -= new EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
                objAlwaysView.OnCultureChanged -= new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
                sequence.SequenceStateChanged -= new EventHandler<SequenceStateEventArgs>(sequence_SequenceStateChanged);                    
                objAlwaysView.OnDoReload -= new EventHandler<EventArgs>(objAlwaysView_OnDoReload);
                // References are nulled only after unsubscribing, since the lines above
                // dereference objAlwaysView and sequence.
                objFDTManagerRef = null;                
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                blnDisposed = true;
                objDlg = null;               
            }
            catch (System.NullReferenceException excep)
            {
                // A null reference inside the try is only logged, and the finally block still
                // releases objSvItems.
                DebugTrace.LogError(strComponentName, "Exception:" + excep.Message + excep.StackTrace);
            }
            finally
            {
                // objSvItems is released in finally, so the view is unregistered from the applet
                // item manager and disposed even if an earlier step threw.
                if (objSvItems != null)
                {
                    objSvItems.AppletItemManager.fncUnRegisterView(this);
                    objSvItems.Dispose();
                    objSvItems = null;
                }
            }
        }
        /// <summary>
        /// This method shows the navigation.
        /// </summary>
        /// <param name="Show">if set to <c>true</c> [show].</param>
        private void ShowNavigation(bool Show)
        {
            // Hiding the navigation collapses the tree panel; showing it restores the panel.
            if (!Show)
            {
                splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
            }
        }

        /// <summary>
        /// This method checks the if all unchecked.
        /// </summary>
        private void CheckIfAllUnchecked()
        {
            // Writes 0 to SIMLN_ON_OFF only when all seven channel boxes are clear. A single
            // checked box leaves the item as it was.
            if ((chkSimlnAI1.Checked == false) && (chkSimlnAI2.Checked == false) && (chkSimlnAI3.Checked == false) &&
                (chkSimlnAI4.Checked == false) && (chkSimlnAO.Checked == false) && (chkSimlnDI.Checked == false) &&
                (chkSimlnDI2.Checked == false))
            {
                rc = objSvItems.PutItemValue("SIMLN_ON_OFF", 0);
            }
        }
        /// <summary>
        /// This method checks the if all checked.
        /// </summary>
        private void CheckIfAllChecked()
        {
            //to write 1 to the handle if all of the checkboxes are checked
            if ((chkSimlnAI1.Checked == true) && (chkSimlnAI2.Checked == true) && (chkSimlnAI3.Checked == true) &&
                (chkSimlnAI4.Checked == true) && (chkSimlnAO.Checked == true) && (chkSimlnDI.Checked == true)
                && (chkSimlnDI2.Checked == true))
            {
                // Writes 1 only when all seven boxes are checked. With CheckIfAllUnchecked, a
                // mixed state leaves SIMLN_ON_OFF unchanged, for example three checked and four
                // clear.
                rc = objSvItems.PutItemValue("SIMLN_ON_OFF", 1);
            }
        }
        /// <summary>
        /// This method Simulates AO.
        /// </summary>
        private void Simulate_AO()
        {
            // Writes the AO output status from dblAOStatus and then the value from dblAOValue. The
            // return codes are not kept.
            objSvItems.PutItemValue("AO__OUT__status", dblAOStatus);
            objSvItems.PutItemValue("AO__OUT__value", dblAOValue);
        }
        #endregion
    }
}
