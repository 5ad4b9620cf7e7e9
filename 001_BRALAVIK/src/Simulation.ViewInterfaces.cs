/*
 * The partial Simulation control's host-facing members live here: view registration, resource
 * lookup, ActiveX start-up and release, context help, and the culture and user-level handlers.
 * Init gets the FDT manager callback and the always-view, registers this control as a view, and
 * starts the form. It then builds the tree and layout on the UI thread, and registers and forces
 * the READ_SIMULATE sequence. Init reads objSequenceManager, which only SetAppletItemManagRef
 * creates, so that method must have run before Init reaches the sequence step. When a forced read
 * finishes, sequence_SequenceStateChanged refreshes the supported-status and enabled state of the
 * controls and re-applies simulation if it is already on. PrepareToRelease switches simulation off
 * before the control is cleaned up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Globalization;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace BRALAVIK
{
    public sealed partial class Simulation : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Creates the SV item set, sequence manager and culture for this view, then registers
        /// every simulation item. It briefly registers and unregisters three private FDT applet
        /// items. Last, it runs RegisterEvent, CheckAccess and UnRegisterCycleValues in that order
        /// on the UI thread. It returns vrFailure only if the FDT items or either PreparetoRelease
        /// item fail to register, or if a NullReferenceException is thrown. Every other
        /// registration failure is only logged or shown, and the method goes on.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle,
            IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // Holds vrFailure for the early returns; the success path returns vrSuccess
                // directly instead.
                ViewResult sresult = ViewResult.vrFailure;
                // Replaces any applet item manager stored earlier. The FDT applet item
                // registrations further down use this field, not the parameter.
                objAppManager = clsAppletItemManager;

                // Every Register call below goes through this set, bound to the view handle passed
                // in.
                objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

                dtgCtrlItemHandler1.Register(clsAppletItemManager, (IResource)this);
                // Init later registers READ_SIMULATE on this manager, so it must exist before Init
                // reaches that point.
                objSequenceManager = new DTGSequenceManager(objSvItems);
                objDlg = Dlg.GetInstance;
                // Reads the country code from objAlwaysView, which Init sets. If it is still null,
                // the NullReferenceException lands in the catch below and the view closes with
                // vrFailure.
                this.objCurrentCulture = new CultureInfo(objAlwaysView.GetCountryCode);

                // Register SV Items

                if (!(objSvItems.RegisterFDTItems()))
                {
                    // Stops before any private or simulation item is registered. Whatever
                    // RegisterFDTItems already set up is left in place.
                    return sresult;
                }

                //Registering of Private create for comm not supported view changes done
                if (objSvItems.Register(DataTypeId.doSVTbool, "&&private&&CurrentSource", false, DTGSVItemType.dtCyclic) == null)
                {
                    // A failure here is only logged; registration carries on with the next item.
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Current Source");
                }

                if (objSvItems.Register(DataTypeId.doSVTbool, "&&private&&Connect", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register private applet item connect");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.dtCyclic) == null)
                {
                    // Unlike the private items above, a failure on either PreparetoRelease item
                    // aborts the whole method with vrFailure. Items registered before it stay
                    // registered.
                    return sresult;
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "&&private&&PreparetoRelease", false, DTGSVItemType.dtCyclic) == null)
                {
                    return sresult;
                }

                // The simulate values are registered as float for AI1 to AI4 and AO, and as bool
                // for DI1 and DI2 further down.
                if (objSvItems.Register(DataTypeId.doSVTfloat, "AI1__SIMULATE__Simulate_Value", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI1__SIMULATE__Simulate_Value");
                }
                if (objSvItems.Register(DataTypeId.doSVTfloat, "AI2__SIMULATE__Simulate_Value", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI2__SIMULATE__Simulate_Value");
                }
                if (objSvItems.Register(DataTypeId.doSVTfloat, "AI3__SIMULATE__Simulate_Value", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI3__SIMULATE__Simulate_Value");
                }
                if (objSvItems.Register(DataTypeId.doSVTfloat, "AI4__SIMULATE__Simulate_Value", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI4__SIMULATE__Simulate_Value");
                }
                if (objSvItems.Register(DataTypeId.doSVTfloat, "AO__SIMULATE__Simulate_Value", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAO__SIMULATE__Simulate_Value");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "DI1__SIMULATE__Simulate_Value", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectDI1__SIMULATE__Simulate_Value");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "DI2__SIMULATE__Simulate_Value", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectDI2__SIMULATE__Simulate_Value");
                }

                // All seven simulate status items are bool, in the same AI1 to AI4, AO, DI1, DI2
                // set as the values.
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI1__SIMULATE__Simulate_Status", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI1__SIMULATE__Simulate_Status");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI2__SIMULATE__Simulate_Status", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI2__SIMULATE__Simulate_Status");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI3__SIMULATE__Simulate_Status", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI3__SIMULATE__Simulate_Status");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI4__SIMULATE__Simulate_Status", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI4__SIMULATE__Simulate_Status");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AO__SIMULATE__Simulate_Status", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAO__SIMULATE__Simulate_Status");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "DI1__SIMULATE__Simulate_Status", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectDI1__SIMULATE__Simulate_Status");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "DI2__SIMULATE__Simulate_Status", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectDI2__SIMULATE__Simulate_Status");
                }
                // This item is passed true as the third argument, as are AO__TARGET_MODE,
                // AO__OUT__status, AO__OUT__value and the unit items further down. Every other
                // item here is passed false.
                if (objSvItems.Register(DataTypeId.doSVTwstring, "PB__FEATURE__Enabled", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectPB__FEATURE__Enabled");
                }


                // The enabled flags use the FdtGeneralResult type rather than bool, unlike the
                // status items.
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "AI1__SIMULATE__Simulate_Enabled", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI1__SIMULATE__Simulate_Enabled");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "AI2__SIMULATE__Simulate_Enabled", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI2__SIMULATE__Simulate_Enabled");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "AI3__SIMULATE__Simulate_Enabled", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI3__SIMULATE__Simulate_Enabled");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "AI4__SIMULATE__Simulate_Enabled", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI4__SIMULATE__Simulate_Enabled");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "DI1__SIMULATE__Simulate_Enabled", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectDI1__SIMULATE__Simulate_Enabled");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "DI2__SIMULATE__Simulate_Enabled", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectDI2__SIMULATE__Simulate_Enabled");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "AO__SIMULATE__Simulate_Enabled", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAO__SIMULATE__Simulate_Enabled");
                }
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "SIMLN_ON_OFF", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectSIMLN_ON_OFF");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AO__TARGET_MODE", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAO__TARGET_MODE");
                }

                // The _Temp status items exist only for AI1 to AI4; there is none for AO, DI1 or
                // DI2.
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI1__SIMULATE__Simulate_Status_Temp", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI1__SIMULATE__Simulate_Status_Temp");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI2__SIMULATE__Simulate_Status_Temp", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI2__SIMULATE__Simulate_Status_Temp");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI3__SIMULATE__Simulate_Status_Temp", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI3__SIMULATE__Simulate_Status_Temp");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI4__SIMULATE__Simulate_Status_Temp", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAI4__SIMULATE__Simulate_Status_Temp");
                }

                // Like the other registrations after the PreparetoRelease items, a failure here is
                // only logged.
                if (objSvItems.Register(DataTypeId.doSVTFdtGeneralResult, "STATUS_SUPPORTED", false, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectSTATUS_SUPPORTED");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AO__OUT__status", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAO__OUT__status");
                }
                if (objSvItems.Register(DataTypeId.doSVTfloat, "AO__OUT__value", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD ObjectAO__OUT__value");
                }




                #region AppletItems
                // Each registration writes the returned handle into the field passed by ref. The
                // unregister calls further down use those handles. A bad return code only raises a
                // fatal-severity message and does not stop the method.
                this.rc = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId",
                                                                        false, lViewHandle,
                                                                        ref this.intFDTInvokeIdHdl, 0, 0);

                if (this.rc != GeneralCodes.giRcOk)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.slFatalErr,
                                              "Registering AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");

                }

                this.rc = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname",
                                                                        false, lViewHandle,
                                                                        ref this.intFDTActiveXViewNameHdl, 0, 0);
                if (this.rc != GeneralCodes.giRcOk)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.slFatalErr,
                                              "Registering AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                }

                this.rc = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation",
                                                                        false, lViewHandle,
                                                                        ref this.intFDTOperationHdl, 0, 0);
                if (this.rc != GeneralCodes.giRcOk)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.slFatalErr,
                                              "Registering AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                }

                // Unregisters the three items just registered, using the handles stored above.
                // They therefore stay registered only for the length of this call.
                this.rc = (GeneralCodes)objAppManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTInvokeIdHdl, false);
                if (this.rc != GeneralCodes.giRcOk)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.slFatalErr,
                                              "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
                }

                this.rc = (GeneralCodes)objAppManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTActiveXViewNameHdl, false);
                if (this.rc != GeneralCodes.giRcOk)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.slFatalErr,
                                                           "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }
                this.rc = (GeneralCodes)objAppManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTOperationHdl, false);
                if (this.rc != GeneralCodes.giRcOk)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.slFatalErr,
                                                           "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }
                #endregion


                // The AI1 to AI4 unit text and units index items are logged under COMPONENT_NAME,
                // while the items above use strComponentName.
                if (objSvItems.Register(DataTypeId.doSVTwstring, "AI1__OUT_UNIT_TEXT", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI1__OUT_UNIT_TEXT");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI1__OUT_SCALE__Units_Index", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI1_OUT_SCALE_Units_Index");
                }


                if (objSvItems.Register(DataTypeId.doSVTwstring, "AI2__OUT_UNIT_TEXT", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI2_OUT_UNIT_TEXT");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI2__OUT_SCALE__Units_Index", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI2_OUT_SCALE_Units_Index");
                }

                if (objSvItems.Register(DataTypeId.doSVTwstring, "AI3__OUT_UNIT_TEXT", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI3_OUT_UNIT_TEXT");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI3__OUT_SCALE__Units_Index", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI3_OUT_SCALE_Units_Index");
                }

                if (objSvItems.Register(DataTypeId.doSVTwstring, "AI4__OUT_UNIT_TEXT", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4_OUT_UNIT_TEXT");
                }
                if (objSvItems.Register(DataTypeId.doSVTbool, "AI4__OUT_SCALE__Units_Index", true, DTGSVItemType.dtCyclic) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4_OUT_SCALE_Units_Index");
                }

                // Pairing BeginInvoke with EndInvoke blocks the calling thread until the delegate
                // has run on the UI thread. The three steps below therefore finish in order before
                // this method returns.
                if (this.InvokeRequired)
                {
                    MethodInvoker m = delegate
                    {
                        this.RegisterEvent();
                    };
                    IAsyncResult q = this.BeginInvoke(m);
                    this.EndInvoke(q);
                }
                else
                {
                    RegisterEvent();
                }

                // Runs after RegisterEvent has completed, because of the blocking EndInvoke above.
                if (this.InvokeRequired)
                {
                    MethodInvoker m = delegate
                    {
                        this.CheckAccess();
                    };
                    IAsyncResult q = this.BeginInvoke(m);
                    this.EndInvoke(q);
                }
                else
                {
                    CheckAccess();
                }


                // Runs last of the three UI-thread steps, after events are hooked and access is
                // checked.
                if (this.InvokeRequired)
                {
                    MethodInvoker m = delegate
                    {
                        this.UnRegisterCycleValues();
                    };
                    IAsyncResult q = this.BeginInvoke(m);
                    this.EndInvoke(q);
                }
                else
                {
                    UnRegisterCycleValues();
                }

                // Returned even when individual item registrations above failed and were only
                // logged.
                return ViewResult.vrSuccess;
            }
            catch (NullReferenceException nwe)
            {
                this.CloseOnError(nwe);
                return ViewResult.vrFailure;
            }
        }

        #region View Methods


        /// <summary>
        /// Show.
        /// </summary>
        ViewResult IView.Show()
        {
            // Nothing needs doing on show, so it always reports success.
            return ViewResult.vrSuccess;
        }

        /// <summary>
        /// GetTextFromResource.
        /// </summary>
        /// <param name="ResourceId">System.String.</param>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // With no always-view, the resource id itself comes back as the text, so callers still
            // get a non-null string.
            if (this.objAlwaysView == null)
            {
                return ResourceId;
            }
            return ((IResource)this.objAlwaysView).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Setter only. Passing true clears the header menu and hides the status bar, separator,
        /// help and print buttons. Passing false changes nothing, so a false value cannot restore
        /// what true hid.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                if (value)
                {
                    this.dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    this.dtgHeaderBar1.EnableIdentificationButton = false;
                    this.dtgStatusBar1.Visible = false;
                    this.dtgHeaderBar1.ShowOnlyToolBar = true;
                    this.dtgHeaderBar1.CheckNavigationButton = true;
                    this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    this.dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;

                }

            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName,
            string ChangedFrom, string ChangedTo)
        {
            // Forwards to the FDT manager callback set in Init; before Init this field is null.
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName,
                ChangedFrom, ChangedTo);
        }

        /// <summary>
        /// Parameter state updates are accepted and ignored.
        /// </summary>
        void IResource.UpdateParameterDataState(String ObjectName,
            DataState ParameterState)
        {
        }

        /// <summary>
        /// Calls the GetImageObjectFromResource function.
        /// </summary>
        /// <param name="ResourceId">String (Id for specific image).</param>
        /// <returns>Image Object.</returns>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            // Returns null when there is no always-view to load from; callers must handle a null
            // image.
            if (this.objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)this.objAlwaysView).GetImageFromResource(ResourceId);
        }

        /// <summary>
        /// Calls the GetIconFromResource function.
        /// </summary>
        /// <param name="ResourceId">String (Id for specific image).</param>
        /// <returns>Icon Object.</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Same fallback as the image lookup: null when no always-view is set.
            if (this.objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)this.objAlwaysView).GetIconFromResource(ResourceId);
        }

        /// <summary>
        /// Easy setup launch needs no action from this control.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
            // intentionally kept
        }

        /// <summary>
        /// The ref arguments are left exactly as the caller passed them.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            // intentionally kept
        }
        #endregion

        #region "activeX methods"

        /// <summary>
        /// Start-up entry point from the DTM. It returns false for a null dtm, a failed view
        /// registration or a failed form start, and closes through CloseOnError on a
        /// NullReferenceException. It returns true once the READ_SIMULATE sequence has been forced.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            try
            {
                if (dtm == null)
                {
                    // Returns before any field is touched, so a null dtm leaves the control
                    // unchanged.
                    return false;
                }

                // The as cast gives null when dtm does not implement IFDTManagerCallback. The next
                // call then throws NullReferenceException, which the catch turns into CloseOnError
                // and false.
                this.objFDTManagerRef = dtm as IFDTManagerCallback;

                bool theSuccess = false;
                IDTMStartAlwaysCallback objIDTMStartAlways = this.objFDTManagerRef.FetchStartAlwaysView();
                // This is a direct cast, so a result that is not an IAlwaysView throws
                // InvalidCastException, which the catch below does not handle.
                this.objAlwaysView = (IAlwaysView)objIDTMStartAlways;
                this.objIView = this;
                // objIView is passed by ref, so the registration call may replace the reference
                // held in the field.
                theSuccess = objFDTManagerRef.InvokeSVAppletRegisterView(ref this.objIView, invokeId, functionCall);

                if (!theSuccess)
                {
                    DebugTrace.LogError("BRALAVIK - Simulation", "Returning since not registered.");
                    return false;
                }

                // Overwrites objAppManager with the manager fetched from the FDT callback.
                this.objAppManager = this.objFDTManagerRef.FetchAppletItemmanager();

                // Starts the form by its type name, passing the view reference that registration
                // may have updated.
                GeneralCodes rc = objAppManager.fncStartFormbyRef(ref objIView, "BRALAVIK.Simulation");

                if (rc != GeneralCodes.giRcOk)
                {
                    return false;
                }

                this.strInvokeID = invokeId;
                // Publishes the always-view and SV item set through DTMHelper's static fields.
                // objSvItems is whatever SetAppletItemManagRef has stored by this point.
                DTMHelper.objAlwaysView = this.objAlwaysView;
                DTMHelper.objSvItems = this.objSvItems;

                // Here BeginInvoke is not followed by EndInvoke, so Init does not wait. The three
                // UI steps are queued and run in queue order, possibly after the sequence below
                // has already been forced.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        MakeTree();
                    });
                }
                else
                {
                    MakeTree();
                }

                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        GUIStructuring();
                    });
                }
                else
                {
                    GUIStructuring();
                }

                if (this.InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        RestructureCyclicControls();
                    });
                }
                else
                {
                    RestructureCyclicControls();
                }
                // The handler is attached before Force so that the state changes Force triggers
                // reach sequence_SequenceStateChanged.
                this.sequence = this.objSequenceManager.RegisterSequence("READ_SIMULATE", (short)0);
                this.sequence.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(sequence_SequenceStateChanged);
                this.sequence.Force();
                return true;
            }
            catch (NullReferenceException nwe)
            {
                this.CloseOnError(nwe);
                return false;
            }
        }

        /// <summary>
        /// Handles READ_SIMULATE state changes. DoProcess only sets blnReadActive. A following
        /// DoDefault does the UI refresh once and clears the flag, so a DoDefault with no DoProcess
        /// before it is ignored. For example, DoProcess sets the flag and sends DoContinue, and the
        /// next DoDefault clears it and refreshes, with no DoContinue.
        /// </summary>
        private void sequence_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                switch (e.SeqState)
                {
                    case Sequence.DoProcess:
                        blnReadActive = true;
                        break;

                    case Sequence.DoDefault:
                        // Skips the refresh when no DoProcess came first, which also stops a
                        // repeated DoDefault from refreshing twice.
                        if (!blnReadActive)
                            return;
                        blnReadActive = false;

                        // Each UI step uses BeginInvoke plus EndInvoke, so it completes on the UI
                        // thread before the next step starts.
                        if (this.InvokeRequired)
                        {
                            MethodInvoker m = delegate
                            {
                                SetSupportedStatus();
                            };
                            IAsyncResult q = this.BeginInvoke(m);
                            this.EndInvoke(q);
                        }
                        else
                        {
                            SetSupportedStatus();
                        }

                        if (this.InvokeRequired)
                        {
                            MethodInvoker m = delegate
                            {
                                this.DisableValueAndStatusCntrls();
                            };
                            IAsyncResult q = this.BeginInvoke(m);
                            this.EndInvoke(q);
                        }
                        else
                        {
                            this.DisableValueAndStatusCntrls();
                        }

                        if (this.InvokeRequired)
                        {
                            MethodInvoker m = delegate
                            {
                                DisableCheckBoxes();
                            };
                            IAsyncResult q = this.BeginInvoke(m);
                            this.EndInvoke(q);
                        }
                        else
                        {
                            DisableCheckBoxes();
                        }
                        // Only when simulation is found to be on does it adjust the sequence,
                        // block this thread for 500 ms and then mark the controls as simulating.
                        if (CheckIfSimulationOn())
                        {
                            this.sequence.Adjust();
                            Thread.Sleep(500);
                            if (this.InvokeRequired)
                            {
                                MethodInvoker m = delegate
                                {
                                    SetSimulation();
                                };
                                IAsyncResult q = this.BeginInvoke(m);
                                this.EndInvoke(q);
                            }
                            else
                            {
                                SetSimulation();
                            }
                        }
                        
                        break;
                }
                // Every state except DoDefault is told to continue, so the sequence advances past
                // DoProcess and any other state.
                if (e.SeqState != Sequence.DoDefault)
                    this.sequence.DOAction(Sequence.DoContinue);

            }
            catch (Exception)
            {
                // Exceptions are swallowed, but the same continue rule still applies, so a failure
                // while handling cannot stop the sequence from advancing.
                if (e.SeqState != Sequence.DoDefault)
                    this.sequence.DOAction(Sequence.DoContinue);
            }
        }
        /// <summary>
        /// Reflects a simulation already running on the device in the UI and commits it through the
        /// item handler.
        /// </summary>
        private void SetSimulation()
        {
            // The flag is set before Checked changes, so any handler that reads it during the
            // change sees it set.
            this.blnNoWarningMsg = true;
            this.chkSimulationMode.Checked = true;
            EnableCheckBoxes();
            CheckIfAllChecked();
            this.dtgCtrlItemHandler1.CommitDataChanges();
        }

        /// <summary>
        /// Always calls Cleanup and returns true. If simulation is checked and CheckIfSimulationOn
        /// reports it on, the user is informed, the controls are reset, and a write sequence is
        /// queued. If simulation is checked but not on, only the local controls are reset and
        /// committed. If it is unchecked, nothing is reset.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (this.chkSimulationMode.Checked && CheckIfSimulationOn())
            {
                DialogResult result = this.objDlg.DTGMessageBox(this.objAlwaysView.LoadResString("DTM_ACT_TRM_SIMULATION"),
                          MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification,
                          this.objAlwaysView.LoadResString("SIMULATION"), "", 0);
                // The box offers only OK, but the reset runs only when OK comes back, so any other
                // result leaves the device state untouched.
                if (result == DialogResult.OK)
                {
                    this.DisableCheckBoxes();
                    this.UncheckCheckBoxes();
                    this.GetBackDefaultValues();
                    // The flag is set before Checked is cleared, so any handler that reads it
                    // during the change sees it set.
                    this.blnSimulationCheckedChanged = true;
                    this.chkSimulationMode.Checked = false;
                    this.dtgCtrlItemHandler1.CommitDataChanges();
                    // blnExpStatus picks which write sequence is queued: WRITE_SIMULATE when true,
                    // WRITE_SIMULATE_COND_STATUS otherwise.
                    if (this.blnExpStatus)
                    {
                        this.objAlwaysView.StartSequenceInQueue("WRITE_SIMULATE");
                    }
                    else
                    {
                        this.objAlwaysView.StartSequenceInQueue("WRITE_SIMULATE_COND_STATUS");
                    }
                }
            }
            else if (this.chkSimulationMode.Checked && !CheckIfSimulationOn())
            {
                DisableCheckBoxes();
                this.UncheckCheckBoxes();
                this.GetBackDefaultValues();
                this.blnSimulationCheckedChanged = true;
                this.chkSimulationMode.Checked = false;
                this.dtgCtrlItemHandler1.CommitDataChanges();
            }
            Cleanup();
            return true;
        } 
        #endregion

        #region "IContextHelp members
        int IContextHelp.ContextHelpID
        {
            // A fixed context help id, 1079, parsed from a string on each read.
            get { return Convert.ToInt32("1079"); }
        }
        #endregion

        #region "CultureChange - AlwaysView handler"
        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs ca)
        {
            // Rebuilds the culture from the new country code before redrawing, so UpdateDisplay
            // works in the new culture.
            this.objCurrentCulture = new CultureInfo(ca.CountryCode());
            UpdateDisplay();
        }
        #endregion
   
        #region "UserLevelUpdate-AlwaysView Event handler"
        private void objAlwaysView_UserLevelUpdate(object sender, CustomEventArgs e)
        {
            // A user level change re-runs the same access check that SetAppletItemManagRef runs at
            // registration.
            CheckAccess();
        }
        #endregion
    }
}
