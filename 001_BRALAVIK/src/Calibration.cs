using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;
using System.Collections;
using System.Globalization;
using Jigfdt.Fdt100;

namespace BRALAVIK
{
	/// <summary>
	/// Description of IDtmActiveXControl.
	/// </summary>
	public sealed partial class Calibration : UserControl, IDtmActiveXControl, DRAVEVIO.DTM500.Library.IView, DRAVEVIO.DTM500.Library.IResource, DRAVEVIO.DTM500.Library.IContextHelp
	{
		
		#region Private Variables
		/// <summary>
		/// Name of the Form.
		/// </summary>
		private string strComponentName = "Calibration";
		/// <summary>
		/// DFT Handler.
		/// </summary>
		private DRAVEVIO.DTM500.Library.DTGSVItems objSvItems = null;
		/// <summary>
		/// Reference of FDTManageer.
		/// </summary>
 	 	private DRAVEVIO.DTM500.Library.IFDTManagerCallback objFDTManagerRef = null;
		/// <summary>
		/// Reference to Administration.
		/// </summary>
 	 	private IAlwaysView objAlwaysView = null;
		/// <summary>
		/// Reference to IDIC.
		/// </summary>
		private DRAVEVIO.DTM500.Library.IDlg objDlg = null;
		/// <summary>
		/// Reference to Help.
		/// </summary>
		private DRAVEVIO.DTM500.Library.IDlgHelp objHelp = null;
		/// <summary>
		/// Reference to view.
		/// </summary>
		private DRAVEVIO.DTM500.Library.IView objIView = null;
		/// <summary>
		/// Reference to Administration.
		/// </summary>
		private DRAVEVIO.DTM500.Library.IAppletItemManager objAppManager = null;
		/// <summary>
		/// Reference to RadTreeNode.
		/// </summary>
		private RadTreeNode radlastSelectedNode = null;
		/// <summary>
		/// String to store the Invokeid.
		/// </summary>
		private string strInvokeID = null;
		/// <summary>
		/// Boolean to store the dispose status
		/// </summary>
		Boolean blnDisposed = false;
		/// <summary>
		/// Boolean to store the activex connection status.
		/// </summary>
		bool blnConnected;
		/// <summary>
		/// variable to hold the method result.
		/// </summary>
		private bool blnResult;
		/// <summary>
		/// variable to store the Sensor1 Value.
		/// </summary>
		private double dblSensorValue = 0;
		/// <summary>
		/// variable to store the result.
		/// </summary>
		private GeneralCodes rc = GeneralCodes.OK;
		/// <summary>
		/// variable to store the Sensor2 Value.
		/// </summary>
		double dblSensor2Value = 0;
		#endregion

		/// <summary>
		/// FDTHandle for FDT_InvokeId.
		/// </summary>
		private int intFDTInvokeIdHdl = -1;
		/// <summary>
		/// FDTHandle for FDT_Operation.
		/// </summary>
		private int intFDTOperationHdl = -1;
		/// <summary>
		/// FDTHandle for ActiveX_ViewName.
		/// </summary>
		private int intFDTActiveXViewNameHdl = -1;

		private CultureInfo objCurrentCulture = null;

        private string COMPONENT_NAME = "DRAVEVIO DTM TTX300 PA - Calibration";

