/*
 * Handles the simulation view's WinForms events. The AO, DI1 and DI2 simulation checkboxes enable
 * their channel controls and register or unregister each value display with objAppManager; the AO
 * box also writes simulate and target-mode items through objSvItems. The master simulation-mode
 * checkbox asks for confirmation and undoes a declined change while blnSimulationCheckedChanged is
 * set, so the handler it re-raises does nothing. Shared flags carry state between handlers: OK,
 * Cancel and Close set blnOkCancelClick, and the mode handler reads it to decide whether to close
 * the control. Status combos are rebound to condensed or expanded item names by a feature bit, and
 * header-bar buttons and menu items are kept in step.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Jigfdt.Fdt100;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
	public sealed partial class Simulation : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
	{
	
	#region supporting_routines
	    
	    /// <summary>
	    /// Checking the AO box enables its controls, restarts live reading of the AO value display
	    /// and turns AO simulation on in the device. Unchecking reverses this and writes a
	    /// different target mode. A NullReferenceException from any step skips the steps after it
	    /// and is not reported.
	    /// </summary>
	    private void chkSimlnAO_CheckedChanged(object sender, System.EventArgs e)
	    {
	        try
	    	{
		    	if (chkSimlnAO.Checked == true) {
			        chkSimlnAO.Enabled = true;
			        dtgLTUAOSensor1.Enabled = true;
			        dtgLCUAO.Enabled = true;
			        
			        //~~~Register the Value text box for read.
		        	dtgAO_value.UnRegister();
			        // UnRegister runs just before Register, so the display is bound again from an
			        // unregistered state even if it was already registered.
			        dtgAO_value.Register(objAppManager, this);
			        //~~~Set the icon to ReadIcon when monitoring is selected.
			        dtgAO_value.SetIcon = ParameterIcon.ReadIcon;
			        dtgAO_value.Enabled = true;
			        objSvItems.PutItemValue("AO__SIMULATE__Simulate_Enabled", 1);
			        
			        // Target mode 16 is stored before WRITE_TARGET starts, so the sequence started
			        // on the next line finds the new value.
			        rc = objSvItems.PutItemValue("AO__TARGET_MODE", 16);
			        objAlwaysView.StartSequence("WRITE_TARGET", true);

			       // Check to see if all the check box are checked.
			        CheckIfAllChecked();
		        } else {
		        	// The unchecked path stores target mode 8 and runs the same WRITE_TARGET
		        	// sequence before it stops the value display.
		        	rc = objSvItems.PutItemValue("AO__TARGET_MODE", 8);
			        objAlwaysView.StartSequence("WRITE_TARGET", true);
		        	//~~~Unregister the Value text box for monitoring.
		        	dtgAO_value.UnRegister();
			        //~~~Set the icon to NoIcon when monitoring is not selected.
			        dtgAO_value.SetIcon = ParameterIcon.NoIcon;
			        dtgAO_value.Enabled = false;
			        CheckIfAllUnchecked();
			        dtgLTUAOSensor1.Enabled = false;
			        dtgLCUAO.Enabled = false;
		        }
	    	}
	    	catch(NullReferenceException ex)
	    	{
	    	}
	    }
	    
	    /// <summary>
	    /// Follows the AO handler's enable and register pattern for the first digital input. No
	    /// device item is written here, so only the UI and the display's registration change.
	    /// </summary>
	    private void chkSimlnDI_CheckedChanged(object sender, System.EventArgs e)
	    {
	         try
	         {
		    	if (chkSimlnDI.Checked == true) {
		        chkSimlnDI.Enabled = true;
		        dtgLTUDigitalInput1.Enabled = true;
		        dtgLCUDI1.Enabled = true;
		        
		        //~~~Register the Value text box for read.
		        dtgDI1_value.UnRegister();
		        dtgDI1_value.Register(objAppManager, this);
		        //~~~Set the icon to ReadIcon when monitoring is selected.
		        dtgDI1_value.SetIcon = ParameterIcon.ReadIcon;
		        dtgDI1_value.Enabled = true;
		        
		        CheckIfAllChecked();
		     
		        } else {
		        CheckIfAllUnchecked();
		        dtgLTUDigitalInput1.Enabled = false;
		        dtgLCUDI1.Enabled = false;
		        //~~~Unregister the Value text box for monitoring.
		        dtgDI1_value.UnRegister();
		        //~~~Set the icon to NoIcon when monitoring is not selected.
		        dtgDI1_value.SetIcon = ParameterIcon.NoIcon;
		        dtgDI1_value.Enabled = false;
		        }
	         }
	         catch(NullReferenceException ex)
	    	  {
	    	  }
	    }
	    
	    /// <summary>
	    /// Same steps as the DI1 handler, applied to the second digital input's controls.
	    /// </summary>
	    private void chkSimlnDI2_CheckedChanged(object sender, System.EventArgs e)
	    {
	         try
	          {
		    	if (chkSimlnDI2.Checked == true) {
		        chkSimlnDI2.Enabled = true;
		        dtgLTUDigitalInput2.Enabled = true;
		        dtgLCUDI2.Enabled = true;
		        
		        
		        //~~~Register the Value text box for read.
		        dtgDI2_value.UnRegister();
		        dtgDI2_value.Register(objAppManager, this);
		        //~~~Set the icon to ReadIcon when monitoring is selected.
		        dtgDI2_value.SetIcon = ParameterIcon.ReadIcon;
		        dtgDI2_value.Enabled = true;
		        
		        
		        CheckIfAllChecked();
                
		        } else {
		        	CheckIfAllUnchecked();
		        dtgLTUDigitalInput2.Enabled = false;
		        dtgLCUDI2.Enabled = false;
		        //~~~Unregister the Value text box for monitoring.
		        dtgDI2_value.UnRegister();
		        //~~~Set the icon to NoIcon when monitoring is not selected.
		        dtgDI2_value.SetIcon = ParameterIcon.NoIcon;
		        dtgDI2_value.Enabled = false;
		        }
	          }
	           catch(NullReferenceException ex)
	    	  {
	    	  }
	    }
	    
	    /// <summary>
	    /// Unchecking with any channel simulating on a connected device asks for confirmation. Yes
	    /// resets all channels, commits, queues a simulate write and, after OK or Cancel, closes
	    /// the control. No puts the check back. Unchecking when nothing is simulating or there is
	    /// no connection resets without asking. Checking asks before it enables the channel boxes.
	    /// When blnNoWarningMsg is true, checking does nothing here.
	    /// </summary>
	    private void chkSimulationMode_CheckedChanged(object sender, System.EventArgs e)
	    {
	    	if (chkSimulationMode.Checked == false && blnSimulationCheckedChanged == false)
	    	{
	    		// CheckIfSimulationOn reads device items, so that read is skipped when the first
	    		// condition is false.
	    		if (CheckIfSimulationOn() == true && blnConnected == true)
	    		{
		    		if(this.objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_TRM_SIMULATION"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("SIMULATION"), "", 0) == System.Windows.Forms.DialogResult.Yes)
		    		{
			        	// blnDiagResult was just set, so the commit block below always runs in
			        	// this branch.
			        	blnDiagResult = true;
			        	UncheckCheckBoxes();
			        	GetBackDefaultValues();
			        	DisableCheckBoxes();
			        	blnNoWarningMsg = false;
			    
			        	// To Reflect Properly.
			        	dtgCtrlItemHandler1.CommitDataChanges();
			        	// To Save changes if OK button is clicked.
			        	if (blnOkCancelClick == true || blnDiagResult == true)
			        	{
							// blnExpStatus chooses the write sequence. SetCondensedStatus clears
							// it, which selects WRITE_SIMULATE_COND_STATUS.
							if (blnExpStatus == true) {
								objAlwaysView.StartSequenceInQueue("WRITE_SIMULATE");
							} else {
								objAlwaysView.StartSequenceInQueue("WRITE_SIMULATE_COND_STATUS");
							}
			        	//~~~Closing connection safely with DTM500V1.4 RC1 library.
			        	if (blnOkCancelClick == true)
			        	{
			        	objSvItems.CloseActivex(strInvokeID);
			        	}
			    
			        	}
		    		}
		    		else
		    		{
		    			// Setting CheckState raises CheckedChanged again. With the guard set, that
		    			// nested call matches neither branch, and the guard is cleared once the
		    			// box shows Checked again.
		    			blnSimulationCheckedChanged = true;
		    			chkSimulationMode.CheckState = CheckState.Checked;
		    			blnSimulationCheckedChanged = false;
		    			return;
		    		}
	    		}
	    		else
	    		{
	    		// This path makes the same reset without asking, and blnDiagResult is false. It
	    		// closes the control only if an OK, Cancel or Close click set blnOkCancelClick.
	    		blnDiagResult = false;
	    		DisableCheckBoxes();
	    		UncheckCheckBoxes();
	    		GetBackDefaultValues();
	    		
	    		dtgCtrlItemHandler1.CommitDataChanges();
	    		
	    		// To Save changes if OK button is clicked.
	    		if (blnOkCancelClick == true)
	    		{
	    			//~~Close activex
	    			objSvItems.CloseActivex(strInvokeID);
	    		}
	    		}
	    		
	    		
	    	}
	    	
	    	else if (chkSimulationMode.Checked == true && blnSimulationCheckedChanged == false  && blnNoWarningMsg == false)
	    	{
				// This branch is reached only when the user checks the box. A programmatic revert
				// is blocked by the guard.
				if(this.objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_START_SIMULATION"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("SIMULATION"), "", 0) == System.Windows.Forms.DialogResult.Yes)
		    	{
					EnableCheckBoxes();
				}
				else
	    		{
	    			// Same guard pattern as the revert above: the box goes back to Unchecked, and
	    			// the nested event does nothing.
	    			blnSimulationCheckedChanged = true;
	    			chkSimulationMode.CheckState = CheckState.Unchecked;
	    			blnSimulationCheckedChanged = false;
	    		}
	    	}
	    }
	    
	    /// <summary>
	    /// Checked checks every channel box, and Unchecked clears them all. Indeterminate matches
	    /// neither branch and changes nothing.
	    /// </summary>
	    private void dtgCbAllSimlnValues_CheckStateChanged(object sender, EventArgs e)
		{
			   
	
	       if(ChkAllSimlnValues.CheckState == System.Windows.Forms.CheckState.Checked)
		   {
				CheckCheckBoxes();
			}
			else if(ChkAllSimlnValues.CheckState == System.Windows.Forms.CheckState.Unchecked)
			{
				UncheckCheckBoxes();
			}
			
		}
		/// <summary>
		/// Reads the Simulate_Enabled item of AI1, AI2, AI3, AI4, AO, DI1 and DI2 in that order,
		/// using the current culture's number format. It returns true at the first value equal to
		/// 1. For example, with AI1 at 0 and AI2 at 1 it returns after two reads. If no value
		/// equals 1 it returns false.
		/// </summary>
		private bool CheckIfSimulationOn()
		{
			double dblSimulateEnabled;
			bool functionReturnValue = false;
			
			
			//Check if simulation mode is ON.
			dblSimulateEnabled = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI1__SIMULATE__Simulate_Enabled", true), objCurrentCulture.NumberFormat);
			
			if (dblSimulateEnabled == 1) {
				functionReturnValue = true;
				return true;
			}
			
			dblSimulateEnabled = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI2__SIMULATE__Simulate_Enabled", true), objCurrentCulture.NumberFormat);
			
			if (dblSimulateEnabled == 1) {
				functionReturnValue = true;
				return true;
			}
			
			dblSimulateEnabled = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI3__SIMULATE__Simulate_Enabled", true), objCurrentCulture.NumberFormat);
			
			if (dblSimulateEnabled == 1) {
				functionReturnValue = true;
				return true;
			}
			
			dblSimulateEnabled = Convert.ToDouble(objSvItems.GetItemCurrentValue("AI4__SIMULATE__Simulate_Enabled", true), objCurrentCulture.NumberFormat);
			
			if (dblSimulateEnabled == 1) {
				functionReturnValue = true;
				return true;
			}
			
			dblSimulateEnabled = Convert.ToDouble(objSvItems.GetItemCurrentValue("AO__SIMULATE__Simulate_Enabled", true), objCurrentCulture.NumberFormat);
			
			if (dblSimulateEnabled == 1) {
				functionReturnValue = true;
				return true;
			}
			
			dblSimulateEnabled = Convert.ToDouble(objSvItems.GetItemCurrentValue("DI1__SIMULATE__Simulate_Enabled", true), objCurrentCulture.NumberFormat);
			
			if (dblSimulateEnabled == 1) {
				functionReturnValue = true;
				return true;
			}
			
			dblSimulateEnabled = Convert.ToDouble(objSvItems.GetItemCurrentValue("DI2__SIMULATE__Simulate_Enabled", true), objCurrentCulture.NumberFormat);
			
			if (dblSimulateEnabled == 1) {
				functionReturnValue = true;
				return true;
			}
			
			return functionReturnValue;
		}
		
		
		/// <summary>
		/// Sets simulation status based on Product Variant / SMP version.
		/// </summary>
		private void SetSupportedStatus()
		{
		   // Bit 0x1 is tested first, so a value of 3 selects condensed status. A value with
		   // neither bit set leaves the status bindings as they are.
		   if ((intarrFeatureEnab[0] & 0x1) == 0x1)
		   {
		      SetCondensedStatus();		   
		   }
		   else if ((intarrFeatureEnab[0] & 0x2) == 0x2)
		   {
		      SetExpandedStatus();		   
		   }
		}
		
		/// <summary>
		/// Sets simulation status to Condensed.
		///	Uses spatch conditionals to display Condensed Status.
		/// </summary>
		private void SetCondensedStatus()
		{
		   // Only service and engineering user levels rebind the status combos. At other levels
		   // this method changes nothing.
		   if ((objAlwaysView.UserLevel == SV4USER.USER_SERVICE) || (objAlwaysView.UserLevel == SV4USER.USER_ENGR))
		   {
		      // Each AI status combo is unregistered, pointed at its _Temp item name and
		      // registered again, so the item name changes only while the combo is unregistered.
		      objRegUnReg = (IRegUnregister)dtgLCUAI1Status;
	          errCode = objRegUnReg.UnRegister();
		      dtgLCUAI1Status.ObjectNameCombo = "AI1__SIMULATE__Simulate_Status_Temp";
		      errCode = objRegUnReg.Register(objAppManager, this);
		      
		      objRegUnReg = (IRegUnregister)dtgLCUAI2Status;
	          errCode = objRegUnReg.UnRegister();
		      dtgLCUAI2Status.ObjectNameCombo = "AI2__SIMULATE__Simulate_Status_Temp";
		      errCode = objRegUnReg.Register(objAppManager, this);
		
		      objRegUnReg = (IRegUnregister)dtgLCUAI3Status;
	          errCode = objRegUnReg.UnRegister();
		      dtgLCUAI3Status.ObjectNameCombo = "AI3__SIMULATE__Simulate_Status_Temp";
		      errCode = objRegUnReg.Register(objAppManager, this);
		
		      objRegUnReg = (IRegUnregister)dtgLCUAI4Status;
	          errCode = objRegUnReg.UnRegister();
		      dtgLCUAI4Status.ObjectNameCombo = "AI4__SIMULATE__Simulate_Status_Temp";
		      errCode = objRegUnReg.Register(objAppManager, this);
		      
		      
		      // Each status combo is usable only while its channel's simulation box is checked.
		      dtgLCUAI1Status.Enabled = chkSimlnAI1.Checked;
		      dtgLCUAI2Status.Enabled = chkSimlnAI2.Checked;
		      dtgLCUAI3Status.Enabled = chkSimlnAI3.Checked;
		      dtgLCUAI4Status.Enabled = chkSimlnAI4.Checked;
		      	     
		      // errCode is reassigned by every call, so the check after the commit sees the result
		      // of the last Register.
		      dtgCtrlItemHandler1.CommitDataChanges();
		      if (errCode != GeneralCodes.Success)
		          DebugTrace.LogError(COMPONENT_NAME, "Unregister failed in SetCondensedStatus");
		      
		      // Clearing this flag makes the mode handler queue WRITE_SIMULATE_COND_STATUS instead
		      // of WRITE_SIMULATE.
		      blnExpStatus = false;
		   }
		}
		
		/// <summary>
		/// Sets simulation status to Expanded.
		///	Uses spatch conditionals to display Expanded Status.
		/// </summary>		
		private void SetExpandedStatus()
		{
		   // Same rebinding as SetCondensedStatus, restricted to the same user levels, but the
		   // combos are bound to the item names without the _Temp suffix. blnExpStatus is not
		   // changed here.
		   if ((objAlwaysView.UserLevel == SV4USER.USER_SERVICE) || (objAlwaysView.UserLevel == SV4USER.USER_ENGR))
		   {
		     objRegUnReg = (IRegUnregister)dtgLCUAI1Status;
	         errCode = objRegUnReg.UnRegister();
		     dtgLCUAI1Status.ObjectNameCombo = "AI1__SIMULATE__Simulate_Status";
		     errCode = objRegUnReg.Register(objAppManager, this);
		      
		     objRegUnReg = (IRegUnregister)dtgLCUAI2Status;
	         errCode = objRegUnReg.UnRegister();
		     dtgLCUAI2Status.ObjectNameCombo = "AI2__SIMULATE__Simulate_Status";
		     errCode = objRegUnReg.Register(objAppManager, this);
		      
		     objRegUnReg = (IRegUnregister)dtgLCUAI3Status;
	         errCode = objRegUnReg.UnRegister();
		     dtgLCUAI3Status.ObjectNameCombo = "AI3__SIMULATE__Simulate_Status";
		     errCode = objRegUnReg.Register(objAppManager, this);
		      
		     objRegUnReg = (IRegUnregister)dtgLCUAI4Status;
	         errCode = objRegUnReg.UnRegister();
		     dtgLCUAI4Status.ObjectNameCombo = "AI4__SIMULATE__Simulate_Status";
		     errCode = objRegUnReg.Register(objAppManager, this);

			 dtgLCUAI1Status.Enabled = chkSimlnAI1.Checked;
		     dtgLCUAI2Status.Enabled = chkSimlnAI2.Checked;
		     dtgLCUAI3Status.Enabled = chkSimlnAI3.Checked;
		     dtgLCUAI4Status.Enabled = chkSimlnAI4.Checked;
		      
		     dtgCtrlItemHandler1.CommitDataChanges();
		     if (errCode != GeneralCodes.Success)
		         DebugTrace.LogError(COMPONENT_NAME, "Unregister failed in SetExpandedStatus");  		   
		   }
		}
		



		/// <summary>
		/// Writes three string values through objAppManager handles: the invoke ID, the About
		/// view's class name and an open-control operation. A failed write shows an error dialog,
		/// and the remaining writes still run.
		/// </summary>
		private void AboutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			GeneralCodes eRetCode;

			
			//-- Put FDTInvokeID
	        eRetCode = objAppManager.fncPutStringValue(intFDTInvokeIdHdl, strInvokeID);
	        
	       
			if (eRetCode != GeneralCodes.Success) {
				objDlg.DTGErrorMsg(Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTInvokeIdHdl FAILED");
			}
			
			//-- Put FDTActiveXViewName
	        eRetCode = objAppManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
	     
			if (eRetCode != GeneralCodes.Success) {
				objDlg.DTGErrorMsg(Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTActiveXViewNameHdl FAILED");
			}
			
			//-- Put FDTOperation
	        eRetCode = objAppManager.fncPutStringValue(intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
	       
			if (eRetCode != GeneralCodes.Success) {
				objDlg.DTGErrorMsg(Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTOperationHdl FAILED");
			}
		}
		
		/// <summary>
		/// Copies the navigation menu item's check state to the header-bar button and shows or
		/// hides the navigation area to match.
		/// </summary>
		private void NavigationToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked == true )
			{
			       dtgHeaderBar1.CheckNavigationButton = true;
			       ShowNavigation(true);
			}
			else
			{
			       dtgHeaderBar1.CheckNavigationButton = false;
			       ShowNavigation(false);
			}
		}
		
		
		/// <summary>
		/// Opens help with the file name from objSvItems and the country code as an integer. A
		/// NullReferenceException shows a localized error and logs its message and stack trace.
		/// </summary>
		private void dtgHeaderBar1_HelpButtonClick(System.Object sender, System.EventArgs e)
		{
            try
            {
            string strFileName = objSvItems.FetchHelpFileName();
            objHelp.ShowHelp(this as System.Windows.Forms.Control, Convert.ToInt32(objAlwaysView.GetCountryCode), strFileName);
            }
            catch (NullReferenceException x)
            {
            objDlg.DTGErrorMsg(strComponentName, DRAVEVIO.DTM500.Library.SeverityLevel.Error, objAlwaysView.LoadResString("ERROR_HELP"));
            DebugTrace.LogError(strComponentName, "Exception:" + x.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + x.StackTrace);
            }
            
		}
		
		/// <summary>
		/// Copies the identification button state to its menu item and then refreshes the header
		/// bar. IdentficationToolStripMenuItem_Click does the same in the other direction.
		/// </summary>
		private void dtgHeaderBar1_HeaderClick(System.Object sender, System.EventArgs e)
		{
		        if (dtgHeaderBar1.CheckIdentificationButton == true )
		   
		        {
		               dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
		        
		        }
		        else
		        {
		               dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
		               
		        }
		        ShowHeaderBar();
		}
		
		/// <summary>
		/// Copies the menu item's check state to the identification button, then refreshes the
		/// header bar.
		/// </summary>
		private void IdentficationToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		       if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked== true )
		       {
		              dtgHeaderBar1.CheckIdentificationButton = true;
		       }
		       else
		       {
		              dtgHeaderBar1.CheckIdentificationButton = false;
		       }
		       ShowHeaderBar();
		            
		}
		
		/// <summary>
		/// The print view is shown only after objAppManager registers it successfully. On failure
		/// nothing is shown or reported.
		/// </summary>
		private void dtgHeaderBar1_PrintButtonClick(System.Object sender, System.EventArgs e)
		{
			GeneralCodes eRetCode = GeneralCodes.Success;
			IView objPrintView = new DTMPrintView();
			eRetCode = objAppManager.fncRegisterView(objPrintView);
			if (eRetCode == GeneralCodes.Success)
			{
				objPrintView.Show();
			}
		}
		
		
		
		
		/// <summary>
		/// Close, Cancel and OK all set blnOkCancelClick before CloseGUI, so each takes the same
		/// path. The mode handler reads the flag to decide whether to call CloseActivex.
		/// </summary>
		private void CloseToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		   blnOkCancelClick = true;
		   CloseGUI();
		}
		
		/// <summary>
		/// Same as the Close menu item: it sets the flag, then calls CloseGUI.
		/// </summary>
		private void dtgButtonControl1_CancelButtonClick(System.Object sender, System.EventArgs e)
		{
			
			blnOkCancelClick = true;
			CloseGUI();
		}
		
		/// <summary>
		/// OK takes the same path as Cancel here. Nothing is saved in this handler before CloseGUI.
		/// </summary>
		private void dtgButtonControl1_OkButtonClick(System.Object sender, System.EventArgs e)
		{
			
			blnOkCancelClick = true;
			CloseGUI();
		}
		
		/// <summary>
		/// Apply saves without closing and leaves blnOkCancelClick unchanged.
		/// </summary>
		private void dtgButtonControl1_ApplyButtonClick(System.Object sender, System.EventArgs e)
		{
			SaveChanges();
		}

		/// <summary>
		/// Copies the navigation button's state to its menu item, the reverse of
		/// NavigationToolStripMenuItem_Click, and shows or hides the navigation area.
		/// </summary>
		private void dtgHeaderBar1_NavigationClick(System.Object sender, System.EventArgs e)
		{
			if (dtgHeaderBar1.CheckNavigationButton == true )
			{
			       dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
			       ShowNavigation(true);
			}
			else
			{
			       dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
			       ShowNavigation(false);
			}
			 
		}
		
		/// <summary>
		/// Caches the AO simulate status as a double. The read is skipped while objCurrentCulture
		/// is null, because that object supplies the number format.
		/// </summary>
		private void dtgLCUAO_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
		
            if ((objCurrentCulture != null))
            {
                dblAOStatus = Convert.ToDouble(objSvItems.GetItemCurrentValue("AO__SIMULATE__Simulate_Status"), objCurrentCulture.NumberFormat);
            }
		}
		
		/// <summary>
		/// When focus leaves the item handler, it moves to the simulation-mode checkbox.
		/// </summary>
		private void dtgCtrlItemHandler1_Leave(System.Object sender, System.EventArgs e)
		{
			chkSimulationMode.Focus();
		}
		
		/// <summary>
		/// Disposes the designer's components container if it exists and the call comes from
		/// Dispose, then lets the base control release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
	#endregion supporting_routines
	
	}
}
