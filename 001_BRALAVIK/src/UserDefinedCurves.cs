/*
 * Edits two user defined fixpoint curves. Each curve is a table of 32 X/Y pairs shown in its own
 * two-column grid, and the control also hosts a separate panel of CVD coefficient editors. The
 * host first calls SetAppletItemManagRef, which registers the curve, unit and private items and
 * lays out both grids. NotifyChanged then feeds item values, units, connection state and the
 * country code back into the grids and buttons. Edits flow the other way: the key filter limits
 * typing, CellEndEdit parses the text, and OnCellChanged writes the cell into its item. Sort,
 * validate, paste and save also push cells through OnCellChanged. Index 0 and 1 of arrGrdView hold
 * curves 1 and 2, and each handler finds its curve from the last digit of the sender's control
 * name.
 */
using System;
using DRAVEVIO.DTM500.Library;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace BRALAVIK
{
    /// <summary>
    /// Control to edit the user defined fixpoint curves.
    /// Class Implements IView.
    /// </summary>
    public sealed  class  UserDefinedCurves : UserControl, IView
    {
        #region Variables
        /// <summary>
        /// Component name for Error Messages.
        /// </summary>
        const string COMPONENT_NAME = "VendorDTMTTX300 PA Parameterize-User defined curves";
        /// <summary>
        /// Validation Ok.
        /// </summary>
        const int VALIDATE_OK = 0;
        /// <summary>
        /// Validation Not Monotone.
        /// </summary>
        const int VALIDATE_NOT_MONOTONE = 1;
        /// <summary>
        /// Validation Double Definition.
        /// </summary>
        const int VALIDATE_DOUBLE_DEFINITION = 2;

        #region Global Objects
        /// <summary>
        /// Intilaisation of DTM SVItems.
        /// </summary>
        private DTGSVItems objDtgItems;
        /// <summary>
        /// Intilaisation of UserDlg.
        /// </summary>
        internal IDlg objUserDlg;
        /// <summary>
        /// Intilaisation of AlwaysView.
        /// </summary>
        private IAlwaysView objAlwView;
        #endregion

        /// <summary>
        /// Object to store the temperory DataGridview object.
        /// </summary>
        DataGridView DgvTempGridView;
        /// <summary>
        /// Enumeration string of the unit codes.
        /// </summary>
        private string enmStr;
        /// <summary>
        /// Culture of the current user.
        /// </summary>
        private CultureInfo objCurrentCultureInfo;
        /// <summary>
        /// Grid view that raised the last event.
        /// </summary>
        private DataGridView DgvGridview;
        /// <summary>
        /// Index of the current curve grid.
        /// </summary>
        private int intIndex;
        /// <summary>
        /// Temporary value while pasting.
        /// </summary>
        private double dbltemp;
        /// <summary>
        /// Parsed value of an edited cell.
        /// </summary>
        private double dblVal;
        /// <summary>
        /// Precision of the displayed values.
        /// </summary>
        private int intPrecison;
        /// <summary>
        /// Is the FDT access locked?
        /// </summary>
        private bool blnFDTlocked;
        /// <summary>
        /// First key typed into a cell (minus sign allowed).
        /// </summary>
        private bool blnFirstGridKey = true;
        /// <summary>
        /// First decimal point typed into a cell.
        /// </summary>
        private bool blnFirstGridKeyPt = true;
        /// <summary>
        /// Grid views of both curves.
        /// </summary>
        private DataGridView[] arrGrdView = new DataGridView[2];
        /// <summary>
        /// Default culture.
        /// </summary>
        private CultureInfo objDefaultCultureInfo = new CultureInfo(1033);
        /// <summary>
        /// Cell value before editing.
        /// </summary>
        private string strCellValue = "0";
        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="UserDefinedCurves"/> class.
        /// </summary>
        #region Constructor
        public UserDefinedCurves()
        {
            // Must run before the lines below, because the grid and button fields it creates are
            // null until then.
            InitializeComponent();

            // Index 0 is curve 1 and index 1 is curve 2. GetIndex (last name digit minus 1) and
            // OnCellChanged (curve number minus 1) both depend on this order.
            arrGrdView[0] = grdUserCurve1;
            arrGrdView[1] = grdUserCurve2;

            //Curve -2
            btnSortRows2.Click += new EventHandler(btnSortRows_Click); 
            // Both curves share one set of handlers, which tell the grids apart by the sender's
            // name. KeyDown and EditingControlShowing are wired separately in InitializeComponent.
            btnValidateTable2.Click += new EventHandler(btnValidateTable_Click);
            // Filters keys typed on the grid itself. Keys typed inside an open cell editor reach
            // the same filter through the EditingControlShowing handlers.
            grdUserCurve2.KeyPress += new KeyPressEventHandler(grdUserCurve_KeyPress);
            grdUserCurve2.CellEnter += new DataGridViewCellEventHandler(grdUserCurve_CellEnter);
            // Parses and stores the edited text. If the text is not a number, it falls back to the
            // value that CellBeginEdit saved.
            grdUserCurve2.CellEndEdit += new DataGridViewCellEventHandler(grdUserCurve_CellEndEdit);
            // Saves the cell text before editing starts, so CellEndEdit can restore it when the
            // new text does not parse.
            grdUserCurve2.CellBeginEdit += new DataGridViewCellCancelEventHandler(grdUserCurve_CellBeginEdit);
            //Curve - 1
            btnSortRows1.Click += new EventHandler(btnSortRows_Click);
            // Curve 1 gets the same wiring as curve 2 above.
            btnValidateTable1.Click += new EventHandler(btnValidateTable_Click);
            grdUserCurve1.KeyPress += new KeyPressEventHandler(grdUserCurve_KeyPress);
            grdUserCurve1.CellEnter += new DataGridViewCellEventHandler(grdUserCurve_CellEnter);
            grdUserCurve1.CellEndEdit += new DataGridViewCellEventHandler(grdUserCurve_CellEndEdit);
            grdUserCurve1.CellBeginEdit += new DataGridViewCellCancelEventHandler(grdUserCurve_CellBeginEdit);
        }
        #endregion

        #region IView Members
        /// <summary>
        /// Method to Destroy the view.
        /// </summary>
        /// <returns><see cref="ViewResult"/></returns>
        ViewResult IView.Destroy()
        {
            // Releases only the item collection created in SetAppletItemManagRef. Designer
            // components are released through Dispose.
            if (objDtgItems != null)
            {
                objDtgItems.Dispose();
            }
            return ViewResult.VIEW_SUCCESS;
        }

        /// <summary>
        /// To Hide the view.
        /// </summary>
        /// <returns><see cref="ViewResult"/></returns>
        ViewResult IView.Hide()
        {
            // Visibility is not changed here. ShowCurve1, ShowCurve2 and ShowCvdCoeff choose what
            // is displayed.
            return ViewResult.VIEW_SUCCESS;
        }

        /// <summary>
        /// Method to be called when value gets changed in SVD.
        /// </summary>
        /// <param name="lAppletItemHandle">AppletItemHandle.</param>
        /// <param name="bShadowValue">ShadowValue.</param>
        /// <param name="lStateInfo">StateInfo.</param>
        /// <param name="lUserlong">UserLong.</param>
        /// <returns><see cref="ViewResult"/></returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            DTGSVItem dtgCurrentItem;
            double dblUnit = 0;
            string strValue;

            // Any exception inside this block is logged and the method still returns VIEW_SUCCESS.
            // Only a missing collection or item yields VIEW_FAILURE.
            try
            {
                // objDtgItems exists only after SetAppletItemManagRef has run, so a notification
                // that arrives earlier is rejected here.
                if (objDtgItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
                    return ViewResult.VIEW_FAILURE;
                }
                dtgCurrentItem = objDtgItems.GetItemByHandle(lAppletItemHandle);
               
                if (dtgCurrentItem == null || dtgCurrentItem.ItemName == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItem ");
                    return ViewResult.VIEW_FAILURE;
                }

                // Unit, connection and country code items are handled by this switch. Curve point
                // items fall through to the name scan below.
                switch (dtgCurrentItem.ItemName)
                {
                    // The unit code is read as a double with the current culture, rounded by
                    // Convert.ToInt32 and looked up in the FPUnitCodes enumeration text. The
                    // resulting name becomes the column 0 caption of both grids.
                    case "TB1__FIXPOINT_IN_UNIT_1":
                        dblUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCultureInfo.NumberFormat);
                        enmStr = objDtgItems.FncEnumFromDdm2String("FPUnitCodes");
                        GridColInputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, Convert.ToInt32(dblUnit));
                        break;
                    case "TB1__FIXPOINT_OUT_UNIT_1":
                        dblUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCultureInfo.NumberFormat);
                        enmStr = objDtgItems.FncEnumFromDdm2String("FPOutUnitCodes");
                        GridColOutputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, Convert.ToInt32(dblUnit));
                        break;
                    // Curve 2 units write the same caption properties as curve 1. Whichever unit
                    // notification comes last sets the text for both grids until ShowCurve1 or
                    // ShowCurve2 recomputes it.
                    case "TB1__FIXPOINT_IN_UNIT_2":
                        dblUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCultureInfo.NumberFormat);
                        enmStr = objDtgItems.FncEnumFromDdm2String("FPUnitCodes");
                        GridColInputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, Convert.ToInt32(dblUnit));
                        break;
                    case "TB1__FIXPOINT_OUT_UNIT_2":
                        dblUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCultureInfo.NumberFormat);
                        enmStr = objDtgItems.FncEnumFromDdm2String("FPOutUnitCodes");
                        GridColOutputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, Convert.ToInt32(dblUnit));
                        break;
                    // Convert.ToBoolean on a double is true for any nonzero value. Any nonzero
                    // Connect value therefore enables both device buttons, and zero disables them.
                    case "&&private&&Connect":
                        dblUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCultureInfo.NumberFormat);
                        if (Convert.ToBoolean(dblUnit))
                        {
                            // Notifications may arrive off the control's thread. BeginInvoke
                            // queues the button change onto that thread and returns before it
                            // runs.
                            if (this.InvokeRequired)
                            {
                                MethodInvoker method = delegate {
                                    SetButtonsDisplay(true);
                                };
                                this.BeginInvoke(method);
                            }
                            else
                            {
                                SetButtonsDisplay(true);
                            }
                        }
                        else
                        {
                            if (this.InvokeRequired)
                            {
                                MethodInvoker method = delegate {
                                    SetButtonsDisplay(false);
                                };
                                this.BeginInvoke(method);
                            }
                            else
                            {
                                SetButtonsDisplay(false);
                            }
                        }
                        break;
                    // The code is parsed with the default culture, which does not depend on the
                    // user's culture. An unknown code makes the CultureInfo constructor throw; the
                    // catch below logs it and leaves the previous culture in place.
                    case "&&private&&CountryCode":
                        Int32 cCode = Convert.ToInt32(objDtgItems.GetItemCurrentValue("&&private&&CountryCode"), objDefaultCultureInfo);
                        // objCurrentCultureInfo has no initializer and is set only here. Unit
                        // captions, cell parsing, sorting and GetIndex all read it, so they rely
                        // on a CountryCode notification having arrived first.
                        objCurrentCultureInfo = new CultureInfo(cCode);
                        break;
                }

                // Scans every point name of both curves, 2 × 32 × 2 comparisons, for each
                // notification. The matching name gives the grid (iLoop − 1), the column (X = 0, Y
                // = 1) and the row (jLoop).
                for (int iLoop = 1; iLoop < 3; iLoop++)
                {
                    for (int jLoop = 0; jLoop < 32; jLoop++)
                    {
                        // The names have the form "TB1__FIXPOINT_1_X[0]" through
                        // "TB1__FIXPOINT_2_X[31]". They must match the names used in
                        // SetAppletItemManagRef and OnCellChanged.
                        if (dtgCurrentItem.ItemName.Equals("TB1__FIXPOINT_" + iLoop + "_X[" + jLoop + "]"))
                        {
                            strValue = System.Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_" + iLoop + "_X[" + jLoop + "]"), objCurrentCultureInfo);
                            // Precision is the number of digits after the first '.' or ',', with
                            // at least 2. For example, "12.345": 6 − 2 − 1 = 3 digits. "1.5" gives
                            // 1, which is raised to 2, and "7" gives 2.
                            if (strValue.IndexOf(".") > -1)
                            {
                                intPrecison = strValue.Length - strValue.IndexOf(".") - 1;
                                if (intPrecison < 2)
                                {
                                    intPrecison = 2;
                                }
                            }
                            else if (strValue.IndexOf(",") > -1)
                            {
                                intPrecison = strValue.Length - strValue.IndexOf(",") - 1;
                                if (intPrecison < 2)
                                {
                                    intPrecison = 2;
                                }
                            }
                            else
                            {
                                intPrecison = 2;
                            }
                            // Reformats the value for the current culture with the precision found
                            // above before it reaches the grid.
                            strValue = DTGHelper.ConvertToCultureSpecificNumericValue(objCurrentCultureInfo, strValue, intPrecison);
                            // Column 0 holds X. The write is marshalled by SetGridCell, so the
                            // cell may change after this method has returned.
                            SetGridCell(iLoop - 1, 0, jLoop, strValue);
                        }
                        else if (dtgCurrentItem.ItemName.Equals("TB1__FIXPOINT_" + iLoop + "_Y[" + jLoop + "]"))
                        {
                            // The Y branch repeats the X precision rule and writes to column 1 of
                            // the same row.
                            strValue = System.Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_" + iLoop + "_Y[" + jLoop + "]"), objCurrentCultureInfo);
                            if (strValue.IndexOf(".") > -1)
                            {
                                intPrecison = strValue.Length - strValue.IndexOf(".") - 1;
                                if (intPrecison < 2)
                                {
                                    intPrecison = 2;
                                }
                            }
                            else if (strValue.IndexOf(",") > -1)
                            {
                                intPrecison = strValue.Length - strValue.IndexOf(",") - 1;
                                if (intPrecison < 2)
                                {
                                    intPrecison = 2;
                                }
                            }
                            else
                            {
                                intPrecison = 2;
                            }
                            strValue = DTGHelper.ConvertToCultureSpecificNumericValue(objCurrentCultureInfo, strValue, intPrecison);
                            SetGridCell(iLoop - 1, 1, jLoop, strValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Message and stack trace go to the log only. The grids keep whatever was written
                // before the exception.
                DebugTrace.LogError(COMPONENT_NAME, "Exception:" + ex.Message + ex.StackTrace);
            }

            return ViewResult.VIEW_SUCCESS;
        }

        /// <summary>
        /// Method to Set AppletItemManager Reference.
        /// </summary>
        /// <param name="lViewHandle">View Handle.</param>
        /// <param name="clsAppletItemManager">AppletItem Manager Object.</param>
        /// <returns><see cref="ViewResult"/></returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            bool bSuccess;
            try
            {
                // Creates the item collection that NotifyChanged, ShowCurve1, ShowCurve2 and
                // OnCellChanged all use. Those methods need this call to have run first.
                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objUserDlg = Dlg.GetInstance;
                // Replaces the 1033 culture from the field initializer with the operating system
                // culture. Validation, paste formatting and the row header numbers use this
                // culture.
                objDefaultCultureInfo = objUserDlg.GetOSCultureInfo;
                bSuccess = true;
                // A failed registration is only logged and marks bSuccess false. Registration
                // continues with the remaining items, and the view still reports success.
                if (objDtgItems.Register(DataTypeId.UInt16,
                                     "&&private&&CountryCode",
                                     false,
                                     DTGSVItemType.NORMAL) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object " + "country code");
                    bSuccess = false;
                }

                // Registers 2 curves × 32 rows × 2 columns = 128 float items. With the country
                // code, four unit items and Connect, that makes 134 registrations in all.
                for (int i = 1; i <= 2; i++)
                {
                    for (int j = 0; j <= 31; j++)
                    {
                        if (objDtgItems.Register(DataTypeId.Float,
                                              "TB1__FIXPOINT_" + i + "_X[" + j + "]",
                                              false,
                                              DTGSVItemType.NORMAL) == null)
                        {
                            // The log text names the item differently from the registered name.
                            // Searching logs for the registered name will not find it.
                            DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object " + "FIXPOINT_TABLE" + i + "_VALUE" + j + "_x");
                            bSuccess = false;
                        }
                        if (objDtgItems.Register(DataTypeId.Float,
                                              "TB1__FIXPOINT_" + i + "_Y[" + j + "]",
                                              false,
                                              DTGSVItemType.NORMAL) == null)
                        {
                            DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object " + "FIXPOINT_TABLE" + i + "_VALUE" + j + "_y");
                            bSuccess = false;
                        }
                    }
                }
                //Input unit and output unit
                if (objDtgItems.Register(DataTypeId.UInt16,
                                      "TB1__FIXPOINT_IN_UNIT_1",
                                      false,
                                      DTGSVItemType.NORMAL) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object " + "INPUT_ENG_UNIT_SENSOR1");
                    bSuccess = false;
                }
                if (objDtgItems.Register(DataTypeId.UInt16,
                                      "TB1__FIXPOINT_OUT_UNIT_1",
                                      false,
                                      DTGSVItemType.NORMAL) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object " + "OUTPUT_ENG_UNIT_SENSOR1");
                    bSuccess = false;
                }
                if (objDtgItems.Register(DataTypeId.UInt16,
                                      "TB1__FIXPOINT_IN_UNIT_2",
                                      false,
                                      DTGSVItemType.NORMAL) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object " + "INPUT_ENG_UNIT_SENSOR2");
                    bSuccess = false;
                }
                if (objDtgItems.Register(DataTypeId.UInt16,
                                      "TB1__FIXPOINT_OUT_UNIT_2",
                                      false,
                                      DTGSVItemType.NORMAL) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object " + "OUTPUT_ENG_UNIT_SENSOR2");
                    bSuccess = false;
                }
                //connect
                if (objDtgItems.Register(DataTypeId.UInt16,
                                      "&&private&&Connect",
                                      false,
                                      DTGSVItemType.NORMAL) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private SVD Object connect");
                    bSuccess = false;
                }

                // A failure is logged once more as a summary. The return value stays VIEW_SUCCESS
                // either way.
                if (!bSuccess)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Objects in Temp Transducer");
                }
                
                // FillGrid touches the grids, so it runs on the control's thread. When queued with
                // BeginInvoke, it may finish after this method returns.
                if (this.InvokeRequired)
                {
                    MethodInvoker method = delegate {
                        FillGrid();
                    };
                    this.BeginInvoke(method);
                }
                else
                {
                    FillGrid();
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in UserDefined curves :" + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);
                return ViewResult.VIEW_FAILURE;
            }
            return ViewResult.VIEW_SUCCESS;

        }

        /// <summary>
        /// Method to Show the View
        /// </summary>
        /// <returns><see cref="ViewResult"/></returns>
        ViewResult IView.Show()
        {
            // Like Hide, it reports success without changing visibility.
            return ViewResult.VIEW_SUCCESS;
        }

        /// <summary>
        /// Refreshes String for Curve 1 Panel.
        /// </summary>
        /// <param name="objAlwaysView">Object reference of IAlwaysView.</param>
        public void RefreshStringsCurve1(IAlwaysView objAlwaysView)
        {
            // Each caption's current text is passed to LoadResString as the lookup key. The
            // designer sets these texts to keys such as "CURVE1" and "SORTROWS".
            if (objAlwaysView != null)
            {
                gbCurve1.Text = objAlwaysView.LoadResString(this.gbCurve1.Text);
                btnSortRows1.Text = objAlwaysView.LoadResString(this.btnSortRows1.Text);
                btnValidateTable1.Text = objAlwaysView.LoadResString(this.btnValidateTable1.Text);
                gbCustSpecCurve.Text = objAlwaysView.LoadResString(this.gbCustSpecCurve.Text);
                btnLoadfromDevice.Text = objAlwaysView.LoadResString(this.btnLoadfromDevice.Text);
                btnSavetoDevice.Text = objAlwaysView.LoadResString(this.btnSavetoDevice.Text);
            }
        }

        /// <summary>
        /// Refreshes String for Curve 2 Panel.
        /// </summary>
        /// <param name="objAlwaysView">Object reference of IAlwaysView.</param>
        public void RefreshStringsCurve2(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                // gbCustSpecCurve and the two device buttons are shared with RefreshStringsCurve1.
                // Calling both methods looks those three captions up twice, and the second call
                // uses the translated text as the key.
                gbCustSpecCurve.Text = objAlwaysView.LoadResString(this.gbCustSpecCurve.Text);
                gbCurve2.Text = objAlwaysView.LoadResString(this.gbCurve2.Text);
                btnSortRows2.Text = objAlwaysView.LoadResString(this.btnSortRows2.Text);
                btnValidateTable2.Text = objAlwaysView.LoadResString(this.btnValidateTable2.Text);
                btnLoadfromDevice.Text = objAlwaysView.LoadResString(this.btnLoadfromDevice.Text);
                btnSavetoDevice.Text = objAlwaysView.LoadResString(this.btnSavetoDevice.Text);
            }
        }

        /// <summary>
        /// Refreshes String for Cvd Coefficients Panel.
        /// </summary>
        /// <param name="objAlwaysView">Object reference of IAlwaysView.</param>
        public void RefreshStringsCvdCoeff(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                // Covers only the three group boxes. The labels of the coefficient editors are not
                // refreshed here.
                gbCvdCoeff.Text = objAlwaysView.LoadResString(this.gbCvdCoeff.Text);
                gbCalvanDusen1.Text = objAlwaysView.LoadResString(this.gbCalvanDusen1.Text);
                gbCalvanDusen2.Text = objAlwaysView.LoadResString(this.gbCalvanDusen2.Text);
            }
        }
        /// <summary>
        /// Set AlwaysView reference.
        /// </summary>
        /// <param name="objAlwaysView">Object reference to AlwaysView.</param>
        public void SetAlwaysViewObject(IAlwaysView objAlwaysView)
        {
            // Most methods below call objAlwView without a null check: captions, tooltips,
            // messages, access checks and device sequences. They need this reference to have been
            // set.
            objAlwView = objAlwaysView;
        }

        /// <summary>
        /// Display curve1 panel.
        /// </summary>
        public void ShowCurve1()
        {
            // panelUserCurves and panelCvdCoeff are both docked to fill the control, so z-order
            // decides which one shows. panelCurve1 and panelCurve2 share one location inside it.
            panelUserCurves.BringToFront();
            panelCvdCoeff.Visible = false;
            panelCurve1.BringToFront();
            // ShowCurve1 and ShowCurve2 overwrite the group box text with a fixed key; the
            // RefreshStrings methods do not.
            gbCustSpecCurve.Text = objAlwView.LoadResString("FIXEDPOINT_TABLE_1");
            // These two combos are bound in the designer to TB1__FIXPOINT_IN_UNIT_1 and
            // TB1__FIXPOINT_OUT_UNIT_1. The hidden pair is bound to the curve 2 unit items.
            dtgLblCmbUnit1.Visible = true;
            dtgLblCmbUnit2.Visible = true;
            dtgLCUInputEngUnit.Visible = false;
            dtgLCUOutputEngUnit.Visible = false;
            grdUserCurve1.Visible = true;
            // Focus is given before grid 2 is hidden, so keyboard input goes to the visible grid.
            grdUserCurve1.Focus();
            grdUserCurve2.Visible = false;

            // Recomputes both captions from curve 1's unit items. This undoes any caption left by
            // a curve 2 unit notification, because the caption setters write to both grids.
            enmStr = objDtgItems.FncEnumFromDdm2String("FPUnitCodes");
            // Each unit value is converted to an int with the current culture's number format
            // before the enumeration lookup. That culture must already have been set by a
            // CountryCode notification.
            this.GridColInputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCultureInfo.NumberFormat));
            enmStr = objDtgItems.FncEnumFromDdm2String("FPOutUnitCodes");
            this.GridColOutputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCultureInfo.NumberFormat));
        }

        /// <summary>
        /// Display curve2 panel.
        /// </summary>
        public void ShowCurve2()
        {
            panelUserCurves.BringToFront();
            panelCvdCoeff.Visible = false;
            // Mirror of ShowCurve1 for curve 2. It shows the combos bound to the _2 unit items and
            // hides grid 1.
            panelCurve2.BringToFront();
            gbCustSpecCurve.Text = objAlwView.LoadResString("FIXEDPOINT_TABLE_2");
            dtgLblCmbUnit1.Visible = false;
            dtgLblCmbUnit2.Visible = false;
            dtgLCUInputEngUnit.Visible = true;
            dtgLCUOutputEngUnit.Visible = true;
            grdUserCurve1.Visible = false;
            grdUserCurve2.Visible = true;
            grdUserCurve2.Focus();

            enmStr = objDtgItems.FncEnumFromDdm2String("FPUnitCodes");
            // Captions now come from the curve 2 unit items.
            this.GridColInputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_2"), objCurrentCultureInfo.NumberFormat));
            enmStr = objDtgItems.FncEnumFromDdm2String("FPOutUnitCodes");
            this.GridColOutputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCultureInfo.NumberFormat));
        }

        /// <summary>
        /// Display CvdCoeff panel.
        /// </summary>
        public void ShowCvdCoeff()
        {
            // Both panels fill the control. Bringing this one to the front and sending the curve
            // panel back makes it the visible one.
            panelCvdCoeff.Visible = true;
            panelCvdCoeff.BringToFront();
            panelUserCurves.SendToBack();
            gbCalvanDusen1.Focus();
        }

        /// <summary>
        /// To lock the fdt access.
        /// </summary>
        /// <param name="value">locked</param>
        /// <param name="connected">Is LoadDevice?</param>
        public void IsFDTLocked(bool value, bool connected)
        {
            // The flag is stored right away. CheckFDTAccess runs on the control's thread, queued
            // with BeginInvoke when called from another thread.
            blnFDTlocked = value;
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate {
                    CheckFDTAccess(connected);
                };
                this.BeginInvoke(method); 
            }
            else
            {
                CheckFDTAccess(connected);
            }
        }

        /// <summary>
        /// To enble buttons for specific conditions.
        /// </summary>
        /// <param name="Connected">Is LoadDevice?</param>
        private void CheckFDTAccess(bool Connected)
        {
            // Acts only while locked. Save is disabled, and Load is enabled when connected.
            // Unlocking does not re-enable anything here; CheckAcess or a Connect notification
            // restores the buttons.
            if (blnFDTlocked)
            {
                if (Connected)
                {
                    this.btnLoadfromDevice.Enabled = true;
                }
                this.btnSavetoDevice.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disable a control based upon the user level and connected status.
        /// </summary>
        /// <param name="Connected">Is LoadDevice?</param>
        internal void CheckAcess(bool Connected)
        {
            // Any level other than maintenance or planning engineer loses all editing: the device,
            // sort and validate buttons are disabled and both grids become read-only.
            if ((objAlwView.UserLevel != SV4USER.isMAINTENANCE) && (objAlwView.UserLevel != SV4USER.isPLANNINGENGINEER))
            {
                btnLoadfromDevice.Enabled = false;
                btnSavetoDevice.Enabled = false;
                btnSortRows1.Enabled = false;
                btnSortRows2.Enabled = false;
                btnValidateTable1.Enabled = false;
                btnValidateTable2.Enabled = false;
                grdUserCurve1.ReadOnly = true;
                grdUserCurve2.ReadOnly = true;
                // An operator may still load from a connected device. No other level below
                // maintenance gets any button back.
                if (objAlwView.UserLevel == SV4USER.isOPERATOR)
                {
                    if (Connected)
                    {
                        btnLoadfromDevice.Enabled = true;
                        return;
                    }
                    else 
                    {
                        return;
                    }
                }
                else 
                {
                    return;
                }
            }
            else //Maintenance level user and Planning engineer level user
            {
                // Maintenance and planning levels get Load and Save only while connected. Sort,
                // validate and editing are always enabled for them.
                if (Connected)
                {
                    btnLoadfromDevice.Enabled = true;
                    btnSavetoDevice.Enabled = true;
                }
                else
                {
                    btnLoadfromDevice.Enabled = false;
                    btnSavetoDevice.Enabled = false;
                }
                btnSortRows1.Enabled = true;
                btnSortRows2.Enabled = true;
                btnValidateTable1.Enabled = true;
                btnValidateTable2.Enabled = true;
                grdUserCurve1.ReadOnly = false;
                grdUserCurve2.ReadOnly = false;
            }
        }

        /// <summary>
        /// Fills the grid with index.
        /// </summary>
        public void FillGrid()
        {
            for (int temp = 0; temp < 2; temp += 1)
            {
                // Columns are created here, not in the designer. The caption setters and every
                // [column, row] access below assume exactly these two columns: X in 0 and Y in 1.
                arrGrdView[temp].ColumnCount = 2;
                arrGrdView[temp].Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // With programmatic sort mode, clicking a header does not reorder rows. Rows move
                // only through SortGrid's explicit Sort call.
                arrGrdView[temp].Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
                arrGrdView[temp].Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                arrGrdView[temp].Columns[1].SortMode = DataGridViewColumnSortMode.Programmatic;

                // Exactly 32 rows, matching the 32 registered points per curve. ValidateGrid,
                // SortGrid and the push loops all hard-code this count.
                arrGrdView[temp].RowCount = 32;
                int index = 1;

                //Refreshing RowHeader cells to have index
                foreach (DataGridViewRow row in arrGrdView[temp].Rows)
                {
                    // Row headers show 1 to 32. SetHeaderIndex rewrites them after a sort, because
                    // header cells move with their rows.
                    row.HeaderCell.Value = index.ToString(objDefaultCultureInfo.NumberFormat);
                    index++;
                }
            }
        }

        /// <summary>
        /// To Set Temperature Unit Input Column.
        /// </summary>
        internal string GridColInputCaption
        {
            set
            {
                for (int temp = 0; temp < 2; temp += 1)
                {
                    // The text is the "INPUT" resource plus the unit name's resource in brackets.
                    // It is written to the first column's Name in both grids. For example, unit
                    // name "X" gives "<INPUT> (<X>)".
                    arrGrdView[temp].Columns[0].Name = objAlwView.LoadResString("INPUT") + " (" + objAlwView.LoadResString(value) + ")";
                }
            }
        }

        /// <summary>
        /// To Set Temperature Unit Output Column.
        /// </summary>
        internal string GridColOutputCaption
        {
            set
            {
                for (int temp = 0; temp < 2; temp += 1)
                {
                    // Same build as the input caption, using the "OUTPUT" resource, applied to the
                    // second column of both grids.
                    arrGrdView[temp].Columns[1].Name = objAlwView.LoadResString("OUTPUT") + " (" + objAlwView.LoadResString(value) + ")";
                }
            }
        }

        /// <summary>
        /// Sets the header cell index.
        /// </summary>
        private void SetHeaderIndex()
        {
            // Renumbers both grids, even when only one was sorted. Headers go back to 1..32 from
            // top to bottom.
            for (int index = 0; index < 2; index += 1)
            {
                int indexRow = 1;
                //Refreshing RowHeader cells to have index
                foreach (DataGridViewRow row in arrGrdView[index].Rows)
                {
                    row.HeaderCell.Value = indexRow.ToString(objDefaultCultureInfo);
                    indexRow++;
                }
            }
        }

        /// <summary>
        /// Writes a cell value on the UI thread.
        /// </summary>
        /// <param name="intGrid">Grid index.</param>
        /// <param name="intCol">Column index.</param>
        /// <param name="intRow">Row index.</param>
        /// <param name="strCell">Cell text.</param>
        private void SetGridCell(int intGrid, int intCol, int intRow, string strCell)
        {
            // Called from NotifyChanged, which may run off the control's thread. The closure
            // captures the four arguments, so each queued write keeps its own target and text.
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate {
                    arrGrdView[intGrid][intCol, intRow].Value = strCell;
                };
                this.BeginInvoke(method);
            }
            else
            {
                arrGrdView[intGrid][intCol, intRow].Value = strCell;
            }
        }

        /// <summary>
        /// Set Buttons Display.
        /// </summary>
        /// <param name="value">Button Value.</param>
        private void SetButtonsDisplay(bool value)
        {
            // Load and Save always change together here. CheckFDTAccess and CheckAcess can set
            // them apart afterwards.
            btnLoadfromDevice.Enabled = value;
            btnSavetoDevice.Enabled = value;
        }


        /// <summary>
        /// Call the read data method. 
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnLoadfromDevice_Click(object sender, EventArgs e)
        {
            // Starts the upload sequence right away. Unlike saving, it does no validation.
            this.ReadDataFromDevice();
        }

        /// <summary>
        /// Call the write data method.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSavetoDevice_Click(object sender, EventArgs e)
        {
            int value0 = 0;
            int index1 = 0;
            int index2 = 0;
            int curve = 0;

            // Each curve is validated, which also sorts it. All 64 of its cells are then pushed to
            // their items before the result is checked, so the items receive the sorted table even
            // when validation fails.
            for (int index = 0; index <= 1; index += 1)
            {
                value0 = ValidateGrid(arrGrdView[index]);
                curve = index + 1;
                for (index1 = 0; index1 <= 1; index1 += 1)
                {
                    for (index2 = 0; index2 <= 31; index2 += 1)
                    {
                        OnCellChanged(curve, index1, index2);
                    }
                }

                // A failure on curve 1 returns before curve 2 is validated or pushed, and no
                // download starts. The message names the curve, e.g. "<CURVE> 1:<DOUBLE_DEFINE>".
                if (value0 == VALIDATE_DOUBLE_DEFINITION)
                {
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("CURVE") + " " + curve + ":" +
                        objAlwView.LoadResString("DOUBLE_DEFINE"), MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, 0, objAlwView.LoadResString("VALIDATION_FAILED"));
                    return;
                }
                else if (value0 == VALIDATE_NOT_MONOTONE)
                {
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("CURVE") + " " + curve + ":" +
                        objAlwView.LoadResString("VALUES_NOT_MONOTONE"), MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, 0, objAlwView.LoadResString("VALIDATION_FAILED"));
                    return;
                }
            }

            // Reached only when both curves passed validation.
            this.WriteDataToDevice();
        }

        /// <summary>
        /// Method to sort the grid events based upon approriate gridview.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSortRows_Click(object sender, EventArgs e)
        {
            // The sender's name picks the grid. "btnSortRows2" ends in 2, which gives index 1, so
            // grid 2 is sorted.
            Button btnObj = (Button)sender;
            int index = this.GetIndex(btnObj.Name);
            SortGrid(arrGrdView[index]);

            // After sorting, every row may hold different values. All 32 × 2 cells of that curve
            // are written back, so item X[i]/Y[i] matches row i.
            for (int temp = 0; temp < 32; temp += 1)
            {
                for (int index1 = 0; index1 < 2; index1 += 1)
                {
                    OnCellChanged(index + 1, index1, temp);
                }
            }
        }

        /// <summary>
        /// Validates the contents provided in the grid.
        /// </summary>
        /// <param name="GridView">Gridview.</param>
        /// <returns>Type of Data Error.</returns>
        private int ValidateGrid(DataGridView GridView)
        {
            // Return values are VALIDATE_OK (0), VALIDATE_NOT_MONOTONE (1) and
            // VALIDATE_DOUBLE_DEFINITION (2). The grid is sorted by X first, so equal X values
            // anywhere in the table end up next to each other.
            int result = 0;
            int index = 0;
            bool dblOrder = false;
            double dblOldX = 0, dblOldY = 0;
            double dblNewX = 0, dblNewY = 0;

            // Sorting changes the grid the user sees, and it converts every cell to a double as a
            // side effect.
            this.SortGrid(GridView);

            // Each cell is turned into text and read with the default culture. If TryParse fails,
            // it leaves 0, so an unreadable cell counts as 0.
            double.TryParse(GridView[0, 0].Value.ToString(), NumberStyles.Any, this.objDefaultCultureInfo.NumberFormat, out dblOldX);
            double.TryParse(GridView[0, 1].Value.ToString(), NumberStyles.Any, this.objDefaultCultureInfo.NumberFormat, out dblNewX);

            // Two equal X values in rows 0 and 1 are a double definition. For example, X = 0, 0
            // returns 2 before any Y is read.
            if (dblOldX == dblNewX)
            {
                result = VALIDATE_DOUBLE_DEFINITION;
                return result;
            }

            double.TryParse(GridView[1, 0].Value.ToString(), NumberStyles.Any, this.objDefaultCultureInfo.NumberFormat, out dblOldY);
            double.TryParse(GridView[1, 1].Value.ToString(), NumberStyles.Any, this.objDefaultCultureInfo.NumberFormat, out dblNewY);

            // Rows 0 and 1 fix the direction: Y falling sets dblOrder false, Y rising sets it
            // true. Equal Y values fail right away as not monotone.
            if (dblOldY > dblNewY)
            {
                dblOrder = false;
            }
            else if (dblNewY > dblOldY)
            {
                dblOrder = true;
            }
            else
            {
                result = VALIDATE_NOT_MONOTONE;
                return result;
            }

            // Rows 2 to 31 compare each row with the one before it. X must differ, and Y must keep
            // the direction strictly. For example, rising Y = 1, 2, 2 fails at row 2, and Y = 5,
            // 3, 4 fails at row 2 for rising after falling.
            index = 2;
            while (index < 32)
            {
                dblOldX = dblNewX;

                double.TryParse(GridView[0, index].Value.ToString(), NumberStyles.Any, this.objDefaultCultureInfo.NumberFormat, out dblNewX);

                dblOldY = dblNewY;

                double.TryParse(GridView[1, index].Value.ToString(), NumberStyles.Any, this.objDefaultCultureInfo.NumberFormat, out dblNewY);

                if (dblOldX == dblNewX)
                {
                    result = VALIDATE_DOUBLE_DEFINITION;
                    return result;
                }

                if (dblOrder)
                {
                    if (dblOldY >= dblNewY)
                    {
                        result = VALIDATE_NOT_MONOTONE;
                        return result;
                    }
                }
                else
                {
                    if (dblOldY <= dblNewY)
                    {
                        result = VALIDATE_NOT_MONOTONE;
                        return result;
                    }
                }
                index++;
            }

            // Reached only when all 31 neighbouring pairs passed.
            result = 0;
            return result;

        }

        /// <summary>
        /// Method to Validate table.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object.</param>
        private void btnValidateTable_Click(object sender, EventArgs e)
        {
            int result = 0;
            Button btnObj=(Button)sender;
            // GetIndex maps "btnValidateTable1" to grid 0 and "btnValidateTable2" to grid 1.
            int index = this.GetIndex(btnObj.Name);
            result = ValidateGrid(arrGrdView[index]);
            //Refreshing DSSV Values
            for (int i = 0; i <= 31; i++)
            {
                for (int j = 0; j <= 1; j++)
                {
                    this.OnCellChanged(index + 1, j, i);
                }
            }
            // The message names no curve, unlike the one shown when saving.
            switch (result)
            {
                case VALIDATE_OK:
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("VALIDATION_SUCCEEDED"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1, 0, objAlwView.LoadResString("VALIDATION"));
                    break;

                case VALIDATE_DOUBLE_DEFINITION:
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("DOUBLE_DEFINE"), MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, 0, objAlwView.LoadResString("VALIDATION_FAILED"));
                    break;

                case VALIDATE_NOT_MONOTONE:
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("VALUES_NOT_MONOTONE"), MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, 0, objAlwView.LoadResString("VALIDATION_FAILED"));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// To Write Data to Device.
        /// </summary>
        private void WriteDataToDevice()
        {
            // Starts the download sequence through the host view. Called only by the save button
            // after both curves have validated.
            objAlwView.StartSequence("DOWNLOAD_FIXPOINT_OBJECTS", true);
        }

        /// <summary>
        /// To Read Data from Device.
        /// </summary>
        private void ReadDataFromDevice()
        {
            // Starts the upload sequence. Values read back arrive through NotifyChanged.
            objAlwView.StartSequence("UPLOAD_FIXPOINT_OBJECTS", true);
        }

        /// <summary>
        /// To write the contents of grid to SVItems.
        /// </summary>
        /// <param name="Index">Curve number.</param>
        /// <param name="Column">Column number on grid.</param>
        /// <param name="Row">Row number on grid.</param>
        private void OnCellChanged(int Index, int Column, int Row)
        {
            string sCell;
            // Index is the 1-based curve number and Row is 0 to 31. Any Column other than 0 or 1
            // does nothing. For example, (2, 1, 5) writes grid 1's cell [1, 5] to
            // "TB1__FIXPOINT_2_Y[5]".
            if (Column == 0)
            {
                sCell = "TB1__FIXPOINT_" + Index + "_X[" + Row + "]";
                // The cell's raw Value object is passed on. It is a double after sort or edit, or
                // formatted text after paste or notification.
                objDtgItems.PutItemValue(sCell, arrGrdView[Index - 1][0, (Row)].Value);
            }
            else if (Column == 1)
            {
                sCell = "TB1__FIXPOINT_" + Index + "_Y[" + Row + "]";
                objDtgItems.PutItemValue(sCell, arrGrdView[Index - 1][1, (Row)].Value);
            }
        }

        /// <summary>
        /// Get Curve value from Control Name.
        /// </summary>
        /// <param name="ctrlName">Control Name.</param>
        /// <returns>Export index.</returns>
        private int GetIndex(string ctrlName)
        {
            int Index = 0;
            int length = ctrlName.Length;
            // Keeps only the last character of the name. "grdUserCurve2" gives "2", then 2 − 1 =
            // 1. The name must end in 1 or 2 for the result to index arrGrdView.
            string subStr = ctrlName.Remove(0, length - 1);
            Index = int.Parse(subStr, objCurrentCultureInfo) - 1;
            return Index;
        }

        /// <summary>
        /// To reset the input state when a cell is entered.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void grdUserCurve_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Each newly entered cell starts fresh: a minus sign is allowed again as the first
            // key, and one separator is allowed again.
            blnFirstGridKey = true;
            blnFirstGridKeyPt = true;
        }

        /// <summary>
        /// To sort the corresponding grid.
        /// </summary>
        /// <param name="gridView">DataGridView</param>
        private void SortGrid(DataGridView gridView)
        {
            int iNo, iCol;
            // Refreshing Cell values to remove string formatted values.
            for (iNo = 0; iNo <= 31; iNo++)
            {
                for (iCol = 0; iCol <= 1; iCol++)
                {
                    
                    gridView[iCol, iNo].Value = System.Convert.ToDouble(gridView[iCol, iNo].Value.ToString(), objCurrentCultureInfo.NumberFormat);
                }
            }

            DataGridViewColumn objCol = gridView.Columns[0];
            // Sorts ascending by X only. Each Y moves with its row, so the pairs stay together.
            gridView.Sort(objCol, ListSortDirection.Ascending);

            // Header cells travel with their rows during the sort, so the numbers are rewritten as
            // 1..32.
            SetHeaderIndex();
        }

        /// <summary>
        /// To Handle CellEnd Edit events on the curves grid.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void grdUserCurve_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Stores the sender and its index in shared fields, which the next event for
                // either grid overwrites.
                DgvGridview = (DataGridView)sender;
                intIndex = GetIndex(DgvGridview.Name);
                // An empty cell becomes 0. Text that does not parse in the current culture is
                // reset to the text saved in CellBeginEdit. Only a parsed value is stored as a
                // double and written to its item. NumberStyles.Number accepts sign, decimal point
                // and group separators, but no exponent. The key filter takes ',' or '.' as the
                // separator, so without the culture's own the other one is read as it.
                if (!string.IsNullOrEmpty(arrGrdView[intIndex][e.ColumnIndex, e.RowIndex].Value.ToString()))
                {
                    string strVal1 = arrGrdView[intIndex][e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (strVal1.IndexOf(objCurrentCultureInfo.NumberFormat.NumberDecimalSeparator) < 0)
                    {
                        // For a culture whose separator is ",", typing "1.5" contains no "," and
                        // becomes "1,5", which parses as 1.5.
                        strVal1 = strVal1.Replace(objCurrentCultureInfo.NumberFormat.NumberDecimalSeparator == "," ? "." : ",", objCurrentCultureInfo.NumberFormat.NumberDecimalSeparator);
                    }
                    if (double.TryParse(strVal1, NumberStyles.Number, objCurrentCultureInfo.NumberFormat, out dblVal))
                    {
                        // The double is written back, not the text, so later sorting and
                        // validation compare numbers.
                        arrGrdView[intIndex].CurrentCell.Value = System.Convert.ToDouble(strVal1, objCurrentCultureInfo.NumberFormat);
                        // Only a successfully parsed edit reaches the item. A restored or zeroed
                        // cell is not pushed here.
                        OnCellChanged(intIndex + 1, e.ColumnIndex, e.RowIndex);
                    }
                    else
                    {
                        arrGrdView[intIndex][e.ColumnIndex, e.RowIndex].Value = strCellValue; // Null handling
                    }
                }
                else
                {
                    // The 0 is set in the grid only. Its item is updated later by a sort,
                    // validate, save or paste that pushes the cell.
                    arrGrdView[intIndex][e.ColumnIndex, e.RowIndex].Value = 0; // Null handling
                }
            }

            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Needed to handle usercommited editing controlshowing events.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewEditingControlShowingEventArgs"/> instance containing the event data.</param>
        private void grdUserCurve1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Remembers which grid opened its editor, so the key filter can find the cell being
            // edited.
            DgvGridview = (DataGridView)sender;
            SetSender(DgvGridview);
            // Removing before adding leaves at most one subscription from this code when the same
            // editing control is shown again.
            grdUserCurve1.EditingControl.KeyPress -= new KeyPressEventHandler(grdUserCurve_KeyPress);
            grdUserCurve1.EditingControl.KeyPress += new KeyPressEventHandler(grdUserCurve_KeyPress);
        }

        /// <summary>
        /// Needed to handle usercommited editing controlshowing events.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewEditingControlShowingEventArgs"/> instance containing the event data.</param>
        private void grdUserCurve2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Curve 2 counterpart of the curve 1 handler above.
            DgvGridview = (DataGridView)sender;
            SetSender(DgvGridview);
            grdUserCurve2.EditingControl.KeyPress -= new KeyPressEventHandler(grdUserCurve_KeyPress);
            grdUserCurve2.EditingControl.KeyPress += new KeyPressEventHandler(grdUserCurve_KeyPress);
        }

        /// <summary>
        /// Method to set the temparory grid view(Called before KeyPressEvent).
        /// </summary>
        /// <param name="gridview">DataGridView.</param>
        private void SetSender(DataGridView gridview)
        {
            // DgvTempGridView stays null until a cell editor has been shown. Until then, the key
            // filter returns without filtering.
            DgvTempGridView = gridview;
        }

        /// <summary>
        /// To restrict the keys typed into a cell on the grid to numeric input.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The System.Windows.Forms.KeyPressEventArgs instance containing the event data.</param>
        private void grdUserCurve_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (DgvTempGridView == null)
                    return;
                int index = GetIndex(DgvTempGridView.Name);
                // An empty cell resets both flags, so after clearing a cell a minus sign and a
                // separator can be typed again.
                if (string.IsNullOrEmpty(arrGrdView[index].CurrentCell.EditedFormattedValue.ToString()))
                {
                    blnFirstGridKey = true;
                    blnFirstGridKeyPt = true;
                }
                // Every non-digit is suppressed first. The switch below re-allows backspace, one
                // separator and a leading minus.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
                switch (Convert.ToInt32(e.KeyChar))
                {
                    case 8://Backspace
                        e.Handled = false;
                        break;
                    // The key codes are 44 for ',' and 46 for '.'. Either separator is accepted
                    // once per cell. If the text has neither, the flag is reset, so a deleted
                    // separator can be typed again.
                    case 44:
                    case 46://comma/Fullstop
                        if (!arrGrdView[index].CurrentCell.EditedFormattedValue.ToString().Contains(",") &&
                            !arrGrdView[index].CurrentCell.EditedFormattedValue.ToString().Contains("."))
                        {
                            blnFirstGridKeyPt = true;
                        }
                        if (blnFirstGridKeyPt)
                        {
                            e.Handled = false;
                            blnFirstGridKeyPt = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        break;
                    // A minus sign is accepted only while blnFirstGridKey is true. For "-1.5", '-'
                    // passes, '1' clears the flag, and a later '-' is suppressed.
                    case 45://Minus
                        if (blnFirstGridKey)
                        {
                            e.Handled = false;
                            blnFirstGridKey = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        break;
                    default:
                        break;
                }

                // Any digit ends the window for a leading minus, even if the minus key was never
                // pressed.
                if (Convert.ToInt32(e.KeyChar) >= 48 && Convert.ToInt32(e.KeyChar) <= 57)//0-9
                {
                    blnFirstGridKey = false;
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// To handle ToolTip events on the buttons.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void btnSortRows1_MouseHover(object sender, EventArgs e)
        {
            // Tooltip texts are set on each hover, so they follow the current language resources.
            toolTip1.SetToolTip((Control)sender, objAlwView.LoadResString("SORTROWS"));
        }

        /// <summary>
        /// To handle ToolTip events on the buttons.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void btnValidateTable1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)sender, objAlwView.LoadResString("VALIDATETABLE"));
        }

        /// <summary>
        /// To handle ToolTip events on the buttons.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void btnSortRows2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)sender, objAlwView.LoadResString("SORTROWS"));
        }

        /// <summary>
        /// To handle ToolTip events on the buttons.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void btnValidateTable2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)sender, objAlwView.LoadResString("VALIDATETABLE"));
        }

        /// <summary>
        /// To handle ToolTip events on the buttons.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void btnLoadfromDevice_MouseHover_1(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)sender, objAlwView.LoadResString("LOADFROMDEVICE"));
        }

        /// <summary>
        /// To handle ToolTip events on the buttons.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void btnSavetoDevice_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)sender, objAlwView.LoadResString("SAVETODEVICE"));
        }

        /// <summary>
        /// To handle Ctrl+C/V operations.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void grdUserCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                DataGridView DgvGridView = (DataGridView)sender;
                // Stores the curve index in the shared field. Each pasted cell is pushed to the
                // item of this curve.
                intIndex = GetIndex(DgvGridView.Name);
                // If Ctrl-C pressed then copy selected
                // cells to the Windows clipboard.
                if (e.Control && e.KeyCode == Keys.C)
                {
                    // Gets the currently selected cells.
                    DataObject objCopy = DgvGridView.GetClipboardContent();
                    // Copy them to the Clipboard.
                    Clipboard.SetDataObject(objCopy);
                    // Prevent the default handling of the key.
                    e.Handled = true;
                }
                // If Ctrl-V is pressed then try to paste
                // the contents of the Windows Clipboard into the cell.
                else if (e.Control && e.KeyCode == Keys.V)
                {
                    // Gets the contents of the clipboard.
                    string clpVal = Clipboard.GetText();
                    // Split the contents of the clipboard using the two delimiter characters. 
                    // Rows are seperated in Excel using the '\n' and cells are splitted using '\t'.
                    string[] clipRows = clpVal.Split(new char[] { '\n' });         
                    // The paste starts at the cell at the end of the SelectedCells collection and
                    // fills rightward and downward from there.
                    int selectedCellCount = DgvGridView.SelectedCells.Count;
                    int startRow = DgvGridView.SelectedCells[selectedCellCount - 1].RowIndex;
                    int startCol = DgvGridView.SelectedCells[selectedCellCount - 1].ColumnIndex;
                    // CopyOnto Gridview.
                    foreach (string row in clipRows)
                    {
                        //If no. of rows in clipboard is greater than Gridview.
                        if (startRow >= DgvGridView.RowCount)
                            break;
                        //String is empty (no row contents copied to clipboard).
                        if (row.Length <= 0)
                            break;

                        // Each line is split at tabs. Copying stops at the first empty line, at
                        // the end of the rows, or at the second column.
                        string[] cells = row.Split(new char[] { '\t' });

                        for (int iLoop = 0; iLoop < cells.GetLength(0); iLoop++)
                        {
                            //If no of columns copied to Clipboard is greater than actual Gridview Columns.
                            if (startCol + iLoop >= DgvGridView.ColumnCount)
                                break;
                            // Each cell is parsed with the current culture, then reformatted with
                            // the default culture at 2 decimals. For example, "3,5" under a comma
                            // culture becomes 3.5 and then "3.50".
                            dbltemp = System.Convert.ToDouble(cells[iLoop], objCurrentCultureInfo.NumberFormat);
                            cells[iLoop] = DTGHelper.ConvertToCultureSpecificNumericValue(objDefaultCultureInfo, dbltemp.ToString(objDefaultCultureInfo.NumberFormat), 2);
                            //Paste values onto respective rows in Gridview, overwriting the existing values.
                            DgvGridView[startCol + iLoop, startRow].Value = cells[iLoop];
                            // Every pasted cell is pushed to its item right away. If a later cell
                            // fails to parse, the FormatException stops the paste, and cells
                            // already written keep their new values.
                            OnCellChanged(intIndex + 1, startCol + iLoop, startRow);
                        }
                        //Increment row iterator.
                        startRow++;
                    }
                }
            }
            catch (NullReferenceException Nex)
            {
                // Each of the three caught exception types is only logged. The paste stops where
                // it failed.
                DebugTrace.LogError(COMPONENT_NAME, Nex.Message + Nex.StackTrace);
            }
            catch (FormatException Fex)
            {
                DebugTrace.LogError(COMPONENT_NAME, Fex.Message + Fex.StackTrace);
            }
            catch (IndexOutOfRangeException Ioutex)
            {
                DebugTrace.LogError(COMPONENT_NAME, Ioutex.Message + Ioutex.StackTrace);
            }
        }

        /// <summary>
        /// To store the CellValues(Before changed).
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellCancelEventArgs"/> instance containing the event data.</param>
        private void grdUserCurve_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DgvGridview = (DataGridView)sender;
            intIndex = GetIndex(DgvGridview.Name);
            // The saved text is what CellEndEdit restores when the new text is not a number.
            strCellValue = arrGrdView[intIndex][e.ColumnIndex,e.RowIndex].Value.ToString();
        }
        #endregion 

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the CVD coefficient group. ShowCvdCoeff shows it and ShowCurve1/ShowCurve2 hide
        /// it.
        /// </summary>
        private Panel panelCvdCoeff;
        private GroupBox gbCvdCoeff;
        private GroupBox gbCalvanDusen2;
        /// <summary>
        /// The four curve 2 coefficient editors are bound by ObjectNameText to TB1__CVD_2_3, _2, _1
        /// and _0, in the order R0, C, B, A.
        /// </summary>
        private DTGLabelTextUnit dtgLTUCVD_R0_2;
        private DTGLabelTextUnit dtgLTUCVD_C_2;
        private DTGLabelTextUnit dtgLTUCVD_B_2;
        private DTGLabelTextUnit dtgLTUCVD_A_2;
        private GroupBox gbCalvanDusen1;
        /// <summary>
        /// The curve 1 editors are bound the same way, to TB1__CVD_1_3 down to TB1__CVD_1_0.
        /// </summary>
        private DTGLabelTextUnit dtgLTUCVD_R0_1;
        private DTGLabelTextUnit dtgLTUCVD_C_1;
        private DTGLabelTextUnit dtgLTUCVD_B_1;
        private DTGLabelTextUnit dtgLTUCVD_A_1;
        private Panel panelUserCurves;
        private GroupBox gbCustSpecCurve;
        /// <summary>
        /// This pair is bound to TB1__FIXPOINT_IN_UNIT_2 and _OUT_UNIT_2 and is shown only by
        /// ShowCurve2.
        /// </summary>
        private DTGLblCmbUnit dtgLCUInputEngUnit;
        private DTGLblCmbUnit dtgLCUOutputEngUnit;
        /// <summary>
        /// panelCurve1 and panelCurve2 share one location. BringToFront in ShowCurve1 or ShowCurve2
        /// decides which is on top.
        /// </summary>
        private Panel panelCurve1;
        private Panel panelCurve2;
        private GroupBox gbCurve2;
        /// <summary>
        /// The button names must end in the curve digit, because GetIndex reads that digit to pick
        /// the grid.
        /// </summary>
        private Button btnValidateTable2;
        private Button btnSortRows2;
        /// <summary>
        /// The grid name ends in 2, which makes GetIndex return 1 for events from this grid.
        /// </summary>
        private DataGridView grdUserCurve2;
        /// <summary>
        /// Created with the components container, so Dispose releases it.
        /// </summary>
        private ToolTip toolTip1;
        /// <summary>
        /// Bound to TB1__FIXPOINT_IN_UNIT_1 and _OUT_UNIT_1 respectively, and shown only by
        /// ShowCurve1.
        /// </summary>
        private DTGLblCmbUnit dtgLblCmbUnit1;
        private DTGLblCmbUnit dtgLblCmbUnit2;
        /// <summary>
        /// One Load and one Save button serve both curves. Save validates and writes both tables.
        /// </summary>
        private Button btnSavetoDevice;
        private Button btnLoadfromDevice;
        private GroupBox gbCurve1;
        private Button btnValidateTable1;
        private Button btnSortRows1;
        /// <summary>
        /// The grid name ends in 1, which makes GetIndex return 0 for events from this grid.
        /// </summary>
        private DataGridView grdUserCurve1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, including the tooltip. The item collection is
            // released separately by IView.Destroy.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.panelCvdCoeff = new Panel();
            this.gbCvdCoeff = new GroupBox();
            this.gbCalvanDusen2 = new GroupBox();
            this.dtgLTUCVD_R0_2 = new DTGLabelTextUnit();
            this.dtgLTUCVD_C_2 = new DTGLabelTextUnit();
            this.dtgLTUCVD_B_2 = new DTGLabelTextUnit();
            this.dtgLTUCVD_A_2 = new DTGLabelTextUnit();
            this.gbCalvanDusen1 = new GroupBox();
            this.dtgLTUCVD_R0_1 = new DTGLabelTextUnit();
            this.dtgLTUCVD_C_1 = new DTGLabelTextUnit();
            this.dtgLTUCVD_B_1 = new DTGLabelTextUnit();
            this.dtgLTUCVD_A_1 = new DTGLabelTextUnit();
            this.panelUserCurves = new Panel();
            this.gbCustSpecCurve = new GroupBox();
            this.panelCurve2 = new Panel();
            this.gbCurve2 = new GroupBox();
            this.grdUserCurve2 = new DataGridView();
            this.btnValidateTable2 = new Button();
            this.btnSortRows2 = new Button();
            this.btnSavetoDevice = new Button();
            this.btnLoadfromDevice = new Button();
            this.dtgLblCmbUnit2 = new DTGLblCmbUnit();
            this.dtgLblCmbUnit1 = new DTGLblCmbUnit();
            this.panelCurve1 = new Panel();
            this.gbCurve1 = new GroupBox();
            this.btnValidateTable1 = new Button();
            this.btnSortRows1 = new Button();
            this.grdUserCurve1 = new DataGridView();
            this.dtgLCUInputEngUnit = new DTGLblCmbUnit();
            this.dtgLCUOutputEngUnit = new DTGLblCmbUnit();
            this.toolTip1 = new ToolTip(this.components);
            this.panelCvdCoeff.SuspendLayout();
            this.gbCvdCoeff.SuspendLayout();
            this.gbCalvanDusen2.SuspendLayout();
            this.gbCalvanDusen1.SuspendLayout();
            this.panelUserCurves.SuspendLayout();
            this.gbCustSpecCurve.SuspendLayout();
            this.panelCurve2.SuspendLayout();
            this.gbCurve2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUserCurve2)).BeginInit();
            this.panelCurve1.SuspendLayout();
            this.gbCurve1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUserCurve1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCvdCoeff
            // 
            this.panelCvdCoeff.AutoScroll = true;
            this.panelCvdCoeff.Controls.Add(this.gbCvdCoeff);
            this.panelCvdCoeff.Dock = DockStyle.Fill;
            this.panelCvdCoeff.Location = new Point(0, 0);
            this.panelCvdCoeff.Name = "panelCvdCoeff";
            this.panelCvdCoeff.Size = new Size(777, 485);
            this.panelCvdCoeff.TabIndex = 0;
            // 
            // gbCvdCoeff
            // 
            this.gbCvdCoeff.Controls.Add(this.gbCalvanDusen2);
            this.gbCvdCoeff.Controls.Add(this.gbCalvanDusen1);
            this.gbCvdCoeff.Location = new Point(18, 13);
            this.gbCvdCoeff.Name = "gbCvdCoeff";
            this.gbCvdCoeff.Size = new Size(713, 162);
            this.gbCvdCoeff.TabIndex = 0;
            this.gbCvdCoeff.TabStop = false;
            this.gbCvdCoeff.Text = "CVD_COEFFICIENTS";
            // 
            // gbCalvanDusen2
            // 
            this.gbCalvanDusen2.Controls.Add(this.dtgLTUCVD_R0_2);
            this.gbCalvanDusen2.Controls.Add(this.dtgLTUCVD_C_2);
            this.gbCalvanDusen2.Controls.Add(this.dtgLTUCVD_B_2);
            this.gbCalvanDusen2.Controls.Add(this.dtgLTUCVD_A_2);
            this.gbCalvanDusen2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbCalvanDusen2.Location = new Point(8, 82);
            this.gbCalvanDusen2.Name = "gbCalvanDusen2";
            this.gbCalvanDusen2.Size = new Size(687, 55);
            this.gbCalvanDusen2.TabIndex = 12;
            this.gbCalvanDusen2.TabStop = false;
            this.gbCalvanDusen2.Text = "CVD_2";
            // 
            // dtgLTUCVD_R0_2
            // 
            this.dtgLTUCVD_R0_2.AcceptsReturn = false;
            this.dtgLTUCVD_R0_2.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_R0_2.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_R0_2.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_R0_2.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_R0_2.AutoSize = true;
            this.dtgLTUCVD_R0_2.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_R0_2.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_R0_2.CaptionLabel = "CVD_R0";
            this.dtgLTUCVD_R0_2.CaptionUnit = null;
            this.dtgLTUCVD_R0_2.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_R0_2.CycleTimeText = 0;
            this.dtgLTUCVD_R0_2.CycleTimeUnit = 0;
            this.dtgLTUCVD_R0_2.HideSelection = true;
            this.dtgLTUCVD_R0_2.LabelTextId = "CVD_R0";
            this.dtgLTUCVD_R0_2.LeftLabel = 0;
            this.dtgLTUCVD_R0_2.LeftText = 80;
            this.dtgLTUCVD_R0_2.LeftUnit = 173;
            this.dtgLTUCVD_R0_2.Lines = new string[0];
            this.dtgLTUCVD_R0_2.Location = new Point(513, 20);
            this.dtgLTUCVD_R0_2.MaxLength = 32767;
            this.dtgLTUCVD_R0_2.MaxLimt = "";
            this.dtgLTUCVD_R0_2.MinLimt = "";
            this.dtgLTUCVD_R0_2.Multiline = false;
            this.dtgLTUCVD_R0_2.Name = "dtgLTUCVD_R0_2";
            this.dtgLTUCVD_R0_2.ObjectNameDispVal = "";
            this.dtgLTUCVD_R0_2.ObjectNameText = "TB1__CVD_2_3";
            this.dtgLTUCVD_R0_2.ObjectNameUnit = "";
            this.dtgLTUCVD_R0_2.PasswordChar = '\0';
            this.dtgLTUCVD_R0_2.ReadOnly = false;
            this.dtgLTUCVD_R0_2.RegisterStatusText = false;
            this.dtgLTUCVD_R0_2.RegisterStatusUnit = false;
            this.dtgLTUCVD_R0_2.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_R0_2.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_R0_2.SetPrecision = 2;
            this.dtgLTUCVD_R0_2.ShowIcon = true;
            this.dtgLTUCVD_R0_2.Size = new Size(168, 20);
            this.dtgLTUCVD_R0_2.SuppressResize = true;
            this.dtgLTUCVD_R0_2.TabIndex = 7;
            this.dtgLTUCVD_R0_2.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_R0_2.TextWidth = 87;
            this.dtgLTUCVD_R0_2.ToolTipIcon = null;
            this.dtgLTUCVD_R0_2.ToolTipText = "";
            this.dtgLTUCVD_R0_2.UnitTextId = "";
            this.dtgLTUCVD_R0_2.UseSystemPasswordChar = false;
            this.dtgLTUCVD_R0_2.VisibleLabel = true;
            this.dtgLTUCVD_R0_2.VisibleUnit = false;
            this.dtgLTUCVD_R0_2.WidthLabel = 50;
            this.dtgLTUCVD_R0_2.WidthUnit = 16;
            this.dtgLTUCVD_R0_2.WordWrap = true;
            // 
            // dtgLTUCVD_C_2
            // 
            this.dtgLTUCVD_C_2.AcceptsReturn = false;
            this.dtgLTUCVD_C_2.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_C_2.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_C_2.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_C_2.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_C_2.AutoSize = true;
            this.dtgLTUCVD_C_2.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_C_2.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_C_2.CaptionLabel = "CVD_C";
            this.dtgLTUCVD_C_2.CaptionUnit = null;
            this.dtgLTUCVD_C_2.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_C_2.CycleTimeText = 0;
            this.dtgLTUCVD_C_2.CycleTimeUnit = 0;
            this.dtgLTUCVD_C_2.HideSelection = true;
            this.dtgLTUCVD_C_2.LabelTextId = "CVD_C";
            this.dtgLTUCVD_C_2.LeftLabel = 0;
            this.dtgLTUCVD_C_2.LeftText = 70;
            this.dtgLTUCVD_C_2.LeftUnit = 152;
            this.dtgLTUCVD_C_2.Lines = new string[0];
            this.dtgLTUCVD_C_2.Location = new Point(344, 20);
            this.dtgLTUCVD_C_2.MaxLength = 32767;
            this.dtgLTUCVD_C_2.MaxLimt = "";
            this.dtgLTUCVD_C_2.MinLimt = "";
            this.dtgLTUCVD_C_2.Multiline = false;
            this.dtgLTUCVD_C_2.Name = "dtgLTUCVD_C_2";
            this.dtgLTUCVD_C_2.ObjectNameDispVal = "";
            this.dtgLTUCVD_C_2.ObjectNameText = "TB1__CVD_2_2";
            this.dtgLTUCVD_C_2.ObjectNameUnit = "";
            this.dtgLTUCVD_C_2.PasswordChar = '\0';
            this.dtgLTUCVD_C_2.ReadOnly = false;
            this.dtgLTUCVD_C_2.RegisterStatusText = false;
            this.dtgLTUCVD_C_2.RegisterStatusUnit = false;
            this.dtgLTUCVD_C_2.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_C_2.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_C_2.SetPrecision = 0;
            this.dtgLTUCVD_C_2.ShowIcon = true;
            this.dtgLTUCVD_C_2.Size = new Size(147, 20);
            this.dtgLTUCVD_C_2.SuppressResize = true;
            this.dtgLTUCVD_C_2.TabIndex = 6;
            this.dtgLTUCVD_C_2.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_C_2.TextWidth = 76;
            this.dtgLTUCVD_C_2.ToolTipIcon = null;
            this.dtgLTUCVD_C_2.ToolTipText = "";
            this.dtgLTUCVD_C_2.UnitTextId = "";
            this.dtgLTUCVD_C_2.UseSystemPasswordChar = false;
            this.dtgLTUCVD_C_2.VisibleLabel = true;
            this.dtgLTUCVD_C_2.VisibleUnit = false;
            this.dtgLTUCVD_C_2.WidthLabel = 40;
            this.dtgLTUCVD_C_2.WidthUnit = 14;
            this.dtgLTUCVD_C_2.WordWrap = true;
            // 
            // dtgLTUCVD_B_2
            // 
            this.dtgLTUCVD_B_2.AcceptsReturn = false;
            this.dtgLTUCVD_B_2.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_B_2.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_B_2.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_B_2.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_B_2.AutoSize = true;
            this.dtgLTUCVD_B_2.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_B_2.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_B_2.CaptionLabel = "CVD_B";
            this.dtgLTUCVD_B_2.CaptionUnit = null;
            this.dtgLTUCVD_B_2.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_B_2.CycleTimeText = 0;
            this.dtgLTUCVD_B_2.CycleTimeUnit = 0;
            this.dtgLTUCVD_B_2.HideSelection = true;
            this.dtgLTUCVD_B_2.LabelTextId = "CVD_B";
            this.dtgLTUCVD_B_2.LeftLabel = 0;
            this.dtgLTUCVD_B_2.LeftText = 70;
            this.dtgLTUCVD_B_2.LeftUnit = 152;
            this.dtgLTUCVD_B_2.Lines = new string[0];
            this.dtgLTUCVD_B_2.Location = new Point(174, 20);
            this.dtgLTUCVD_B_2.MaxLength = 32767;
            this.dtgLTUCVD_B_2.MaxLimt = "";
            this.dtgLTUCVD_B_2.MinLimt = "";
            this.dtgLTUCVD_B_2.Multiline = false;
            this.dtgLTUCVD_B_2.Name = "dtgLTUCVD_B_2";
            this.dtgLTUCVD_B_2.ObjectNameDispVal = "";
            this.dtgLTUCVD_B_2.ObjectNameText = "TB1__CVD_2_1";
            this.dtgLTUCVD_B_2.ObjectNameUnit = "";
            this.dtgLTUCVD_B_2.PasswordChar = '\0';
            this.dtgLTUCVD_B_2.ReadOnly = false;
            this.dtgLTUCVD_B_2.RegisterStatusText = false;
            this.dtgLTUCVD_B_2.RegisterStatusUnit = false;
            this.dtgLTUCVD_B_2.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_B_2.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_B_2.SetPrecision = 0;
            this.dtgLTUCVD_B_2.ShowIcon = true;
            this.dtgLTUCVD_B_2.Size = new Size(147, 20);
            this.dtgLTUCVD_B_2.SuppressResize = true;
            this.dtgLTUCVD_B_2.TabIndex = 5;
            this.dtgLTUCVD_B_2.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_B_2.TextWidth = 76;
            this.dtgLTUCVD_B_2.ToolTipIcon = null;
            this.dtgLTUCVD_B_2.ToolTipText = "";
            this.dtgLTUCVD_B_2.UnitTextId = "";
            this.dtgLTUCVD_B_2.UseSystemPasswordChar = false;
            this.dtgLTUCVD_B_2.VisibleLabel = true;
            this.dtgLTUCVD_B_2.VisibleUnit = false;
            this.dtgLTUCVD_B_2.WidthLabel = 40;
            this.dtgLTUCVD_B_2.WidthUnit = 14;
            this.dtgLTUCVD_B_2.WordWrap = true;
            // 
            // dtgLTUCVD_A_2
            // 
            this.dtgLTUCVD_A_2.AcceptsReturn = false;
            this.dtgLTUCVD_A_2.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_A_2.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_A_2.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_A_2.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_A_2.AutoSize = true;
            this.dtgLTUCVD_A_2.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_A_2.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_A_2.CaptionLabel = "CVD_A";
            this.dtgLTUCVD_A_2.CaptionUnit = null;
            this.dtgLTUCVD_A_2.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_A_2.CycleTimeText = 0;
            this.dtgLTUCVD_A_2.CycleTimeUnit = 0;
            this.dtgLTUCVD_A_2.HideSelection = true;
            this.dtgLTUCVD_A_2.LabelTextId = "CVD_A";
            this.dtgLTUCVD_A_2.LeftLabel = 0;
            this.dtgLTUCVD_A_2.LeftText = 70;
            this.dtgLTUCVD_A_2.LeftUnit = 152;
            this.dtgLTUCVD_A_2.Lines = new string[0];
            this.dtgLTUCVD_A_2.Location = new Point(8, 20);
            this.dtgLTUCVD_A_2.MaxLength = 32767;
            this.dtgLTUCVD_A_2.MaxLimt = "";
            this.dtgLTUCVD_A_2.MinLimt = "";
            this.dtgLTUCVD_A_2.Multiline = false;
            this.dtgLTUCVD_A_2.Name = "dtgLTUCVD_A_2";
            this.dtgLTUCVD_A_2.ObjectNameDispVal = "";
            this.dtgLTUCVD_A_2.ObjectNameText = "TB1__CVD_2_0";
            this.dtgLTUCVD_A_2.ObjectNameUnit = "";
            this.dtgLTUCVD_A_2.PasswordChar = '\0';
            this.dtgLTUCVD_A_2.ReadOnly = false;
            this.dtgLTUCVD_A_2.RegisterStatusText = false;
            this.dtgLTUCVD_A_2.RegisterStatusUnit = false;
            this.dtgLTUCVD_A_2.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_A_2.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_A_2.SetPrecision = 0;
            this.dtgLTUCVD_A_2.ShowIcon = true;
            this.dtgLTUCVD_A_2.Size = new Size(147, 20);
            this.dtgLTUCVD_A_2.SuppressResize = true;
            this.dtgLTUCVD_A_2.TabIndex = 4;
            this.dtgLTUCVD_A_2.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_A_2.TextWidth = 76;
            this.dtgLTUCVD_A_2.ToolTipIcon = null;
            this.dtgLTUCVD_A_2.ToolTipText = "";
            this.dtgLTUCVD_A_2.UnitTextId = "";
            this.dtgLTUCVD_A_2.UseSystemPasswordChar = false;
            this.dtgLTUCVD_A_2.VisibleLabel = true;
            this.dtgLTUCVD_A_2.VisibleUnit = false;
            this.dtgLTUCVD_A_2.WidthLabel = 40;
            this.dtgLTUCVD_A_2.WidthUnit = 14;
            this.dtgLTUCVD_A_2.WordWrap = true;
            // 
            // gbCalvanDusen1
            // 
            this.gbCalvanDusen1.Controls.Add(this.dtgLTUCVD_R0_1);
            this.gbCalvanDusen1.Controls.Add(this.dtgLTUCVD_C_1);
            this.gbCalvanDusen1.Controls.Add(this.dtgLTUCVD_B_1);
            this.gbCalvanDusen1.Controls.Add(this.dtgLTUCVD_A_1);
            this.gbCalvanDusen1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbCalvanDusen1.Location = new Point(8, 20);
            this.gbCalvanDusen1.Name = "gbCalvanDusen1";
            this.gbCalvanDusen1.Size = new Size(687, 55);
            this.gbCalvanDusen1.TabIndex = 11;
            this.gbCalvanDusen1.TabStop = false;
            this.gbCalvanDusen1.Text = "CVD_1";
            // 
            // dtgLTUCVD_R0_1
            // 
            this.dtgLTUCVD_R0_1.AcceptsReturn = false;
            this.dtgLTUCVD_R0_1.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_R0_1.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_R0_1.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_R0_1.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_R0_1.AutoSize = true;
            this.dtgLTUCVD_R0_1.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_R0_1.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_R0_1.CaptionLabel = "CVD_R0";
            this.dtgLTUCVD_R0_1.CaptionUnit = null;
            this.dtgLTUCVD_R0_1.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_R0_1.CycleTimeText = 0;
            this.dtgLTUCVD_R0_1.CycleTimeUnit = 0;
            this.dtgLTUCVD_R0_1.HideSelection = true;
            this.dtgLTUCVD_R0_1.LabelTextId = "CVD_R0";
            this.dtgLTUCVD_R0_1.LeftLabel = 0;
            this.dtgLTUCVD_R0_1.LeftText = 80;
            this.dtgLTUCVD_R0_1.LeftUnit = 173;
            this.dtgLTUCVD_R0_1.Lines = new string[0];
            this.dtgLTUCVD_R0_1.Location = new Point(513, 20);
            this.dtgLTUCVD_R0_1.MaxLength = 32767;
            this.dtgLTUCVD_R0_1.MaxLimt = "";
            this.dtgLTUCVD_R0_1.MinLimt = "";
            this.dtgLTUCVD_R0_1.Multiline = false;
            this.dtgLTUCVD_R0_1.Name = "dtgLTUCVD_R0_1";
            this.dtgLTUCVD_R0_1.ObjectNameDispVal = "";
            this.dtgLTUCVD_R0_1.ObjectNameText = "TB1__CVD_1_3";
            this.dtgLTUCVD_R0_1.ObjectNameUnit = "";
            this.dtgLTUCVD_R0_1.PasswordChar = '\0';
            this.dtgLTUCVD_R0_1.ReadOnly = false;
            this.dtgLTUCVD_R0_1.RegisterStatusText = false;
            this.dtgLTUCVD_R0_1.RegisterStatusUnit = false;
            this.dtgLTUCVD_R0_1.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_R0_1.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_R0_1.SetPrecision = 2;
            this.dtgLTUCVD_R0_1.ShowIcon = true;
            this.dtgLTUCVD_R0_1.Size = new Size(168, 20);
            this.dtgLTUCVD_R0_1.SuppressResize = true;
            this.dtgLTUCVD_R0_1.TabIndex = 3;
            this.dtgLTUCVD_R0_1.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_R0_1.TextWidth = 87;
            this.dtgLTUCVD_R0_1.ToolTipIcon = null;
            this.dtgLTUCVD_R0_1.ToolTipText = "";
            this.dtgLTUCVD_R0_1.UnitTextId = "";
            this.dtgLTUCVD_R0_1.UseSystemPasswordChar = false;
            this.dtgLTUCVD_R0_1.VisibleLabel = true;
            this.dtgLTUCVD_R0_1.VisibleUnit = false;
            this.dtgLTUCVD_R0_1.WidthLabel = 50;
            this.dtgLTUCVD_R0_1.WidthUnit = 16;
            this.dtgLTUCVD_R0_1.WordWrap = true;
            // 
            // dtgLTUCVD_C_1
            // 
            this.dtgLTUCVD_C_1.AcceptsReturn = false;
            this.dtgLTUCVD_C_1.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_C_1.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_C_1.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_C_1.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_C_1.AutoSize = true;
            this.dtgLTUCVD_C_1.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_C_1.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_C_1.CaptionLabel = "CVD_C";
            this.dtgLTUCVD_C_1.CaptionUnit = null;
            this.dtgLTUCVD_C_1.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_C_1.CycleTimeText = 0;
            this.dtgLTUCVD_C_1.CycleTimeUnit = 0;
            this.dtgLTUCVD_C_1.HideSelection = true;
            this.dtgLTUCVD_C_1.LabelTextId = "CVD_C";
            this.dtgLTUCVD_C_1.LeftLabel = 0;
            this.dtgLTUCVD_C_1.LeftText = 70;
            this.dtgLTUCVD_C_1.LeftUnit = 152;
            this.dtgLTUCVD_C_1.Lines = new string[0];
            this.dtgLTUCVD_C_1.Location = new Point(344, 20);
            this.dtgLTUCVD_C_1.MaxLength = 32767;
            this.dtgLTUCVD_C_1.MaxLimt = "";
            this.dtgLTUCVD_C_1.MinLimt = "";
            this.dtgLTUCVD_C_1.Multiline = false;
            this.dtgLTUCVD_C_1.Name = "dtgLTUCVD_C_1";
            this.dtgLTUCVD_C_1.ObjectNameDispVal = "";
            this.dtgLTUCVD_C_1.ObjectNameText = "TB1__CVD_1_2";
            this.dtgLTUCVD_C_1.ObjectNameUnit = "";
            this.dtgLTUCVD_C_1.PasswordChar = '\0';
            this.dtgLTUCVD_C_1.ReadOnly = false;
            this.dtgLTUCVD_C_1.RegisterStatusText = false;
            this.dtgLTUCVD_C_1.RegisterStatusUnit = false;
            this.dtgLTUCVD_C_1.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_C_1.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_C_1.SetPrecision = 0;
            this.dtgLTUCVD_C_1.ShowIcon = true;
            this.dtgLTUCVD_C_1.Size = new Size(147, 20);
            this.dtgLTUCVD_C_1.SuppressResize = true;
            this.dtgLTUCVD_C_1.TabIndex = 2;
            this.dtgLTUCVD_C_1.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_C_1.TextWidth = 76;
            this.dtgLTUCVD_C_1.ToolTipIcon = null;
            this.dtgLTUCVD_C_1.ToolTipText = "";
            this.dtgLTUCVD_C_1.UnitTextId = "";
            this.dtgLTUCVD_C_1.UseSystemPasswordChar = false;
            this.dtgLTUCVD_C_1.VisibleLabel = true;
            this.dtgLTUCVD_C_1.VisibleUnit = false;
            this.dtgLTUCVD_C_1.WidthLabel = 40;
            this.dtgLTUCVD_C_1.WidthUnit = 14;
            this.dtgLTUCVD_C_1.WordWrap = true;
            // 
            // dtgLTUCVD_B_1
            // 
            this.dtgLTUCVD_B_1.AcceptsReturn = false;
            this.dtgLTUCVD_B_1.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_B_1.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_B_1.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_B_1.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_B_1.AutoSize = true;
            this.dtgLTUCVD_B_1.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_B_1.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_B_1.CaptionLabel = "CVD_B";
            this.dtgLTUCVD_B_1.CaptionUnit = null;
            this.dtgLTUCVD_B_1.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_B_1.CycleTimeText = 0;
            this.dtgLTUCVD_B_1.CycleTimeUnit = 0;
            this.dtgLTUCVD_B_1.HideSelection = true;
            this.dtgLTUCVD_B_1.LabelTextId = "CVD_B";
            this.dtgLTUCVD_B_1.LeftLabel = 0;
            this.dtgLTUCVD_B_1.LeftText = 70;
            this.dtgLTUCVD_B_1.LeftUnit = 152;
            this.dtgLTUCVD_B_1.Lines = new string[0];
            this.dtgLTUCVD_B_1.Location = new Point(174, 20);
            this.dtgLTUCVD_B_1.MaxLength = 32767;
            this.dtgLTUCVD_B_1.MaxLimt = "";
            this.dtgLTUCVD_B_1.MinLimt = "";
            this.dtgLTUCVD_B_1.Multiline = false;
            this.dtgLTUCVD_B_1.Name = "dtgLTUCVD_B_1";
            this.dtgLTUCVD_B_1.ObjectNameDispVal = "";
            this.dtgLTUCVD_B_1.ObjectNameText = "TB1__CVD_1_1";
            this.dtgLTUCVD_B_1.ObjectNameUnit = "";
            this.dtgLTUCVD_B_1.PasswordChar = '\0';
            this.dtgLTUCVD_B_1.ReadOnly = false;
            this.dtgLTUCVD_B_1.RegisterStatusText = false;
            this.dtgLTUCVD_B_1.RegisterStatusUnit = false;
            this.dtgLTUCVD_B_1.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_B_1.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_B_1.SetPrecision = 0;
            this.dtgLTUCVD_B_1.ShowIcon = true;
            this.dtgLTUCVD_B_1.Size = new Size(147, 20);
            this.dtgLTUCVD_B_1.SuppressResize = true;
            this.dtgLTUCVD_B_1.TabIndex = 1;
            this.dtgLTUCVD_B_1.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_B_1.TextWidth = 76;
            this.dtgLTUCVD_B_1.ToolTipIcon = null;
            this.dtgLTUCVD_B_1.ToolTipText = "";
            this.dtgLTUCVD_B_1.UnitTextId = "";
            this.dtgLTUCVD_B_1.UseSystemPasswordChar = false;
            this.dtgLTUCVD_B_1.VisibleLabel = true;
            this.dtgLTUCVD_B_1.VisibleUnit = false;
            this.dtgLTUCVD_B_1.WidthLabel = 40;
            this.dtgLTUCVD_B_1.WidthUnit = 14;
            this.dtgLTUCVD_B_1.WordWrap = true;
            // 
            // dtgLTUCVD_A_1
            // 
            this.dtgLTUCVD_A_1.AcceptsReturn = false;
            this.dtgLTUCVD_A_1.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_A_1.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLTUCVD_A_1.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLTUCVD_A_1.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLTUCVD_A_1.AutoSize = true;
            this.dtgLTUCVD_A_1.BackColorControl = SystemColors.Window;
            this.dtgLTUCVD_A_1.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLTUCVD_A_1.CaptionLabel = "CVD_A";
            this.dtgLTUCVD_A_1.CaptionUnit = null;
            this.dtgLTUCVD_A_1.CharacterCasing = CharacterCasing.Normal;
            this.dtgLTUCVD_A_1.CycleTimeText = 0;
            this.dtgLTUCVD_A_1.CycleTimeUnit = 0;
            this.dtgLTUCVD_A_1.HideSelection = true;
            this.dtgLTUCVD_A_1.LabelTextId = "CVD_A";
            this.dtgLTUCVD_A_1.LeftLabel = 0;
            this.dtgLTUCVD_A_1.LeftText = 70;
            this.dtgLTUCVD_A_1.LeftUnit = 152;
            this.dtgLTUCVD_A_1.Lines = new string[0];
            this.dtgLTUCVD_A_1.Location = new Point(8, 20);
            this.dtgLTUCVD_A_1.MaxLength = 32767;
            this.dtgLTUCVD_A_1.MaxLimt = "";
            this.dtgLTUCVD_A_1.MinLimt = "";
            this.dtgLTUCVD_A_1.Multiline = false;
            this.dtgLTUCVD_A_1.Name = "dtgLTUCVD_A_1";
            this.dtgLTUCVD_A_1.ObjectNameDispVal = "";
            this.dtgLTUCVD_A_1.ObjectNameText = "TB1__CVD_1_0";
            this.dtgLTUCVD_A_1.ObjectNameUnit = "";
            this.dtgLTUCVD_A_1.PasswordChar = '\0';
            this.dtgLTUCVD_A_1.ReadOnly = false;
            this.dtgLTUCVD_A_1.RegisterStatusText = false;
            this.dtgLTUCVD_A_1.RegisterStatusUnit = false;
            this.dtgLTUCVD_A_1.ScrollBars = ScrollBars.None;
            this.dtgLTUCVD_A_1.SetIcon = ParameterIcon.None;
            this.dtgLTUCVD_A_1.SetPrecision = 0;
            this.dtgLTUCVD_A_1.ShowIcon = true;
            this.dtgLTUCVD_A_1.Size = new Size(147, 20);
            this.dtgLTUCVD_A_1.SuppressResize = true;
            this.dtgLTUCVD_A_1.TabIndex = 0;
            this.dtgLTUCVD_A_1.TextAlign = HorizontalAlignment.Right;
            this.dtgLTUCVD_A_1.TextWidth = 76;
            this.dtgLTUCVD_A_1.ToolTipIcon = null;
            this.dtgLTUCVD_A_1.ToolTipText = "";
            this.dtgLTUCVD_A_1.UnitTextId = "";
            this.dtgLTUCVD_A_1.UseSystemPasswordChar = false;
            this.dtgLTUCVD_A_1.VisibleLabel = true;
            this.dtgLTUCVD_A_1.VisibleUnit = false;
            this.dtgLTUCVD_A_1.WidthLabel = 40;
            this.dtgLTUCVD_A_1.WidthUnit = 14;
            this.dtgLTUCVD_A_1.WordWrap = true;
            // 
            // panelUserCurves
            // 
            this.panelUserCurves.AutoScroll = true;
            this.panelUserCurves.Controls.Add(this.gbCustSpecCurve);
            this.panelUserCurves.Dock = DockStyle.Fill;
            this.panelUserCurves.Location = new Point(0, 0);
            this.panelUserCurves.Name = "panelUserCurves";
            this.panelUserCurves.Size = new Size(777, 485);
            this.panelUserCurves.TabIndex = 1;
            // 
            // gbCustSpecCurve
            // 
            this.gbCustSpecCurve.Controls.Add(this.panelCurve2);
            this.gbCustSpecCurve.Controls.Add(this.btnSavetoDevice);
            this.gbCustSpecCurve.Controls.Add(this.btnLoadfromDevice);
            this.gbCustSpecCurve.Controls.Add(this.dtgLblCmbUnit2);
            this.gbCustSpecCurve.Controls.Add(this.dtgLblCmbUnit1);
            this.gbCustSpecCurve.Controls.Add(this.panelCurve1);
            this.gbCustSpecCurve.Controls.Add(this.dtgLCUInputEngUnit);
            this.gbCustSpecCurve.Controls.Add(this.dtgLCUOutputEngUnit);
            this.gbCustSpecCurve.Location = new Point(18, 13);
            this.gbCustSpecCurve.Name = "gbCustSpecCurve";
            this.gbCustSpecCurve.Size = new Size(570, 439);
            this.gbCustSpecCurve.TabIndex = 0;
            this.gbCustSpecCurve.TabStop = false;
            this.gbCustSpecCurve.Text = "SENSOR1";
            // 
            // panelCurve2
            // 
            this.panelCurve2.Controls.Add(this.gbCurve2);
            this.panelCurve2.Location = new Point(6, 73);
            this.panelCurve2.Name = "panelCurve2";
            this.panelCurve2.Size = new Size(554, 321);
            this.panelCurve2.TabIndex = 15;
            // 
            // gbCurve2
            // 
            this.gbCurve2.Controls.Add(this.grdUserCurve2);
            this.gbCurve2.Controls.Add(this.btnValidateTable2);
            this.gbCurve2.Controls.Add(this.btnSortRows2);
            this.gbCurve2.Location = new Point(8, 11);
            this.gbCurve2.Name = "gbCurve2";
            this.gbCurve2.Size = new Size(540, 303);
            this.gbCurve2.TabIndex = 1;
            this.gbCurve2.TabStop = false;
            this.gbCurve2.Text = "CURVE2";
            // 
            // grdUserCurve2
            // 
            this.grdUserCurve2.AllowUserToAddRows = false;
            this.grdUserCurve2.AllowUserToDeleteRows = false;
            this.grdUserCurve2.AllowUserToResizeColumns = false;
            this.grdUserCurve2.AllowUserToResizeRows = false;
            this.grdUserCurve2.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.grdUserCurve2.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.grdUserCurve2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdUserCurve2.ColumnHeadersHeight = 25;
            this.grdUserCurve2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.grdUserCurve2.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdUserCurve2.EnableHeadersVisualStyles = false;
            this.grdUserCurve2.GridColor = Color.FromArgb(240, 240, 240);
            this.grdUserCurve2.Location = new Point(8, 20);
            this.grdUserCurve2.Name = "grdUserCurve2";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.grdUserCurve2.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdUserCurve2.RowHeadersWidth = 50;
            this.grdUserCurve2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.grdUserCurve2.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdUserCurve2.RowTemplate.Resizable = DataGridViewTriState.False;
            this.grdUserCurve2.ScrollBars = ScrollBars.Vertical;
            this.grdUserCurve2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdUserCurve2.ShowEditingIcon = false;
            this.grdUserCurve2.Size = new Size(384, 269);
            this.grdUserCurve2.TabIndex = 4;
            this.grdUserCurve2.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdUserCurve2_EditingControlShowing);
            this.grdUserCurve2.KeyDown += new KeyEventHandler(this.grdUserCurve_KeyDown);
            // 
            // btnValidateTable2
            // 
            this.btnValidateTable2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnValidateTable2.Location = new Point(433, 159);
            this.btnValidateTable2.Name = "btnValidateTable2";
            this.btnValidateTable2.Size = new Size(100, 23);
            this.btnValidateTable2.TabIndex = 3;
            this.btnValidateTable2.Text = "VALIDATETABLE";
            this.btnValidateTable2.UseVisualStyleBackColor = true;
            this.btnValidateTable2.MouseHover += new EventHandler(this.btnValidateTable2_MouseHover);
            // 
            // btnSortRows2
            // 
            this.btnSortRows2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSortRows2.Location = new Point(433, 131);
            this.btnSortRows2.Name = "btnSortRows2";
            this.btnSortRows2.Size = new Size(100, 23);
            this.btnSortRows2.TabIndex = 2;
            this.btnSortRows2.Text = "SORTROWS";
            this.btnSortRows2.UseVisualStyleBackColor = true;
            this.btnSortRows2.MouseHover += new EventHandler(this.btnSortRows2_MouseHover);
            // 
            // btnSavetoDevice
            // 
            this.btnSavetoDevice.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSavetoDevice.Location = new Point(442, 400);
            this.btnSavetoDevice.Name = "btnSavetoDevice";
            this.btnSavetoDevice.Size = new Size(120, 23);
            this.btnSavetoDevice.TabIndex = 6;
            this.btnSavetoDevice.Text = "SAVETODEVICE";
            this.btnSavetoDevice.UseVisualStyleBackColor = true;
            this.btnSavetoDevice.Click += new EventHandler(this.btnSavetoDevice_Click);
            this.btnSavetoDevice.MouseHover += new EventHandler(this.btnSavetoDevice_MouseHover);
            // 
            // btnLoadfromDevice
            // 
            this.btnLoadfromDevice.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadfromDevice.Location = new Point(317, 400);
            this.btnLoadfromDevice.Name = "btnLoadfromDevice";
            this.btnLoadfromDevice.Size = new Size(120, 23);
            this.btnLoadfromDevice.TabIndex = 5;
            this.btnLoadfromDevice.Text = "LOADFROMDEVICE";
            this.btnLoadfromDevice.UseVisualStyleBackColor = true;
            this.btnLoadfromDevice.Click += new EventHandler(this.btnLoadfromDevice_Click);
            this.btnLoadfromDevice.MouseHover += new EventHandler(this.btnLoadfromDevice_MouseHover_1);
            // 
            // dtgLblCmbUnit2
            // 
            this.dtgLblCmbUnit2.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit2.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLblCmbUnit2.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLblCmbUnit2.BackColorControl = SystemColors.Window;
            this.dtgLblCmbUnit2.CaptionLabel = "OUTPUT_UNIT";
            this.dtgLblCmbUnit2.CaptionUnit = null;
            this.dtgLblCmbUnit2.ComboWidth = 198;
            this.dtgLblCmbUnit2.CycleTimeCombo = 0;
            this.dtgLblCmbUnit2.DataSource = null;
            this.dtgLblCmbUnit2.DrawMode = DrawMode.Normal;
            this.dtgLblCmbUnit2.DropDownHeight = 106;
            this.dtgLblCmbUnit2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLblCmbUnit2.DropDownWidth = 120;
            this.dtgLblCmbUnit2.Editable = true;
            this.dtgLblCmbUnit2.FlatStyle = FlatStyle.Standard;
            this.dtgLblCmbUnit2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtgLblCmbUnit2.FormatInfo = null;
            this.dtgLblCmbUnit2.FormattingEnabled = true;
            this.dtgLblCmbUnit2.IntegralHeight = true;
            this.dtgLblCmbUnit2.ItemHeight = 13;
            this.dtgLblCmbUnit2.LabelTextId = "OUTPUT_UNIT";
            this.dtgLblCmbUnit2.LeftCombo = 130;
            this.dtgLblCmbUnit2.LeftLabel = 0;
            this.dtgLblCmbUnit2.LeftUnit = 334;
            this.dtgLblCmbUnit2.Location = new Point(8, 47);
            this.dtgLblCmbUnit2.MaxDropDownItems = 8;
            this.dtgLblCmbUnit2.MaxLength = 0;
            this.dtgLblCmbUnit2.Name = "dtgLblCmbUnit2";
            this.dtgLblCmbUnit2.ObjectNameCombo = "TB1__FIXPOINT_OUT_UNIT_1";
            this.dtgLblCmbUnit2.ObjectNameUnit = "";
            this.dtgLblCmbUnit2.RegisterStatusCombo = false;
            this.dtgLblCmbUnit2.RegisterStatusUnit = false;
            this.dtgLblCmbUnit2.SelectedIndex = -1;
            this.dtgLblCmbUnit2.SelectedItem = null;
            this.dtgLblCmbUnit2.SelectedValue = null;
            this.dtgLblCmbUnit2.SetIcon = ComboParameterIcon.None;
            this.dtgLblCmbUnit2.ShowIcon = true;
            this.dtgLblCmbUnit2.Size = new Size(329, 21);
            this.dtgLblCmbUnit2.Sorted = false;
            this.dtgLblCmbUnit2.SuppressResize = true;
            this.dtgLblCmbUnit2.TabIndex = 1;
            this.dtgLblCmbUnit2.ToolTipIcon = null;
            this.dtgLblCmbUnit2.ToolTipText = "";
            this.dtgLblCmbUnit2.UnitTextId = "";
            this.dtgLblCmbUnit2.VisibleLabel = true;
            this.dtgLblCmbUnit2.VisibleUnit = false;
            this.dtgLblCmbUnit2.WidthLabel = 100;
            this.dtgLblCmbUnit2.WidthUnit = 29;
            // 
            // dtgLblCmbUnit1
            // 
            this.dtgLblCmbUnit1.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLblCmbUnit1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLblCmbUnit1.BackColorControl = SystemColors.Window;
            this.dtgLblCmbUnit1.CaptionLabel = "INPUT_UNIT";
            this.dtgLblCmbUnit1.CaptionUnit = null;
            this.dtgLblCmbUnit1.ComboWidth = 198;
            this.dtgLblCmbUnit1.CycleTimeCombo = 0;
            this.dtgLblCmbUnit1.DataSource = null;
            this.dtgLblCmbUnit1.DrawMode = DrawMode.Normal;
            this.dtgLblCmbUnit1.DropDownHeight = 106;
            this.dtgLblCmbUnit1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLblCmbUnit1.DropDownWidth = 120;
            this.dtgLblCmbUnit1.Editable = true;
            this.dtgLblCmbUnit1.FlatStyle = FlatStyle.Standard;
            this.dtgLblCmbUnit1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtgLblCmbUnit1.FormatInfo = null;
            this.dtgLblCmbUnit1.FormattingEnabled = true;
            this.dtgLblCmbUnit1.IntegralHeight = true;
            this.dtgLblCmbUnit1.ItemHeight = 13;
            this.dtgLblCmbUnit1.LabelTextId = "INPUT_UNIT";
            this.dtgLblCmbUnit1.LeftCombo = 130;
            this.dtgLblCmbUnit1.LeftLabel = 0;
            this.dtgLblCmbUnit1.LeftUnit = 334;
            this.dtgLblCmbUnit1.Location = new Point(8, 20);
            this.dtgLblCmbUnit1.MaxDropDownItems = 8;
            this.dtgLblCmbUnit1.MaxLength = 0;
            this.dtgLblCmbUnit1.Name = "dtgLblCmbUnit1";
            this.dtgLblCmbUnit1.ObjectNameCombo = "TB1__FIXPOINT_IN_UNIT_1";
            this.dtgLblCmbUnit1.ObjectNameUnit = "";
            this.dtgLblCmbUnit1.RegisterStatusCombo = false;
            this.dtgLblCmbUnit1.RegisterStatusUnit = false;
            this.dtgLblCmbUnit1.SelectedIndex = -1;
            this.dtgLblCmbUnit1.SelectedItem = null;
            this.dtgLblCmbUnit1.SelectedValue = null;
            this.dtgLblCmbUnit1.SetIcon = ComboParameterIcon.None;
            this.dtgLblCmbUnit1.ShowIcon = true;
            this.dtgLblCmbUnit1.Size = new Size(329, 21);
            this.dtgLblCmbUnit1.Sorted = false;
            this.dtgLblCmbUnit1.SuppressResize = true;
            this.dtgLblCmbUnit1.TabIndex = 0;
            this.dtgLblCmbUnit1.ToolTipIcon = null;
            this.dtgLblCmbUnit1.ToolTipText = "";
            this.dtgLblCmbUnit1.UnitTextId = "";
            this.dtgLblCmbUnit1.VisibleLabel = true;
            this.dtgLblCmbUnit1.VisibleUnit = false;
            this.dtgLblCmbUnit1.WidthLabel = 100;
            this.dtgLblCmbUnit1.WidthUnit = 29;
            // 
            // panelCurve1
            // 
            this.panelCurve1.Controls.Add(this.gbCurve1);
            this.panelCurve1.Location = new Point(6, 73);
            this.panelCurve1.Name = "panelCurve1";
            this.panelCurve1.Size = new Size(554, 321);
            this.panelCurve1.TabIndex = 22;
            // 
            // gbCurve1
            // 
            this.gbCurve1.Controls.Add(this.btnValidateTable1);
            this.gbCurve1.Controls.Add(this.btnSortRows1);
            this.gbCurve1.Controls.Add(this.grdUserCurve1);
            this.gbCurve1.Location = new Point(8, 11);
            this.gbCurve1.Name = "gbCurve1";
            this.gbCurve1.Size = new Size(540, 303);
            this.gbCurve1.TabIndex = 1;
            this.gbCurve1.TabStop = false;
            this.gbCurve1.Text = "CURVE1";
            // 
            // btnValidateTable1
            // 
            this.btnValidateTable1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnValidateTable1.Location = new Point(433, 159);
            this.btnValidateTable1.Name = "btnValidateTable1";
            this.btnValidateTable1.Size = new Size(100, 23);
            this.btnValidateTable1.TabIndex = 3;
            this.btnValidateTable1.Text = "VALIDATETABLE";
            this.btnValidateTable1.UseVisualStyleBackColor = true;
            this.btnValidateTable1.MouseHover += new EventHandler(this.btnValidateTable1_MouseHover);
            // 
            // btnSortRows1
            // 
            this.btnSortRows1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSortRows1.Location = new Point(433, 131);
            this.btnSortRows1.Name = "btnSortRows1";
            this.btnSortRows1.Size = new Size(100, 23);
            this.btnSortRows1.TabIndex = 2;
            this.btnSortRows1.Text = "SORTROWS";
            this.btnSortRows1.UseVisualStyleBackColor = true;
            this.btnSortRows1.MouseHover += new EventHandler(this.btnSortRows1_MouseHover);
            // 
            // grdUserCurve1
            // 
            this.grdUserCurve1.AllowUserToAddRows = false;
            this.grdUserCurve1.AllowUserToDeleteRows = false;
            this.grdUserCurve1.AllowUserToResizeColumns = false;
            this.grdUserCurve1.AllowUserToResizeRows = false;
            this.grdUserCurve1.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.grdUserCurve1.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.grdUserCurve1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.grdUserCurve1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdUserCurve1.ColumnHeadersHeight = 25;
            this.grdUserCurve1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.grdUserCurve1.DefaultCellStyle = dataGridViewCellStyle6;
            this.grdUserCurve1.EnableHeadersVisualStyles = false;
            this.grdUserCurve1.GridColor = Color.FromArgb(240, 240, 240);
            this.grdUserCurve1.Location = new Point(8, 20);
            this.grdUserCurve1.Name = "grdUserCurve1";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.grdUserCurve1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.grdUserCurve1.RowHeadersWidth = 50;
            this.grdUserCurve1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            this.grdUserCurve1.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.grdUserCurve1.RowTemplate.DefaultCellStyle.Format = "N2";
            this.grdUserCurve1.RowTemplate.DefaultCellStyle.NullValue = null;
            this.grdUserCurve1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.grdUserCurve1.ScrollBars = ScrollBars.Vertical;
            this.grdUserCurve1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdUserCurve1.ShowEditingIcon = false;
            this.grdUserCurve1.Size = new Size(384, 269);
            this.grdUserCurve1.TabIndex = 4;
            this.grdUserCurve1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdUserCurve1_EditingControlShowing);
            this.grdUserCurve1.KeyDown += new KeyEventHandler(this.grdUserCurve_KeyDown);
            // 
            // dtgLCUInputEngUnit
            // 
            this.dtgLCUInputEngUnit.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUInputEngUnit.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUInputEngUnit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLCUInputEngUnit.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUInputEngUnit.BackColorControl = SystemColors.Window;
            this.dtgLCUInputEngUnit.CaptionLabel = "INPUT_UNIT";
            this.dtgLCUInputEngUnit.CaptionUnit = null;
            this.dtgLCUInputEngUnit.ComboWidth = 198;
            this.dtgLCUInputEngUnit.CycleTimeCombo = 0;
            this.dtgLCUInputEngUnit.DataSource = null;
            this.dtgLCUInputEngUnit.DrawMode = DrawMode.Normal;
            this.dtgLCUInputEngUnit.DropDownHeight = 106;
            this.dtgLCUInputEngUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUInputEngUnit.DropDownWidth = 120;
            this.dtgLCUInputEngUnit.Editable = true;
            this.dtgLCUInputEngUnit.FlatStyle = FlatStyle.Standard;
            this.dtgLCUInputEngUnit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtgLCUInputEngUnit.FormatInfo = null;
            this.dtgLCUInputEngUnit.FormattingEnabled = true;
            this.dtgLCUInputEngUnit.IntegralHeight = true;
            this.dtgLCUInputEngUnit.ItemHeight = 13;
            this.dtgLCUInputEngUnit.LabelTextId = "INPUT_UNIT";
            this.dtgLCUInputEngUnit.LeftCombo = 130;
            this.dtgLCUInputEngUnit.LeftLabel = 0;
            this.dtgLCUInputEngUnit.LeftUnit = 334;
            this.dtgLCUInputEngUnit.Location = new Point(8, 20);
            this.dtgLCUInputEngUnit.MaxDropDownItems = 8;
            this.dtgLCUInputEngUnit.MaxLength = 0;
            this.dtgLCUInputEngUnit.Name = "dtgLCUInputEngUnit";
            this.dtgLCUInputEngUnit.ObjectNameCombo = "TB1__FIXPOINT_IN_UNIT_2";
            this.dtgLCUInputEngUnit.ObjectNameUnit = "";
            this.dtgLCUInputEngUnit.RegisterStatusCombo = false;
            this.dtgLCUInputEngUnit.RegisterStatusUnit = false;
            this.dtgLCUInputEngUnit.SelectedIndex = -1;
            this.dtgLCUInputEngUnit.SelectedItem = null;
            this.dtgLCUInputEngUnit.SelectedValue = null;
            this.dtgLCUInputEngUnit.SetIcon = ComboParameterIcon.None;
            this.dtgLCUInputEngUnit.ShowIcon = true;
            this.dtgLCUInputEngUnit.Size = new Size(329, 21);
            this.dtgLCUInputEngUnit.Sorted = false;
            this.dtgLCUInputEngUnit.SuppressResize = true;
            this.dtgLCUInputEngUnit.TabIndex = 2;
            this.dtgLCUInputEngUnit.ToolTipIcon = null;
            this.dtgLCUInputEngUnit.ToolTipText = "";
            this.dtgLCUInputEngUnit.UnitTextId = "";
            this.dtgLCUInputEngUnit.VisibleLabel = true;
            this.dtgLCUInputEngUnit.VisibleUnit = false;
            this.dtgLCUInputEngUnit.WidthLabel = 100;
            this.dtgLCUInputEngUnit.WidthUnit = 29;
            // 
            // dtgLCUOutputEngUnit
            // 
            this.dtgLCUOutputEngUnit.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLCUOutputEngUnit.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLCUOutputEngUnit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.dtgLCUOutputEngUnit.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.dtgLCUOutputEngUnit.BackColorControl = SystemColors.Window;
            this.dtgLCUOutputEngUnit.CaptionLabel = "OUTPUT_UNIT";
            this.dtgLCUOutputEngUnit.CaptionUnit = null;
            this.dtgLCUOutputEngUnit.ComboWidth = 198;
            this.dtgLCUOutputEngUnit.CycleTimeCombo = 0;
            this.dtgLCUOutputEngUnit.DataSource = null;
            this.dtgLCUOutputEngUnit.DrawMode = DrawMode.Normal;
            this.dtgLCUOutputEngUnit.DropDownHeight = 106;
            this.dtgLCUOutputEngUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtgLCUOutputEngUnit.DropDownWidth = 120;
            this.dtgLCUOutputEngUnit.Editable = true;
            this.dtgLCUOutputEngUnit.FlatStyle = FlatStyle.Standard;
            this.dtgLCUOutputEngUnit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtgLCUOutputEngUnit.FormatInfo = null;
            this.dtgLCUOutputEngUnit.FormattingEnabled = true;
            this.dtgLCUOutputEngUnit.IntegralHeight = true;
            this.dtgLCUOutputEngUnit.ItemHeight = 13;
            this.dtgLCUOutputEngUnit.LabelTextId = "OUTPUT_UNIT";
            this.dtgLCUOutputEngUnit.LeftCombo = 130;
            this.dtgLCUOutputEngUnit.LeftLabel = 0;
            this.dtgLCUOutputEngUnit.LeftUnit = 334;
            this.dtgLCUOutputEngUnit.Location = new Point(8, 47);
            this.dtgLCUOutputEngUnit.MaxDropDownItems = 8;
            this.dtgLCUOutputEngUnit.MaxLength = 0;
            this.dtgLCUOutputEngUnit.Name = "dtgLCUOutputEngUnit";
            this.dtgLCUOutputEngUnit.ObjectNameCombo = "TB1__FIXPOINT_OUT_UNIT_2";
            this.dtgLCUOutputEngUnit.ObjectNameUnit = "";
            this.dtgLCUOutputEngUnit.RegisterStatusCombo = false;
            this.dtgLCUOutputEngUnit.RegisterStatusUnit = false;
            this.dtgLCUOutputEngUnit.SelectedIndex = -1;
            this.dtgLCUOutputEngUnit.SelectedItem = null;
            this.dtgLCUOutputEngUnit.SelectedValue = null;
            this.dtgLCUOutputEngUnit.SetIcon = ComboParameterIcon.None;
            this.dtgLCUOutputEngUnit.ShowIcon = true;
            this.dtgLCUOutputEngUnit.Size = new Size(329, 21);
            this.dtgLCUOutputEngUnit.Sorted = false;
            this.dtgLCUOutputEngUnit.SuppressResize = true;
            this.dtgLCUOutputEngUnit.TabIndex = 2;
            this.dtgLCUOutputEngUnit.ToolTipIcon = null;
            this.dtgLCUOutputEngUnit.ToolTipText = "";
            this.dtgLCUOutputEngUnit.UnitTextId = "";
            this.dtgLCUOutputEngUnit.VisibleLabel = true;
            this.dtgLCUOutputEngUnit.VisibleUnit = false;
            this.dtgLCUOutputEngUnit.WidthLabel = 100;
            this.dtgLCUOutputEngUnit.WidthUnit = 29;
            // 
            // UserDefinedCurves
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.panelUserCurves);
            this.Controls.Add(this.panelCvdCoeff);
            this.Name = "UserDefinedCurves";
            this.Size = new Size(777, 485);
            this.panelCvdCoeff.ResumeLayout(false);
            this.gbCvdCoeff.ResumeLayout(false);
            this.gbCalvanDusen2.ResumeLayout(false);
            this.gbCalvanDusen2.PerformLayout();
            this.gbCalvanDusen1.ResumeLayout(false);
            this.gbCalvanDusen1.PerformLayout();
            this.panelUserCurves.ResumeLayout(false);
            this.gbCustSpecCurve.ResumeLayout(false);
            this.panelCurve2.ResumeLayout(false);
            this.gbCurve2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUserCurve2)).EndInit();
            this.panelCurve1.ResumeLayout(false);
            this.gbCurve1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUserCurve1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
