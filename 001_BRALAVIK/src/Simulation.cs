/*
 * A WinForms user control for simulating device values that registers itself as a COM ActiveX
 * control and receives applet item change notifications through IView.NotifyChanged. The
 * constructor wires the header bar menu handlers, hides the file, database and user setting
 * entries, and disables the device transfer buttons. NotifyChanged looks up the changed item in
 * objSvItems and routes it by name. The connect flag enables the control and refreshes the
 * display, release requests close the ActiveX under strInvokeID, and feature and analog output
 * simulation values are cached in fields. Data sequence items are forwarded to objSequenceManager,
 * and numeric conversions use objCurrentCulture.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Jigfdt.Fdt100;
using DRAVEVIO.DTM500.Library;
using Microsoft.Win32;

namespace BRALAVIK
{
    public sealed partial class Simulation : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        #region Fields

        /// <summary>
        /// Used as the source name in the two error logs of NotifyChanged that report an item
        /// lookup failure, while the exception log uses strComponentName.
        /// </summary>
        private const string COMPONENT_NAME = "DRAVEVIO TTX300-PA - Simulation";
        private DTGSVItems objSvItems;
        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private IDlg objDlg;
        private IDlgHelp objHelp;
        private IView objIView;
        private IAppletItemManager objAppManager;
        private CultureInfo objCurrentCulture;
        /// <summary>
        /// Passed to objSvItems.CloseActivex when a release request arrives, so it must identify
        /// this control's instance by then.
        /// </summary>
        private string strInvokeID;
        private bool blnDisposed;
        /// <summary>
        /// Set from the private Connect item and read by the UI-thread delegate, so the delegate
        /// always applies the latest value, even if it runs after a later notification.
        /// </summary>
        private bool blnConnected;
        private bool blnSimulationCheckedChanged;
        private bool blnOkCancelClick;
        private IRegUnregister objRegUnReg;
        /// <summary>
        /// Holds the last Simulate_Status read for the analog output block; it is only written in
        /// NotifyChanged.
        /// </summary>
        private double dblAOStatus;
        private double dblAOValue;
        private DTGSequenceManager objSequenceManager;
        private GeneralCodes rc;
        private DTGSequence sequence;
        private bool blnReadActive;
        private bool blnNoWarningMsg;
        private bool blnDiagResult;
        private System.ComponentModel.IContainer components;
        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DTGHeaderBar dtgHeaderBar1;
        private DTGStatusBar dtgStatusBar1;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Panel pnlMain;
        private Panel panel2;
        private DTGButtonControl dtgButtonControl1;
        private Label lblWindowTextName;
        private CheckBox chkSimulationMode;
        private GroupBox gbDataSimulation;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private DTGLabelTextUnit dtgLTUAI1Value;
        private DTGLabelTextUnit dtgLTUAI2Sensor1;
        private DTGLabelTextUnit dtgLTUAI4DevTemp;
        private DTGLabelTextUnit dtgLTUAI3Sensor2;
        private DTGLabelTextUnit dtgLTUAOSensor1;
        private DTGCheckBox chkSimlnAI1;
        private DTGCheckBox chkSimlnAI4;
        private DTGCheckBox chkSimlnAI3;
        private DTGCheckBox chkSimlnAI2;
        private DTGCheckBox chkSimlnDI2;
        private DTGCheckBox chkSimlnDI;
        private DTGCheckBox chkSimlnAO;
        private DTGLabelTextUnit dtgLTUDigitalInput1;
        private DTGLabelTextUnit dtgLTUDigitalInput2;
        private DTGLblCmbUnit dtgLCUAI1Status;
        private DTGLblCmbUnit dtgLCUAI2Status;
        private DTGLblCmbUnit dtgLCUAI3Status;
        private DTGLblCmbUnit dtgLCUAI4Status;
        private DTGLblCmbUnit dtgLCUAO;
        private DTGLblCmbUnit dtgLCUDI1;
        private DTGLblCmbUnit dtgLCUDI2;
        private DTGCheckBox ChkAllSimlnValues;
        private DTGLabelTextUnit dtgDI2_value;
        private DTGLabelTextUnit dtgDI1_value;
        private DTGLabelTextUnit dtgAO_value;
        private DTGLabelTextUnit dtgAI4_value;
        private DTGLabelTextUnit dtgAI3_value;
        private DTGLabelTextUnit dtgAI2_value;
        private DTGLabelTextUnit dtgAI1_value;
        private string strComponentName = "Simulation";
        /// <summary>
        /// These handles start at -1 until they are assigned.
        /// </summary>
        private int intFDTInvokeIdHdl = -1;
        private int intFDTOperationHdl = -1;
        private int intFDTActiveXViewNameHdl = -1;
        /// <summary>
        /// Replaced wholesale by the array read for PB__FEATURE__Enabled, so its initial length of
        /// 4 holds only until that first notification.
        /// </summary>
        private int[] intarrFeatureEnab = new int[4];
        private bool blnExpStatus = true;
        private GeneralCodes errCode = GeneralCodes.E_FAIL;
        private int[] intarrOutUnitText = new int[16];
        private System.Text.StringBuilder sbUnit = new System.Text.StringBuilder();
        private string strUnit = string.Empty;

        #endregion

        #region Constructor

        public Simulation()
        {
            InitializeComponent();

            // The same handler serves the help menu entry and the HelpRequested event, so F1 and
            // the menu behave alike.
            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler( IdentficationToolStripMenuItem_Click );
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler( NavigationToolStripMenuItem_Click );
            // Navigation and identification start checked to match their initial visible state.
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new EventHandler( ToolBarToolStripMenuItem_Click );
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new EventHandler( dtgHeaderBar1_HelpButtonClick );
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler( CloseToolStripMenuItem_Click );

            // File import/export, database and user setting commands are hidden, and the device
            // and database buttons below are disabled, so this view offers only navigation, help,
            // about and close.
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;

            dtgHeaderBar1.EnableToDeviceButton = false;
            dtgHeaderBar1.EnableFromDeviceButton = false;
            dtgHeaderBar1.EnableButtonDataBase = false;
            dtgHeaderBar1.EnableButtonDevice = false;

            // Collapsing Panel1 leaves only the second panel of the split container on screen.
            splitContainer1.Panel1Collapsed = true;

            objHelp = new DlgHelp();
            this.HelpRequested += new HelpEventHandler( dtgHeaderBar1_HelpButtonClick );
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler( AboutToolStripMenuItem_Click );
        }

        #endregion

        #region COM Registration

        [System.Runtime.InteropServices.ComVisible( false )]
        [System.Runtime.InteropServices.ComRegisterFunction]
        private static void RegisterFunction( Type type )
        {
            try
            {
                // The key is opened writable under the type's GUID in braces format, and the
                // subkeys below are added to it.
                RegistryKey objKey = Registry.ClassesRoot.OpenSubKey( "CLSID\\" + type.GUID.ToString( "B" ), true );
                objKey.CreateSubKey( "Control" );
                objKey.CreateSubKey( "Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}" );
                // An empty name sets the default value of the subkey.
                objKey.CreateSubKey( "MiscStatus" ).SetValue( "", "131457" );
                objKey.CreateSubKey( "TypeLib" ).SetValue( "", System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly( type.Assembly ).ToString( "B" ) );

                CultureInfo objInvariant = CultureInfo.InvariantCulture;
                Version objVersion = type.Assembly.GetName().Version;
                objKey.CreateSubKey( "Version" ).SetValue( "", objVersion.Major.ToString( objInvariant ) + "." + objVersion.Minor.ToString( objInvariant ) );
                objKey.Close();
            }
            catch( System.Security.SecurityException )
            {
            }
        }

        [System.Runtime.InteropServices.ComVisible( false )]
        [System.Runtime.InteropServices.ComUnregisterFunction]
        private static void Unregisterfunction( Type type )
        {
            try
            {
                // Deletes the whole CLSID subtree written by RegisterFunction, including Control,
                // TypeLib and Version.
                Registry.ClassesRoot.DeleteSubKeyTree( "CLSID\\" + type.GUID.ToString( "B" ) );
            }
            catch( System.Security.SecurityException )
            {
            }
            catch( ArgumentException )
            {
            }
        }

        #endregion

        #region Public Interface

        ViewResult IView.Destroy()
        {
            // objSvItems is disposed but not set to null, so a later NotifyChanged would still
            // pass the null check and use the disposed instance.
            if( objSvItems != null )
            {
                this.objSvItems.Dispose();
            }

            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            // Hiding needs no cleanup here and always reports success.
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged( int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong )
        {
            ViewResult FinalResult;

            try
            {
                // When bit value 16 is set in lStateInfo, the notification is acknowledged without
                // looking at the item, even if objSvItems is null.
                if( (lStateInfo & 16) > 0 )
                {
                    FinalResult = ViewResult.OK;
                }
                else if( objSvItems == null )
                {
                    DebugTrace.LogError( COMPONENT_NAME, "Failed to retrieve any items using " + "DTGSVItems " );
                    FinalResult = ViewResult.DTMCreationFailed;
                }
                else
                {
                    // The handle is resolved to a named item, and the item's name selects the case
                    // below.
                    DTGSVItem objItem = objSvItems.GetItemByHandle( lAppletItemHandle );

                    if( objItem == null || objItem.ItemName == null )
                    {
                        DebugTrace.LogError( COMPONENT_NAME, "Failed to retrieve any items using " + "DTGSVItem " );
                        FinalResult = ViewResult.DTMCreationFailed;
                    }
                    else
                    {
                        // The current value is read once here and used by the Connect, release and
                        // sequence cases; the feature and analog output cases read their items
                        // again by name.
                        object strValue = objSvItems.GetItemCurrentValue( objItem );

                        switch( objItem.ItemName )
                        {
                            #region Applet private parameters
                            case "&&private&&Connect":
                                {
                                    // Connect goes through a double before the boolean, so any
                                    // nonzero number connects: "1" becomes 1.0 and then true,
                                    // while "0" becomes false.
                                    strValue = ( Convert.ToDouble( strValue, objCurrentCulture.NumberFormat ) );

                                    // The control is enabled or disabled on the UI thread to match
                                    // the connection, just before the display refresh runs.
                                    blnConnected = Convert.ToBoolean( strValue, objCurrentCulture.NumberFormat );

                                    // Notifications may arrive off the UI thread, and BeginInvoke
                                    // posts the update without waiting, so NotifyChanged can
                                    // return before Enabled and the display change.
                                    if( InvokeRequired )
                                    {
                                        MethodInvoker objMethodInvoker = delegate
                                        {
                                            this.Enabled = blnConnected;
                                            UpdateDisplay();
                                        };
                                        this.BeginInvoke( objMethodInvoker );
                                    }
                                    else
                                    {
                                        this.Enabled = blnConnected;
                                        UpdateDisplay();
                                    }

                                    break;
                                }
                            // Both release notifications are handled alike; a true value closes
                            // the ActiveX for this invoke ID, and false does nothing.
                            case "&&private&&PreparetoReleaseComm":
                            case "&&private&&PreparetoRelease":
                                {
                                    // Unlike Connect, the raw value is converted straight to a
                                    // boolean, so a value that does not convert throws and ends in
                                    // the catch below.
                                    bool blnTest = ( Convert.ToBoolean( strValue, objCurrentCulture.NumberFormat ) );
                                    if( blnTest == true )
                                    {
                                        objSvItems.CloseActivex( strInvokeID );
                                    }

                                    break;
                                }
                            #endregion
                            #region Feature enabled/not enabled
                            case "PB__FEATURE__Enabled":
                                {
                                    // The whole array is fetched with the extra flag set to true
                                    // and cast to int[]; any other type throws
                                    // InvalidCastException, which the catch below logs.
                                    intarrFeatureEnab = ( int[] )objSvItems.GetItemCurrentValue( "PB__FEATURE__Enabled", true );

                                    break;
                                }
                            #endregion

                            #region Application parameters
                            case "AO__SIMULATE__Simulate_Status":
                                {
                                    // The value is fetched by item name and converted with the
                                    // current culture's number format, so the decimal separator
                                    // follows objCurrentCulture.
                                    dblAOStatus = Convert.ToDouble( objSvItems.GetItemCurrentValue( "AO__SIMULATE__Simulate_Status" ), objCurrentCulture.NumberFormat );
                                    break;
                                }
                            case "AO__SIMULATE__Simulate_Value":
                                {
                                    dblAOValue = Convert.ToDouble( objSvItems.GetItemCurrentValue( "AO__SIMULATE__Simulate_Value" ), objCurrentCulture.NumberFormat );
                                    break;
                                }
                            #endregion

                            #region Default
                            default:
                                {
                                    #region if notified by sequence manager
                                    // Only data sequence items are forwarded; items of any other
                                    // type that reach the default case are accepted without
                                    // action.
                                    if( DTGSVItemType.DTGeDS == objItem.ItemType )
                                    {
                                        // The item name also serves as the sequence identifier,
                                        // and an unknown identifier returns null, so the
                                        // notification is dropped.
                                        DTGSequence objSequence = objSequenceManager.GetSequenceByIdentifier( objItem.ItemName );
                                        if( objSequence != null )
                                        {
                                            // The sequence receives the value, state info and
                                            // shadow flag unchanged.
                                            objSequence.RaiseEvent( objItem.ItemName, strValue, lStateInfo, bShadowValue );
                                        }
                                    }
                                    #endregion
                                    break;
                                }
                            #endregion
                        }

                        FinalResult = ViewResult.OK;
                    }
                }

            }
            catch( Exception er )
            {
                // Any exception is logged with its stack trace and still reported as OK, so the
                // host sees DTMCreationFailed only for a missing objSvItems or an unresolved item.
                DebugTrace.LogError( strComponentName, "Exception:" + er.Message + er.StackTrace );

                FinalResult = ViewResult.OK;
            }

            return FinalResult;
        }
        #endregion
    }

}
