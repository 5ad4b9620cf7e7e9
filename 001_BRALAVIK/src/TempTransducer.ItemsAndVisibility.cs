/*
 * Registers the transmitter parameters this temperature view reads and writes with the applet item
 * manager, then answers questions about each sensor from those items' current values. It also
 * shows, hides or enables the sensor-specific and drift-monitoring controls. Shared state is the
 * item wrapper objDtgItems, the culture objCurrentCulture used to parse item values, and the
 * objAlwView reference used for the country code and resource strings. SetAlwaysViewObject has to
 * run before SetAppletItemManagRef, because registration reads the country code from objAlwView.
 * Any change to drift-monitoring visibility is reported through OnDriftChanged by ShowHideDrift.
 */
namespace BRALAVIK
{
    using DRAVEVIO.DTM500.Library;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public sealed partial class TempTransducer : UserControl, IView
    {
        /// <summary>
        /// Builds the item wrapper and registers each parameter by name as a Parameter item. A null
        /// result from Register means that registration failed. A failed registration is logged and
        /// clears flag, and a cleared flag only triggers the summary error below. The two
        /// TB1__LIN_TYPE registrations are logged but leave flag untouched. The method returns OK
        /// whether or not registration succeeded.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            bool flag;
            try
            {
                this.objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                flag = true;
                this.objCurrentCulture = new CultureInfo(this.objAlwView.GetCountryCode);
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__LIN_TYPE", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_LIN_TYPE");
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__LIN_TYPE2", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_LIN_TYPE2");
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__SENSOR_CONNECTION", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__SENSOR_CONNECTION2", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER2");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__RJ_TYPE", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_CJMODE1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__RJ_TYPE2", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_CJMODE2");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__FIXPOINT_IN_UNIT_1", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__FIXPOINT_OUT_UNIT_1", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__FIXPOINT_IN_UNIT_2", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__FIXPOINT_OUT_UNIT_2", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "MEASTYPE_SENSOR1", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "MEASTYPE_SENSOR2", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI2");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__DRIFT_DETECTION_ENABLE", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DriftMonitoring");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "&&CurrentLimitMax&&TB1__DRIFT_DETECTION_ENABLE", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object CURRENTLIMIT_MAX_DRIFTMONITORING");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__SENSOR_MEAS_TYPE", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object TB1__SENSOR_MEAS_TYPE");
                    flag = false;
                }
                // This is the only 16-bit item registered here. dtgDriftEnable_CheckedChanged
                // writes 1 or 0 to it.
                if (this.objDtgItems.Register(DataTypeId.UNSIGNED16, "ACTIVE_CHECK", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectACTIVE_CHECK");
                    flag = false;
                }
                // Handlers of OnDriftChanged may touch other controls, so when the call arrives
                // off the UI thread the notification is queued to the UI thread. BeginInvoke does
                // not wait, so registration returns before the handlers run.
                if (this.InvokeRequired)
                {
                    MethodInvoker method = delegate
                    {
                        this.ShowHideDrift();
                    };
                    base.BeginInvoke(method);
                }
                else
                {
                    this.ShowHideDrift();
                }
                // A single summary entry after the individual entries, so one failure or several
                // produce the same extra line.
                if (!flag)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Objects in Temp Transducer");
                }
            }
            catch (NullReferenceException exception)
            {
                // Only NullReferenceException is handled here; any other exception leaves the
                // method unhandled.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in Temp Transducer :" + exception.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + exception.StackTrace);
            }
            return ViewResult.OK;
        }

        /// <summary>
        /// Shows nothing itself; it just reports success to the caller.
        /// </summary>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Shows or hides the offline high and low range fields for sensor 2 and the separator
        /// label between them, all together.
        /// </summary>
        internal void SecondaryLimits_Visible(bool value)
        {
            this.dtgLTUSensor2HighRangeOffline.Visible = value;
            this.dtgLTUSensor2LowRangeOffline.Visible = value;
            this.lblSeparator2.Visible = value;
        }

        /// <summary>
        /// Drift monitoring is allowed exactly when its group box is visible; no separate flag is
        /// stored. The setter sets that visibility and then makes the limit and time-limit fields
        /// match the enable checkbox. It moves the group 11 pixels to the right of the noise filter
        /// group at the same top; for example, a filter at X=10 that is 200 wide puts the drift
        /// group at X=221. Last, it raises OnDriftChanged.
        /// </summary>
        internal bool DriftMointoringAllowed
        {
            get
            {
                if (this.gbDriftMonitoring.Visible)
                {
                    return true;
                }
                return false;
            }
            set
            {
                this.gbDriftMonitoring.Visible = value;
                if (this.dtgDriftEnable.CheckState == CheckState.Checked)
                {
                    this.dtgLTUdriftLimit.Enabled = true;
                    this.dtgLCUdriftTimeLimit.Enabled = true;
                }
                else
                {
                    this.dtgLTUdriftLimit.Enabled = false;
                    this.dtgLCUdriftTimeLimit.Enabled = false;
                }
                this.gbDriftMonitoring.Location = new Point(this.gbNoiseFilter.Location.X + this.gbNoiseFilter.Width + 11, this.gbNoiseFilter.Location.Y);
                this.ShowHideDrift();
            }
        }

        /// <summary>
        /// Raises OnDriftChanged with the group box's current visibility. When there are no
        /// subscribers, the null-conditional call does nothing.
        /// </summary>
        internal void ShowHideDrift()
        {
            ShowHideEventArgs e = new ShowHideEventArgs(this.gbDriftMonitoring.Visible);
            this.OnDriftChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Index 0 selects sensor 1 and any other index selects sensor 2. The same convention holds
        /// for every per-sensor helper below.
        /// </summary>
        private void WireNumber_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLCUconnection1.Visible = value;
            }
            else
            {
                this.dtgLCUconnection2.Visible = value;
            }
        }

        private void ColdJunctionExternal_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLTUColdJuncTemp1.Visible = value;
            }
            else
            {
                this.dtgLTUColdJuncTemp2.Visible = value;
            }
        }

        private void ColdJunctionMode_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLCUcoldJunction1.Visible = value;
            }
            else
            {
                this.dtgLCUcoldJunction2.Visible = value;
            }
        }

        private void WireResistance_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLTUwireResistance1.Visible = value;
            }
            else
            {
                this.dtgLTUwireResistance2.Visible = value;
            }
        }

        /// <summary>
        /// Shows the sensor 2 offline offset field unless the value exactly equals
        /// Constants.LT_OFF. The comparison is an exact double equality.
        /// </summary>
        private void EnableDiasbleBias2(double value)
        {
            if (value == Constants.LT_OFF)
            {
                this.dtgLTUoffset2Offline.Visible = false;
            }
            else
            {
                this.dtgLTUoffset2Offline.Visible = true;
            }
        }

        /// <summary>
        /// True only for the single unit code 0x501 (1281).
        /// </summary>
        private static bool IsResUnit(int UnitCode)
        {
            if (UnitCode == 0x501)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for the single unit code 0x4db (1243).
        /// </summary>
        private static bool IsVolUnit(int UnitCode)
        {
            if (UnitCode == 0x4db)
            {
                return true;
            }
            return false;
        }

        private static bool IsTempUnit(int UnitCode)
        {
            bool flag = false;
            // The range is inclusive, so exactly the four codes 0x3e8 to 0x3eb (1000 to 1003)
            // count as temperature units.
            if ((UnitCode >= 0x3e8) && (UnitCode <= 0x3eb))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Reads the measurement-type item of the chosen sensor and parses it with the current
        /// culture. It returns true when the value equals Constants.RESISTANCE or
        /// Constants.COMBISENSOR, so a combination sensor counts as a resistor here.
        /// </summary>
        private bool isResistor(int Index)
        {
            bool flag = false;
            double num = 0.0;
            if (Index == 0)
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_SENSOR1"), this.objCurrentCulture.NumberFormat);
            }
            else
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_SENSOR2"), this.objCurrentCulture.NumberFormat);
            }
            if ((num == Constants.RESISTANCE) || (num == Constants.COMBISENSOR))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }        

        /// <summary>
        /// Same lookup as isResistor, but true only for Constants.VOLTAGE.
        /// </summary>
        private bool IsVoltage(int Index)
        {
            bool flag = false;
            double num = 0.0;
            if (Index == 0)
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_SENSOR1"), this.objCurrentCulture.NumberFormat);
            }
            else
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_SENSOR2"), this.objCurrentCulture.NumberFormat);
            }
            if (num == Constants.VOLTAGE)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }        

        /// <summary>
        /// Same lookup as isResistor, but true only for Constants.FREESTYLE.
        /// </summary>
        private bool IsFreestyle(int Index)
        {
            bool flag = false;
            double num = 0.0;
            if (Index == 0)
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_SENSOR1"), this.objCurrentCulture.NumberFormat);
            }
            else
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_SENSOR2"), this.objCurrentCulture.NumberFormat);
            }
            if (num == Constants.FREESTYLE)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        

        /// <summary>
        /// Reads TB1__RJ_TYPE or TB1__RJ_TYPE2 for the chosen sensor. The mode counts as fixed only
        /// when the parsed value is exactly 2.0; every other value counts as not fixed.
        /// </summary>
        private bool CjcModeIsFixed(int Index)
        {
            bool flag = false;
            double num = 0.0;
            if (Index == 0)
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE"), this.objCurrentCulture.NumberFormat);
            }
            else
            {
                num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE2"), this.objCurrentCulture.NumberFormat);
            }
            if (num == 2.0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Sets visibility first, which also syncs the field states and raises OnDriftChanged. When
        /// drift monitoring is disallowed, it also writes 0 to the drift-enable parameter, so
        /// detection is switched off on the item and not merely hidden.
        /// </summary>
        private void AllowDriftMointoring(bool value)
        {
            this.DriftMointoringAllowed = value;
            if (!value)
            {
                this.objDtgItems.PutItemValue("TB1__DRIFT_DETECTION_ENABLE", 0);
            }
        }

        /// <summary>
        /// Each control's current text serves as the resource key, and the control's text is
        /// replaced by the string looked up for it. A null view leaves the text and the culture
        /// unchanged. The culture is rebuilt from the same view, so later value parsing follows its
        /// country code.
        /// </summary>
        public void RefreshStrings(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                this.gbDriftMonitoring.Text = objAlwaysView.LoadResString(this.gbDriftMonitoring.Text);
                this.gbNoiseFilter.Text = objAlwaysView.LoadResString(this.gbNoiseFilter.Text);
                this.gbSensor1_Offline.Text = objAlwaysView.LoadResString(this.gbSensor1_Offline.Text);
                this.gbSensor2_Offline.Text = objAlwaysView.LoadResString(this.gbSensor2_Offline.Text);
                this.gbMeasType_Offline.Text = objAlwaysView.LoadResString(this.gbMeasType_Offline.Text);
                this.lblSV1.Text = objAlwaysView.LoadResString(this.lblSV1.Text);
                this.lblSV2.Text = objAlwaysView.LoadResString(this.lblSV2.Text);
                this.objCurrentCulture = new CultureInfo(objAlwaysView.GetCountryCode);
            }
        }

        /// <summary>
        /// The stored reference is later read by SetAppletItemManagRef for the country code and by
        /// SetPrimaryValueText for captions.
        /// </summary>
        public void SetAlwaysViewObject(IAlwaysView objAlwaysView)
        {
            this.objAlwView = objAlwaysView;
        }

        /// <summary>
        /// Sets the shared COMBO_WIDTH on the sensor, connection, reference-junction and
        /// noise-filter combos. The drift time limit and the primary-variable combos get fixed
        /// pixel widths instead.
        /// </summary>
        private void ResizeControls()
        {
            this.dtgLCUcoldJunction1.ComboWidth = COMBO_WIDTH;
            this.dtgLCUcoldJunction2.ComboWidth = COMBO_WIDTH;
            this.dtgLCUconnection1.ComboWidth = COMBO_WIDTH;
            this.dtgLCUconnection2.ComboWidth = COMBO_WIDTH;
            this.dtgLCUNoiseFilter1.ComboWidth = COMBO_WIDTH;
            this.dtgLCUsensor1Type.ComboWidth = COMBO_WIDTH;
            this.dtgLCUsensor2Type.ComboWidth = COMBO_WIDTH;
            this.dtgLCUdriftTimeLimit.ComboWidth = 90;
            this.dtgLCUPriVar.ComboWidth = 110;
            this.dtgLCUPriVarUnit.ComboWidth = 90;
        }

        /// <summary>
        /// Disables the two drift limit fields without touching the checkbox or the drift-enable
        /// item.
        /// </summary>
        private void DisableDrift()
        {
            this.dtgLTUdriftLimit.Enabled = false;
            this.dtgLCUdriftTimeLimit.Enabled = false;
        }

        /// <summary>
        /// Chooses the primary-variable caption resource from the mode constant by exact equality.
        /// A value that matches none of the six constants leaves the current caption unchanged.
        /// </summary>
        private void SetPrimaryValueText(double dblTmp)
        {
            if (dblTmp == Constants.SMT_PV_SV1)
            {
                this.dtgLCUPriVar.CaptionLabel = this.objAlwView.LoadResString("PV_SENSOR1");
            }
            else if (dblTmp == Constants.SMT_PV_SV2)
            {
                this.dtgLCUPriVar.CaptionLabel = this.objAlwView.LoadResString("PV_SENSOR2");
            }
            else if (dblTmp == Constants.SMT_PV_SV1_SV2)
            {
                this.dtgLCUPriVar.CaptionLabel = this.objAlwView.LoadResString("PV_SEN1-SEN2");
            }
            else if (dblTmp == Constants.SMT_PV_SV2_SV1)
            {
                this.dtgLCUPriVar.CaptionLabel = this.objAlwView.LoadResString("PV_SEN2-SEN1");
            }
            else if (dblTmp == Constants.SMT_AVERAGE)
            {
                this.dtgLCUPriVar.CaptionLabel = this.objAlwView.LoadResString("PV_AVG_S1_S2");
            }
            else if (dblTmp == Constants.SMT_REDUNDANCY)
            {
                this.dtgLCUPriVar.CaptionLabel = this.objAlwView.LoadResString("PV_RED_S1_S2");
            }
        }

        /// <summary>
        /// A checked box enables both drift limit fields and writes 1 to ACTIVE_CHECK, and an
        /// unchecked box disables them and writes 0. An indeterminate state matches neither branch,
        /// so nothing changes.
        /// </summary>
        private void dtgDriftEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dtgDriftEnable.CheckState == CheckState.Checked)
            {
                this.dtgLTUdriftLimit.Enabled = true;
                this.dtgLCUdriftTimeLimit.Enabled = true;
                this.objDtgItems.PutItemValue("ACTIVE_CHECK", 1);
            }
            else if (this.dtgDriftEnable.CheckState == CheckState.Unchecked)
            {
                this.dtgLTUdriftLimit.Enabled = false;
                this.dtgLCUdriftTimeLimit.Enabled = false;
                this.objDtgItems.PutItemValue("ACTIVE_CHECK", 0);
            }
        }

        /// <summary>
        /// Disposes the designer component container only during explicit disposal, then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }        
    }

}