		/// <summary>
		/// Constructor
		/// </summary>
		public Calibration()
		{
			InitializeComponent();
			dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler(IdentficationToolStripMenuItem_Click);
			dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler(NavigationToolStripMenuItem_Click);
			dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
			dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
			dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new System.EventHandler(ToolBarToolStripMenuItem_Click);
			dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new System.EventHandler(dtgHeaderBar1_HelpButtonClick);
			dtgHeaderBar1.CloseToolStripMenuItem.Click += new System.EventHandler(CloseToolStripMenuItem_Click);
			dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
			dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
			dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
			dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
			dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
			dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
			dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
			dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
			dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
			// The navigation pane starts collapsed. MakeTree collapses it again when the root has
			// child nodes.
			splitContainer1.Panel1Collapsed = true;
			objHelp = new DlgHelp();
			// Attached the key down event to display the help.
			this.HelpRequested += new HelpEventHandler(dtgHeaderBar1_HelpButtonClick);
			// F1 (HelpRequested) and the help menu item share one handler.
			dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
		}
		 /// <summary>
		/// Class initialize
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false), System.Runtime.InteropServices.ComRegisterFunction]
		private static void RegisterFunction(Type type)
		{
			// Required for call to ActiveX.RegisterForControl - do not modify
			// this method's contents.
			try
			{
				// This writes the registry keys the COM registration expects for an ActiveX
				// control under this class GUID. A SecurityException from registry access is
				// ignored.
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
				regKey.CreateSubKey("Control");
				regKey.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
				
				regKey.CreateSubKey("MiscStatus").SetValue("", "131457");
				regKey.CreateSubKey("TypeLib").SetValue("", System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
				// Major and minor are joined with the invariant culture, so version 1.4 is stored
				// as "1.4" on any locale.
				regKey.CreateSubKey("Version").SetValue("", string.Format(System.Globalization.CultureInfo.InvariantCulture, 
					 "{0}.{1}", type.Assembly.GetName().Version.Major, type.Assembly.GetName().Version.Minor));
				regKey.Close();
			}
			catch (System.Security.SecurityException)
			{
			}
		}

		/// <summary>
		/// Class uninitialize
		/// </summary>
		[System.Runtime.InteropServices.ComUnregisterFunction, System.Runtime.InteropServices.ComVisible(false)]
		private static void Unregisterfunction(Type type)
		{
			// DeleteSubKeyTree throws ArgumentException when the key is missing. That case and
			// missing rights are both ignored, so unregistering twice does not throw.
			try
			{
				Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
			}
			catch (System.Security.SecurityException)
			{
			}
			catch (ArgumentException)
			{
			}
		}

		/// <summary>
		/// Close DFT
		/// </summary>
	 	ViewResult IView.Destroy()
		{
			// Cleanup nulls dtgCtrlItemHandler1, so after release this does not close the ActiveX
			// again.
			if(dtgCtrlItemHandler1 != null)
				objSvItems.CloseActivex(strInvokeID);
			return ViewResult.OK;
		}

		/// <summary>
		/// Not in use.
		/// </summary>
	 	ViewResult IView.Hide()
		{
			return ViewResult.OK;
		}

		/// <summary>
		/// Event raised on value change.
		/// </summary>
		/// <param name="lAppletItemHandle">Handle of the item that has changed.</param>
		/// <param name="bShadowValue">Bool indicating ShadowvalueChange</param>
		/// <param name="lStateInfo">StateInfo of the item.</param>
		/// <param name="lUserlong">userloag</param>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, Boolean bShadowValue, int lStateInfo,  int lUserlong)
		{
			// Before SetAppletItemManagRef has run, or after Cleanup, every notification fails
			// here.
			if (objSvItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
				return ViewResult.Failed;
			}
			try
			{
			    DTGSVItem item = objSvItems.GetItemByHandle(lAppletItemHandle);
			    if (item == null || item.ItemName == null)
			    {
			        DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItem ");
			        return ViewResult.Failed;
			    }
			        
				Object argValue = objSvItems.GetItemCurrentValue(item);
				switch(item.ItemName)
				{
					case "&&private&&Connect":
                        // The value goes through double first so that numeric text such as "1" or
                        // "0" can become a bool. Convert.ToBoolean on such a string throws, while
                        // any nonzero double gives true and 0.0 gives false.
                        argValue = Convert.ToDouble(argValue, objCurrentCulture.NumberFormat);
                        // The whole control is enabled only while connected, on the UI thread; the
                        // per-button rules act inside that.
                        blnConnected=Convert.ToBoolean(argValue, objCurrentCulture.NumberFormat);
							// UpdateDisplay touches controls, so off the UI thread it is posted
							// with BeginInvoke and runs later, after this method has returned.
							if(this.InvokeRequired == true)
							{
								MethodInvoker objDelegate = delegate            
	                            {
	                              this.Enabled = blnConnected;
	                              UpdateDisplay();	
	                            };
							    this.BeginInvoke(objDelegate);

							}
							else
							{
								this.Enabled = blnConnected;
								UpdateDisplay();
							}
						
						break;
						case "&&private&&PreparetoRelease":
						case "&&private&&PreparetoReleaseComm":
                              // Either item set to true closes the view.
                              bool blnPreparetoRelease=Convert.ToBoolean(argValue, objCurrentCulture.NumberFormat);
                              if(blnPreparetoRelease)
                              {
                              	objSvItems.CloseActivex(strInvokeID);
                              }
                              
						 break;
						 case "TB1__LIN_TYPE2":
                        // The value is read again by item name instead of from argValue and parsed
                        // with the device culture's number format; "251" gives 251.0.
                        dblSensor2Value = Convert.ToDouble(objSvItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                        if (this.InvokeRequired == true)
                        {
                            MethodInvoker objDelegateEnbableDisable = delegate
                            {
                                EnableDisableSensor2();
                            };
                            this.BeginInvoke(objDelegateEnbableDisable);
                        }
                        else
                        {
                            EnableDisableSensor2();
                        }                    
                        break;
				}
		  		return ViewResult.OK;
			}
			catch(Exception ex)
	        {
				// Any exception is logged and OK is still returned, so a bad value never fails the
				// notification.
				DebugTrace.LogError(strComponentName,"Exception:" + ex.Message + ex.StackTrace);
				return ViewResult.OK;
			}
		}

        /// <summary>
        /// A Sensor 2 type value of exactly 251 disables the Sensor 2 group and the match button.
        /// Any other value, including the initial 0 before a notification arrives, enables them.
        /// The compare is on a double, so only 251.0 matches.
        /// </summary>
        private void EnableDisableSensor2() 
        {
            //Based on the type of the sensor2 value, the Gui is disabled.
            if (dblSensor2Value == Constants.LT_OFF)
            {
                grpbxSensor2.Enabled = false;
                btnSensorMatch.Enabled = false;
            }
            else 
            {
                grpbxSensor2.Enabled = true;
                btnSensorMatch.Enabled = true;
            }
            // Lock and user-level rules run after the sensor rule. When access is allowed they
            // keep the match button disabled while the Sensor 2 type is 251.
            CheckAcess();
        }
		/// <summary>
		/// Registration of the AppletItemsObserver & variable registration for applet items.
		/// </summary>
		ViewResult IView.SetAppletItemManagRef(int lViewHandle, DRAVEVIO.DTM500.Library.IAppletItemManager clsAppletItemManager)
		{ 
			try
			{  	
				ViewResult resultValue = ViewResult.Failed;
				objAppManager = clsAppletItemManager;
				objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
				dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
				objDlg = DRAVEVIO.DTM500.Library.Dlg.GetInstance;
				
				// objAlwaysView must already be set by Init. If it is null, the
				// NullReferenceException is caught at the end and the view is closed. Every
				// numeric conversion in this class uses this culture's NumberFormat, e.g. "21,37"
				// gives 21.37 under a comma-decimal culture.
				objCurrentCulture = new CultureInfo(objAlwaysView.GetCountryCode);
				
				// Only a failed FDT item registration aborts with Failed. Failures of the single
				// items below are only logged, and the method still returns OK.
				if (objSvItems.RegisterFDTItems() == false)
                {
					return resultValue;
		        }
                else
                {
                    blnResult = true;
                }
				
				if (objSvItems.Register(DataTypeId.CA_CHAR, "&&private&&Connect",false) == null)
                {
				    DebugTrace.LogError(strComponentName, "Failed to Register private applet item connect");
                    blnResult = false;
				}
			
				if (objSvItems.Register(DataTypeId.CA_CHAR, "&&private&&CurrentSource", false) == null) 
                { 
	    	        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register PRIV_APPLETITEM_CURRENTSOURCE"); 
                    blnResult = false;
		        }
		        if (objSvItems.Register(DataTypeId.BOOLEAN, "&&private&&PreparetoReleaseComm", false) == null) 
                { 
	    	        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM"); 
		            blnResult = false;
		        }
		        if (objSvItems.Register(DataTypeId.BOOLEAN, "&&private&&PreparetoRelease", false) == null) 
                { 
	    	        DebugTrace.LogError(COMPONENT_NAME, "Failed to Register PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM"); 
		            blnResult = false;
		        }
                // TB1__CAL_POINT_LO2 is written by the sensor match, TB1__SECONDARY_VALUE_1__Value
                // is read by it, and TB1__LIN_TYPE2 drives the Sensor 2 controls through
                // NotifyChanged.
                if (objSvItems.Register(DataTypeId.FP, "TB1__CAL_POINT_LO2",false) == null) 
                {
					DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object TB1__CAL_POINT_LO2");
                    blnResult = false;
	            }
                if (objSvItems.Register(DataTypeId.FP, "TB1__SECONDARY_VALUE_1__Value") == null) 
                {
					DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object TB1__SECONDARY_VALUE_1__Value");
                    blnResult = false;
	            }
                if (objSvItems.Register(DataTypeId.CA_CHAR, "TB1__LIN_TYPE2") == null) 
                {
					DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object SENSORTYPE2");
                    blnResult = false;
	            }

				// Registers the items with ApplItemmanager so that NotifyChanged will be raised
				rc = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false,lViewHandle, ref intFDTInvokeIdHdl, 0, 0);
				if (rc != GeneralCodes.OK)
				{
				    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.MajorFault, "Registering AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
				}
				
				// Registers the items with ApplItemmanager so that NotifyChanged will be raised
				rc = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false, lViewHandle, ref intFDTActiveXViewNameHdl, 0, 0);
				if (rc != GeneralCodes.OK)
				{
				    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.MajorFault, "Registering AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
				}
				
			   // Registers the items with ApplItemmanager so that NotifyChanged will be raised
			   rc = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false,lViewHandle, ref intFDTOperationHdl, 0, 0);
			   if (rc != GeneralCodes.OK)
			   {
			       objDlg.DTGErrorMsg(strComponentName, SeverityLevel.MajorFault, "Registering AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
			   }
			   	
			   rc = (GeneralCodes)objAppManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTInvokeIdHdl, false);
			   if (rc != GeneralCodes.OK) 
			   {
			       objDlg.DTGErrorMsg(strComponentName, SeverityLevel.MajorFault,"Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
			   }
			   rc = (GeneralCodes)objAppManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTActiveXViewNameHdl, false);
			   if (rc != GeneralCodes.OK) 
               {
			       objDlg.DTGErrorMsg(strComponentName, SeverityLevel.MajorFault, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
			   }
			   rc = (GeneralCodes)objAppManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTOperationHdl, false);
			   if (rc != GeneralCodes.OK) 
               {
			       objDlg.DTGErrorMsg(strComponentName, SeverityLevel.MajorFault, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
			   }
						
			    // BeginInvoke plus EndInvoke blocks until RegisterEvent has run on the UI thread,
			    // so the culture and lock handlers are attached before OK is returned.
			    if (this.InvokeRequired == true)
                {
                    MethodInvoker objDelegateRegisterEvent = delegate
                    {
                        RegisterEvent();
                    };
                    IAsyncResult result=this.BeginInvoke(objDelegateRegisterEvent);
                    this.EndInvoke(result);
                }
                else 
                {
                    RegisterEvent();
                }
                // blnResult only decides whether this line is logged; it never changes the return
                // value.
                if(blnResult == false)
                {
                	DebugTrace.LogError(COMPONENT_NAME,"Some objects failed to register in Calibration");
                }
				return ViewResult.OK;
			}
			catch (NullReferenceException ex) 
	        {
			    CloseOnError(ex);
			    return ViewResult.Failed;
			}
		}

		/// <summary>
		/// Not in use.
		/// </summary>
	 	ViewResult IView.Show()
		{
			return ViewResult.OK;
		}

		/// <summary>
		/// Returns the text for resource id,from  localization service.
		/// </summary>
		/// <param name="ResourceId">Text identifier</param>
		string IResource.GetTextFromResource(string ResourceId)
		{
            // Without objAlwaysView (before Init or after Cleanup), the id itself is returned as
            // the text.
            if (objAlwaysView == null)
            {
                return ResourceId;
            }
            else
            {
                return (objAlwaysView as DRAVEVIO.DTM500.Library.IResource).GetTextFromResource(ResourceId);
            }
		}

		/// <summary>
		/// Checks from where the Activex is launched
		/// </summary>
		bool IResource.IsLaunchedfromMDI {
			set {
				 // Only true changes the layout: menu cleared, status bar hidden, toolbar only.
				 // False leaves the layout as it is.
				 if(value == true)
				 {
					 dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
					 dtgHeaderBar1.EnableIdentificationButton = false;
					 dtgStatusBar1.Visible = false;
					 dtgHeaderBar1.ShowOnlyToolBar = true;
					 dtgHeaderBar1.CheckNavigationButton = true;
					 dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
					 dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
					 dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
					 dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
				 }
				}
		}
		#region IResource interface Methods

		/// <summary>
		/// Audit Trail Variable Change Event
		/// </summary>
		/// <param name="ParameterName"></param>
		/// <param name="ChangedFrom"></param>
		/// <param name="ChangedTo"></param>
		void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
		{
			// calling nothing but DTM500 Library's base function [for JAPAN func]
			this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
		}

		/// <summary>
		/// NMAMUR Handler, Updates the parameter state
		/// </summary>
		/// <param name="ObjectName"></param>
		/// <param name="ParameterState"></param>
		void IResource.UpdateParameterDataState(string ObjectName, DRAVEVIO.DTM500.Library.DataState ParameterState)
		{
		}

		/// <summary>
		/// Returns the Image for resource id,from  localization service
		/// </summary>
		/// <param name="ResourceId">Text identifier</param>
		System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
		{
            // Without objAlwaysView there is no image, and null is returned.
            if (objAlwaysView == null)
            {
                return null;
            }
            else
            {
                return (objAlwaysView as DRAVEVIO.DTM500.Library.IResource).GetImageFromResource(ResourceId);
            }
		}

		/// <summary>
		/// Returns the Icon for resource id,from  localization service
		/// </summary>
		/// <param name="ResourceId">Text identifier</param>
		System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
		{
            if (objAlwaysView == null)
            {
                return null;
            }
            else
            {
                return (objAlwaysView as DRAVEVIO.DTM500.Library.IResource).GetIconFromResource(ResourceId);
            }
		}

		/// <summary>
		/// To Handle the function call from Easy Setup
		/// </summary>
		void IResource.IsLaunchedFromEasySetUp()
		{
		}

		/// <summary>
		/// To handle the Easy Set-Up
		/// </summary>
		/// <param name="NextControlIndex"></param>
		/// <param name="IsLastControl"></param>
		/// <param name="IsError"></param>
		void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
		{
		}
		#endregion

		#region iDTMControl interface Methods
		/// <summary>
		/// Initialise DFT and pass the invoke id to the DFT. It creates relation with Administration.
		/// </summary>
		bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
		{
		 	try
		 	{
			 	if(dtm == null)
			 		return false;

			 	// If dtm does not implement IFDTManagerCallback, the as-cast yields null. The next
			 	// call then throws a NullReferenceException, which is caught below.
			 	objFDTManagerRef = (dtm as IFDTManagerCallback);			 	
			 	bool blnRegistered = false;
			 	IDTMStartAlwaysCallback objStartAlways = this.objFDTManagerRef.FetchStartAlwaysView();
			 	objAlwaysView = objStartAlways as IAlwaysView;
			 	objIView = this as DRAVEVIO.DTM500.Library.IView;
			 	blnRegistered = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
			 	if (blnRegistered == false) 
                {
			 	    DebugTrace.LogError("BRALAVIK - Calibration", "Returning since not registered."); 
			 	    return false;
			 	}
			 	
			 	objAppManager = this.objFDTManagerRef.FetchAppletItemmanager();

			 	GeneralCodes iResult = objAppManager.fncStartFormbyRef(ref objIView, "BRALAVIK.Calibration");
				if (iResult != GeneralCodes.OK)
					return false;

				// strInvokeID is set only after the form has started. Destroy, CloseGUI and the
				// PreparetoRelease notification pass it to CloseActivex.
				strInvokeID = invokeId;
                // setting the Administration,Dlg and DFTHandler Reference in shareddata.
                DTMHelper.objAlwaysView = objAlwaysView;
                // This shares whatever objSvItems holds at this point; the field is only assigned
                // in SetAppletItemManagRef.
                DTMHelper.objSvItems = objSvItems;
                
                // EndInvoke waits until MakeTree has run on the UI thread, so the tree exists
                // before access is checked below.
                if (this.InvokeRequired == true)
                {
                	MethodInvoker objDelegateCreatetree = delegate            
                    {
                      MakeTree();  
                    };
                	IAsyncResult objResult = this.BeginInvoke(objDelegateCreatetree);
                    this.EndInvoke(objResult);
                }
                else
                {
                	MakeTree();
                }
                
				
				// Enabling/Disabling sensor buttons 
				if (this.InvokeRequired == true)
                {
                	MethodInvoker objDelegateCheckAccess = delegate            
                    {
                      CheckAcess();
                    };
                	IAsyncResult objResult = this.BeginInvoke(objDelegateCheckAccess);
                    this.EndInvoke(objResult);
                }
                else
                {
                	CheckAcess();
                }
			 		                	                
                // To Resolve form Size Issue through Activex
                if (this.InvokeRequired == true)
                {
                    // Unlike the calls above, the resize is posted without waiting, so Init may
                    // return before the size is applied.
                    this.BeginInvoke((MethodInvoker)GUIStructuring); 
                }
                else
                {
                    GUIStructuring();
                }
				                
                // Initiate the sequence which reads the Sensor2 type value from the device.
                objAlwaysView.StartSequence("READ_SENSOR2", true);
                
				return true;
			 }
		 	catch (NullReferenceException ex) 
		 	{
				// Only a NullReferenceException is caught here. It shows a fatal error and closes
				// the view.
				CloseOnError(ex);
				return false;
			}
		}

		/// <summary>
		/// Preparing to Release
		/// </summary>
		bool IDtmActiveXControl.PrepareToRelease()
        {
            // Always reports true, even when Cleanup logged an exception.
            Cleanup();
            return true;
        }
		#endregion

		#region IContextHelp interface Methods
		/// <summary>
		/// For providing  ContextHelpID
		/// </summary>
		int IContextHelp.ContextHelpID {
			get { return 1075; }
		}

        #endregion

        #region GUI structuring
        private void GUIStructuring()
        {
            // Same as the designer size, 758 by 644.
            this.Size = new System.Drawing.Size(758, 644);
        }

        #endregion
        #region Make tree node
        /// <summary>
        /// Creates a tree node in the navigation pane.
        /// </summary>
        private void MakeTree()
        {
            DTMHelper.MakeTree(ref radTreeView1, "Calibration");
            //Uncheck the Navigation button
            dtgHeaderBar1.CheckNavigationButton = false;
            // With an empty tree this returns before the root text and UpdateDisplay are set, so
            // labels keep their designer text.
            if (radTreeView1.Nodes.Count == 0)
            {
                return;
            }
            if (radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                radTreeView1.Nodes[0].Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                radTreeView1.Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = false;
                dtgHeaderBar1.CheckIdentificationButton = false;
                splitContainer1.Panel1Collapsed = true;
                radTreeView1.ExpandAll();
            }
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("CALIBRATION");
            UpdateDisplay();
        }
        #endregion

        #region Close GUI
        /// <summary>
        /// To Close this form
        /// </summary>
        private void CloseGUI()
        {
            // Pending data changes are discarded before closing, so unapplied edits are lost.
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
        }
        #endregion

        #region To show control in fly over
        /// <summary>
        /// Shows the control on the Panel
        /// </summary>
        /// <param name="ResourceId">Resource id</param>
        internal void ShowControl(string ResourceId)
        {
            try
            {
                // Nodes are matched on localized text, so ResourceId must resolve to the same
                // string the tree shows. Only the first match is used.
                foreach (RadTreeNode rNode in radTreeView1.Nodes[0].Nodes)
                {
                    if (rNode.Text.Equals(objAlwaysView.LoadResString(ResourceId)))
                    {

                        // The previous node is set back to regular before the new one is bolded.
                        // BoldNode is posted when called off the UI thread.
                        if (radlastSelectedNode != null)
                        {
                            radlastSelectedNode.Font = new Font(radlastSelectedNode.Font, FontStyle.Regular);
                        }
                        radlastSelectedNode = rNode;

                        if (this.InvokeRequired == true)
                            this.BeginInvoke((MethodInvoker)this.BoldNode);
                        else
                            this.BoldNode();
                        radTreeView1.Invalidate(true);
                        break;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
            }
        }

        #endregion

        #region UpdateDisplay
        /// <summary>
        ///UpdateDisplay
        /// </summary>
        private void UpdateDisplay()
        {
            //Updates the display
            lblWindowTextName.Text = objAlwaysView.LoadResString("CALIBRATION");
            // Each control's text is loaded by its resource id (the designer's text), so a
            // repeat, e.g. on a culture change, loads the texts again.
            btnTrimLow1.Text = objAlwaysView.LoadResString("BTN_TRIM_LOW");
            btnTrimLow2.Text = objAlwaysView.LoadResString("BTN_TRIM_LOW");
            btnTrimHigh1.Text = objAlwaysView.LoadResString("BTN_TRIM_HIGH");
            btnTrimHigh2.Text = objAlwaysView.LoadResString("BTN_TRIM_HIGH");
            btnResetTrim1.Text = objAlwaysView.LoadResString("BTN_RESET_TRIM");
            btnResetTrim2.Text = objAlwaysView.LoadResString("BTN_RESET_TRIM");
            grpbxSensor1.Text = objAlwaysView.LoadResString("CALIB_SENSOR1");
            grpbxSensor2.Text = objAlwaysView.LoadResString("CALIB_SENSOR2");
            gbCalibration.Text = objAlwaysView.LoadResString("CALIBRATION");
            btnSensorMatch.Text = objAlwaysView.LoadResString("BTN_MATCH_SENSORS");
        }

        #endregion

        /// <summary>
		/// Clear all open windows.
		/// </summary>
		private void CloseOnError(Exception ex, string messageID)
		{
			objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Fatal, objAlwaysView.LoadResString(messageID));
			DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
			DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
			dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
		}
		
		/// <summary>
		/// Clear all open windows.
		/// </summary>
		private void CloseOnError(Exception ex)
		{
			// objDlg is set in SetAppletItemManagRef and nulled by Cleanup. Without it (Init failing
			// before the view has its items, or after Cleanup) there is no view to close and the
			// error is only logged; else it closes through the Cancel handler, which discards
			// changes first.
			if (objDlg != null)
				objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Fatal, objAlwaysView.LoadResString("FATAL_ERROR"));
			DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
			DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
			if (objDlg != null)
				dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
		}

		/// <summary>
		/// Shows or hide the Header Bar depending on what is checked, i.e ToolBar or Identification.
		/// </summary>
		private void ShowHeaderBar()
		{
			// If Identificaton is checked show the Header or it will shrink to Menubar.
			if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked)
			{
				// With the toolbar checked, Identification checked clears ShowMenuAndIdent;
				// otherwise only menu and toolbar show. With the toolbar unchecked, the bar
				// shrinks to the menu or to menu plus identification.
				if (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
					dtgHeaderBar1.ShowMenuAndIdent = false;
				else
					dtgHeaderBar1.ShowMenuAndTool = true;
			}
			else
			{
				if (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
					dtgHeaderBar1.ShowOnlyMenuBar = true;
				else
					dtgHeaderBar1.ShowMenuAndIdent = true;
			}
		}
		
		/// <summary>
		/// To create events
		/// </summary>
		private void RegisterEvent()
		{
			objAlwaysView.OnCultureChanged += new System.EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
			objAlwaysView.FDTLockStatus += new System.EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
			gbCalibration.Focus();
		}

        private void objAlwaysView_UserLevelUpdate(object sender, CustomEventArgs e) 
        {
            CheckAcess();
        }
        

		#region Event Handlers
		/// <summary>
		/// ObjAlwaysView on culture changed event
		/// </summary>
		/// <param name="Culture"></param>
		void objAlwaysView_OnCultureChanged(object sender, CultureArgs ca)
        {
            // The culture is replaced before UpdateDisplay, so later value conversions use the new
            // number format.
            objCurrentCulture = new CultureInfo(ca.CountryCode());            
            UpdateDisplay();
		}   
		
		/// <summary>
		/// shows the Header bar (ToolBar/Idenitification, MenuBar)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowHeaderBar();
		}
		
        /// <summary>
		/// Preparing to Release
		/// </summary>
		private void Cleanup()
        {
            
			try 
	        {
			    // Repeat calls return at once. The flag is set only when the body reaches its end
			    // without an exception.
			    if (blnDisposed)
			        return;

			    if (dtgCtrlItemHandler1 != null)
			        dtgCtrlItemHandler1.UnRegister();

				// Handlers are removed before objAlwaysView is nulled. A new delegate for the same
				// method and target compares equal, so -= removes the one added in RegisterEvent.
				objAlwaysView.FDTLockStatus -= new System.EventHandler<CustomEventArgs>(objAlwaysView_UserLevelUpdate);
			    objAlwaysView.OnCultureChanged -= new System.EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
			    objFDTManagerRef = null;
			    objAlwaysView = null;
			    // With the handler nulled, Destroy no longer calls CloseActivex after release.
			    dtgCtrlItemHandler1 = null;
			    blnDisposed = true;
			    objDlg = null;
			} 
			catch (NullReferenceException ex) 
	        {
			    DebugTrace.LogError(strComponentName, "Exception:" + ex.Message + ex.StackTrace);
			}
			finally
			{
				// This runs even when the try part threw. The view is unregistered and objSvItems
				// disposed once; later calls find it null and skip.
				if (objSvItems != null)
				{
					objSvItems.AppletItemManager.fncUnRegisterView(this);
					objSvItems.Dispose();
					objSvItems = null;
				}
			}
		}
		
		/// <summary>
		/// Show Navigation Panel
		/// </summary>
		/// <param name="Show"></param>
		private void ShowNavigation(bool Show)
		{
			if (Show == false)
				splitContainer1.Panel1Collapsed = true;
			else
				splitContainer1.Panel1Collapsed = false;
		}

        /// <summary>
        /// Method to change the font of the selected node in the treeview...
        /// </summary>
		private void BoldNode()
		{
			radlastSelectedNode.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
		}
		

		/// <summary>
		/// Shows or hides Navigation Panel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked == true)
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
		/// Help Button Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
		{
			try
			{
				// A NullReferenceException here only shows an error; the view stays open.
				string HelpFileName = objSvItems.FetchHelpFileName();
				objHelp.ShowHelp(this, objAlwaysView.GetCountryCode, HelpFileName);
			}
			catch (NullReferenceException ex)
			{
				objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, objAlwaysView.LoadResString("ERROR_HELP"));
				DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
				DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Click event for toolbar's identification button on the HeaderBar
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
		{
			if (dtgHeaderBar1.CheckIdentificationButton)
				dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
			else
				dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
			ShowHeaderBar();
		}
		
		/// <summary>
		/// Shows or Hides Identification Header.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
				dtgHeaderBar1.CheckIdentificationButton = true;
			else
				dtgHeaderBar1.CheckIdentificationButton = false;
			ShowHeaderBar();
		}
		
		/// <summary>
		/// Triggers on clicking printbutton/print menu in header bar.
		/// </summary>
		private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
		{
			GeneralCodes result = GeneralCodes.Failed;
			DRAVEVIO.DTM500.Library.IView objView = new DRAVEVIO.DTM500.Library.DTMPrintView();
			// The print view is shown only when its registration succeeds.
			result = this.objAppManager.fncRegisterView(objView);
			if (result == GeneralCodes.OK)
			{
				objView.Show();
			}
		}
		
		/// <summary>
		/// Closing the form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloseGUI();
		}
		
		/// <summary>
		///  cancel button click event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
		{
			CloseGUI();
		}

		/// <summary>
		/// Triggers on clicking navigation menu option in the header bar.
		/// </summary>
		private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
		{
			if (dtgHeaderBar1.CheckNavigationButton)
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
		/// Mouse hover event
		/// </summary>
		private void btnSensorMatch_MouseHover(object sender, EventArgs e)
		{
            toolTip1.SetToolTip((Control)sender, objAlwaysView.LoadResString("BTN_MATCH_SENSORS"));
		}

        #region Sensor Match Button Click

		private void btnSensorMatch_Click(object sender, EventArgs e)
        {
            // Sensor match copies the current Sensor 1 value into the Sensor 2 low calibration
            // point. For example, Sensor 1 reading 21.37 writes 21.37 to TB1__CAL_POINT_LO2. The
            // status is stored in rc.
            dblSensorValue = Convert.ToDouble(objSvItems.GetItemCurrentValue("TB1__SECONDARY_VALUE_1__Value"), objCurrentCulture.NumberFormat);
                
            rc = objSvItems.PutItemValue("TB1__CAL_POINT_LO2",dblSensorValue);
        }
		#endregion
		
		/// <summary>
		/// Click event for Reset1 button
		/// </summary>
		private void btnResetTrim1_Click_1(object sender, EventArgs e)
        {
            objAlwaysView.StartSequence("CALIBRATION_RESET_TRIM1",true);
        }
		
		/// <summary>
		/// Click event for Reset2 button
		/// </summary>
		private void btnResetTrim2_Click_1(object sender, EventArgs e)
        {
            objAlwaysView.StartSequence("CALIBRATION_RESET_TRIM2",true);
		}
		
		/// <summary>
		/// Click event for LowTrim1 button
		/// </summary>
		private void btnTrimLow1_Click_1(object sender, EventArgs e)
        {
            // The trim and reset buttons only start named sequences on objAlwaysView. The device
            // work happens in the sequence, and the status is kept in rc.
            rc = objAlwaysView.StartSequence("CALIBRATION_LOWTRIM1",true);
		}

        /// <summary>
		/// Click event for HighTrimButton1
		/// </summary>
		private void btnTrimHigh1_Click_1(object sender, EventArgs e)
        {
            rc = objAlwaysView.StartSequence("CALIBRATION_HIGHTRIM1",true);
		}
		
		/// <summary>
		/// Click event for LowTrim2 button
		/// </summary>
		private void btnTrimLow2_Click_1(object sender, EventArgs e)
        {
            rc = objAlwaysView.StartSequence("CALIBRATION_LOWTRIM2",true);
		}
		
		/// <summary>
		/// Click event for HighTrim2 button
		/// </summary>
		private void btnTrimHigh2_Click_1(object sender, EventArgs e)
        {
            rc = objAlwaysView.StartSequence("CALIBRATION_HIGHTRIM2",true);
		}
        #endregion

        #region About Button Click
        /// <summary>
        /// Button click event for about button in menubar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The three values together ask the frame to open the About view. A failed write shows
            // an error, and the next write is still tried.
            GeneralCodes resultGc = objAppManager.fncPutStringValue(intFDTInvokeIdHdl, strInvokeID);	
			if ( resultGc != GeneralCodes.OK)
			{
				objDlg.DTGErrorMsg(Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTInvokeIdHdl FAILED");
			}
			
			resultGc = objAppManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
			if ( resultGc != GeneralCodes.OK)
			{
				objDlg.DTGErrorMsg(Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTActiveXViewNameHdl FAILED");
			}
			
			resultGc = objAppManager.fncPutStringValue(intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
			if ( resultGc != GeneralCodes.OK)
			{
				objDlg.DTGErrorMsg(Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTOperationHdl FAILED");
			}
        }
        #endregion

        #region CHeck buttons Access
        /// <summary>
        /// All calibration buttons are disabled when the device is locked or the user level is
        /// neither engineer nor maintain; otherwise all are enabled, except the match button while
        /// the Sensor 2 type is 251. Runs at Init, on each
        /// lock-status event and after each sensor 2 type change.
        /// </summary>
        private void CheckAcess()
        {
            //Check access for Unlocked State
						
						if (objAlwaysView.GetFDTLockStatus == true || (objAlwaysView.UserLevel != SV4USER.engineer && objAlwaysView.UserLevel != SV4USER.maintain))
                        {
					        
					        btnResetTrim1.Enabled = false;
					        btnResetTrim2.Enabled = false;
					        btnSensorMatch.Enabled = false;
					        btnTrimHigh1.Enabled = false;
					        btnTrimHigh2.Enabled = false;
					        btnTrimLow1.Enabled = false;
					        btnTrimLow2.Enabled = false;
                        }
                        else 
                        {
                        	
					        btnResetTrim1.Enabled = true;
					        btnResetTrim2.Enabled = true;
					        btnSensorMatch.Enabled = dblSensor2Value != Constants.LT_OFF;
					        btnTrimHigh1.Enabled = true;
					        btnTrimHigh2.Enabled = true;
					        btnTrimLow1.Enabled = true;
					        btnTrimLow2.Enabled = true;
                        }
        }
        #endregion
		private void dtgButtonControl1_Leave(object sender, System.EventArgs e)
		{
			gbCalibration.Focus(); 
		}

	}
}
