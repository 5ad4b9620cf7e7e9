/*
 * Exercises the TempTransducer, UserDefinedCurves and WinAdvSettings pages by seeding device items
 * through Open's "NAME=value" strings and then acting as a user. Choose commits combo picks, Type
 * enters text and presses Enter, Click and PressBar press buttons, and grid edits and keys go
 * through the controls' protected handlers by reflection. Results are read from control visibility
 * and text, from the store (Store, what the page committed), from the simulated device (what was
 * actually written) and from the manager's sequence log.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>The Parameterize pages TempTransducer, UserDefinedCurves and WinAdvSettings opened as the frame opens them
    /// (through the page host), online on the simulated transmitter.</summary>
    [Collection("Dlg")]
    public class ParameterizeTests : PageTests
    {

        private bool Visible(string name) { return Get<Control>(name).Visible; }

        /// <summary>The caption of a bound control (its first label).</summary>
        private string Caption(string name) { return Get<Control>(name).Controls.OfType<Label>().First().Text; }

        /// <summary>Types a text into a bound text field and leaves it with Enter, as a user does.</summary>
        private void Type(string field, string text)
        {
            // Only the text box inside the bound field is edited. The Enter key is raised through
            // its protected OnKeyDown, so the field handles it as a keystroke; tests then read the
            // store to see whether the value was taken.
            TextBox box = Get<DTGLabelTextUnit>(field).Controls.OfType<TextBox>().Single();
            box.Text = text;
            typeof(TextBox).GetMethod("OnKeyDown", Private).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        // ---- TempTransducer ----

        [Fact]
        public void TempTransducerResistorOnTwoWiresShowsConnectionAndWireResistance()
        {
            // Seeded as the resistor on two wires named by the test: connection 0 shows "2-wire",
            // and the 0.4 wire resistance shows as Number(0.4), two decimals in the current
            // culture. The cold junction fields stay hidden.
            Open("TempTransducer", "TB1__LIN_TYPE=102", "MEASTYPE_SENSOR1=0", "TB1__SENSOR_CONNECTION=0", "TB1__COMP_WIRE1=0.4");
            Assert.True(Visible("dtgLCUconnection1"));
            Assert.Equal("2-wire", Shown("dtgLCUconnection1"));
            Assert.True(Visible("dtgLTUwireResistance1"));
            Assert.Equal(Number(0.4), Shown("dtgLTUwireResistance1"));
            Assert.False(Visible("dtgLCUcoldJunction1"));
            Assert.False(Visible("dtgLTUColdJuncTemp1"));
        }

        [Fact]
        public void TempTransducerResistorOnThreeWiresHidesWireResistance()
        {
            // Choosing "3-wire" commits 1.0 to the store and hides the wire resistance that the
            // 2-wire case shows.
            Open("TempTransducer", "TB1__LIN_TYPE=102", "MEASTYPE_SENSOR1=0", "TB1__SENSOR_CONNECTION=0");
            Choose("dtgLCUconnection1", "3-wire");
            Assert.Equal(1.0, Store("TB1__SENSOR_CONNECTION"));
            Assert.True(Visible("dtgLCUconnection1"));
            Assert.False(Visible("dtgLTUwireResistance1"));
        }

        [Fact]
        public void TempTransducerVoltageShowsColdJunctionAndItsFixedTemperature()
        {
            // RJ_TYPE 2 shows as "External, fixed value", which brings up the fixed temperature
            // field; switching to "Internal" hides that field while the junction selector stays.
            Open("TempTransducer", "TB1__LIN_TYPE=134", "MEASTYPE_SENSOR1=1", "TB1__RJ_TYPE=2", "TB1__EXTERNAL_RJ_VALUE=20");
            Assert.False(Visible("dtgLCUconnection1"));
            Assert.False(Visible("dtgLTUwireResistance1"));
            Assert.True(Visible("dtgLCUcoldJunction1"));
            Assert.Equal("External, fixed value", Shown("dtgLCUcoldJunction1"));
            Assert.True(Visible("dtgLTUColdJuncTemp1"));
            Assert.Equal(Number(20), Shown("dtgLTUColdJuncTemp1"));

            Choose("dtgLCUcoldJunction1", "Internal");
            Assert.True(Visible("dtgLCUcoldJunction1"));
            Assert.False(Visible("dtgLTUColdJuncTemp1"));
        }

        [Fact]
        public void TempTransducerRefusesAFixedReferenceJunctionTemperatureOutsideTheRangeOfTheSensorType()
        {
            // 500 is outside what the page accepts for this sensor type's fixed cold junction
            // temperature, so the store keeps the seeded 20.
            Open("TempTransducer", "TB1__LIN_TYPE=134", "MEASTYPE_SENSOR1=1", "TB1__RJ_TYPE=2", "TB1__EXTERNAL_RJ_VALUE=20");
            Type("dtgLTUColdJuncTemp1", Number(500));
            Assert.Equal(20.0, Store("TB1__EXTERNAL_RJ_VALUE"));
        }

        [Fact]
        public void TempTransducerUserCurveRowsFollowTheCurveUnits()
        {
            // The curve's units decide which rows show. Later steps change them with Put, as a
            // store change during the session, without reopening the page; 1281 for the input unit
            // switches the page to the connection row.
            Open("TempTransducer", "TB1__LIN_TYPE=240", "MEASTYPE_SENSOR1=3", "TB1__FIXPOINT_IN_UNIT_1=1243", "TB1__FIXPOINT_OUT_UNIT_1=1001", "TB1__RJ_TYPE=2");
            // mV in, degC out: a thermocouple curve, with its cold junction.
            Assert.True(Visible("dtgLCUcoldJunction1"));
            Assert.True(Visible("dtgLTUColdJuncTemp1"));
            Assert.False(Visible("dtgLCUconnection1"));

            // Ohm in: a resistor curve, with its connection.
            runtime.Manager.Put("TB1__FIXPOINT_IN_UNIT_1", 1281.0);
            Assert.True(Visible("dtgLCUconnection1"));
            Assert.False(Visible("dtgLCUcoldJunction1"));
            Assert.False(Visible("dtgLTUColdJuncTemp1"));

            // Sensor 1 on curve 2, mV in: a fixed cold junction shows its temperature.
            runtime.Manager.Put("TB1__FIXPOINT_IN_UNIT_2", 1243.0);
            runtime.Manager.Put("TB1__FIXPOINT_OUT_UNIT_2", 1001.0);
            runtime.Manager.Put("TB1__LIN_TYPE", 241.0);
            // RJ_TYPE passes through 0.0 back to 2.0, so the last change the page sees after the
            // switch to curve 2 is a fixed cold junction.
            runtime.Manager.Put("TB1__RJ_TYPE", 0.0);
            runtime.Manager.Put("TB1__RJ_TYPE", 2.0);
            Assert.True(Visible("dtgLTUColdJuncTemp1"));
        }

        [Fact]
        public void TempTransducerSensor2OffHidesItsOffsetAndRange()
        {
            // LIN_TYPE2 251 with MEASTYPE_SENSOR2 5 is the combination the test name calls sensor
            // 2 off; its offset and both range fields hide.
            Open("TempTransducer", "TB1__LIN_TYPE2=251", "MEASTYPE_SENSOR2=5");
            Assert.False(Visible("dtgLTUoffset2Offline"));
            Assert.False(Visible("dtgLTUSensor2LowRangeOffline"));
            Assert.False(Visible("dtgLTUSensor2HighRangeOffline"));
        }

        [Fact]
        public void TempTransducerSensor2OnShowsItsOffsetRangeAndRows()
        {
            // With sensor 2 on, its offset shows the seeded -0.1, and its own connection and wire
            // resistance rows appear, as they do for sensor 1.
            Open("TempTransducer", "TB1__LIN_TYPE2=102", "MEASTYPE_SENSOR2=0", "TB1__SENSOR_CONNECTION2=0", "TB1__BIAS_2=-0.1");
            Assert.True(Visible("dtgLTUoffset2Offline"));
            Assert.Equal(Number(-0.1), Shown("dtgLTUoffset2Offline"));
            Assert.True(Visible("dtgLTUSensor2LowRangeOffline"));
            Assert.True(Visible("dtgLTUSensor2HighRangeOffline"));
            Assert.True(Visible("dtgLCUconnection2"));
            Assert.True(Visible("dtgLTUwireResistance2"));
        }

        [Fact]
        public void TempTransducerAverageShowsItsCaptionAndDriftMonitoring()
        {
            // SENSOR_MEAS_TYPE 192 gives the average caption and shows the drift monitoring group.
            Open("TempTransducer", "TB1__SENSOR_MEAS_TYPE=192", "TB1__LIN_TYPE2=102", "MEASTYPE_SENSOR2=0");
            Assert.Equal("Primary value (average of Sensor 1 and Sensor 2)", Caption("dtgLCUPriVar"));
            Assert.True(Visible("gbDriftMonitoring"));
        }

        [Fact]
        public void TempTransducerSensor1HidesDriftMonitoringAndSwitchesItOff()
        {
            // With SENSOR_MEAS_TYPE 0, drift monitoring is hidden, and the page also sets the
            // drift enable item in the store to 0.0 although it was seeded 1.
            Open("TempTransducer", "TB1__SENSOR_MEAS_TYPE=0", "TB1__DRIFT_DETECTION_ENABLE=1");
            Assert.Equal("Primary value (Sensor 1)", Caption("dtgLCUPriVar"));
            Assert.False(Visible("gbDriftMonitoring"));
            Assert.Equal(0.0, Store("TB1__DRIFT_DETECTION_ENABLE"));
        }

        [Fact]
        public void TempTransducerDriftActiveBoxEnablesItsFieldsAndWritesActiveCheck()
        {
            // Seeded with drift off, the box is clear and its fields disabled. Ticking writes 1.0
            // to both ACTIVE_CHECK and the drift enable item and enables both limit fields;
            // clearing writes 0.0 to ACTIVE_CHECK and disables them again.
            Open("TempTransducer", "TB1__SENSOR_MEAS_TYPE=193", "TB1__LIN_TYPE2=102", "MEASTYPE_SENSOR2=0", "TB1__DRIFT_DETECTION_ENABLE=0");
            var box = Get<CheckBox>("dtgDriftEnable");
            Assert.False(box.Checked);
            Assert.False(Get<Control>("dtgLTUdriftLimit").Enabled);

            box.Checked = true;
            Assert.Equal(1.0, Store("ACTIVE_CHECK"));
            Assert.Equal(1.0, Store("TB1__DRIFT_DETECTION_ENABLE"));
            Assert.True(Get<Control>("dtgLTUdriftLimit").Enabled);
            Assert.True(Get<Control>("dtgLCUdriftTimeLimit").Enabled);

            box.Checked = false;
            Assert.Equal(0.0, Store("ACTIVE_CHECK"));
            Assert.False(Get<Control>("dtgLTUdriftLimit").Enabled);
            Assert.False(Get<Control>("dtgLCUdriftTimeLimit").Enabled);
        }

        [Fact]
        public void TempTransducerRaisesOnDriftChangedWhenTheMeasurementTypeChanges()
        {
            Open("TempTransducer", "TB1__SENSOR_MEAS_TYPE=0", "TB1__LIN_TYPE2=102", "MEASTYPE_SENSOR2=0");
            var raised = new List<bool>();
            // OnDriftChanged is private and its handler type is a generic EventHandler whose args
            // type has an Enabled property. The test reads Enabled by reflection and binds its
            // EventHandler<EventArgs> lambda to that handler type, which binding allows because
            // the lambda takes any EventArgs.
            EventInfo onDriftChanged = typeof(TempTransducer).GetEvent("OnDriftChanged", Private);
            PropertyInfo enabled = onDriftChanged.EventHandlerType.GetGenericArguments()[0].GetProperty("Enabled");
            EventHandler<EventArgs> note = (s, e) => raised.Add((bool)enabled.GetValue(e));
            onDriftChanged.GetAddMethod(true).Invoke(Page<TempTransducer>(), new object[] { Delegate.CreateDelegate(onDriftChanged.EventHandlerType, note.Target, note.Method) });

            Choose("dtgLCUPriVar", "Average of sensor 1 and 2");
            Assert.True(Visible("gbDriftMonitoring"));
            Choose("dtgLCUPriVar", "Sensor 2");
            Assert.False(Visible("gbDriftMonitoring"));

            // Distinct collapses repeated raises and keeps first occurrences in order, so true for
            // the average pick then false for sensor 2 is expected.
            Assert.Equal(new[] { true, false }, raised.Distinct());
            Assert.Equal("Primary value (Sensor 2)", Caption("dtgLCUPriVar"));
        }

        [Fact]
        public void TempTransducerCaptionsAreTranslated()
        {
            Open("TempTransducer");
            Assert.Equal("Sensor 1", Get<GroupBox>("gbSensor1_Offline").Text);
            Assert.Equal("Sensor 2", Get<GroupBox>("gbSensor2_Offline").Text);
            Assert.Equal("Drift monitoring", Get<GroupBox>("gbDriftMonitoring").Text);
            Assert.Equal("Noise filter", Get<GroupBox>("gbNoiseFilter").Text);
            Assert.Equal("Secondary variable 1", Get<Label>("lblSV1").Text);
        }

        [Fact]
        public void TempTransducerApplyWritesTheEditToTheDevice()
        {
            // The typed 1.5 only reaches the store; the device still holds its 0.25 until Apply
            // sends PARAMETERIZE_DOWNLOAD, and the window stays open after Apply.
            Open("TempTransducer");
            Type("dtgLTUoffset1Offline", Number(1.5));
            Assert.Equal(0.25, runtime.Manager.Device["TB1__BIAS_1"]);

            PressBar("Apply");

            Assert.Equal(new[] { "READ_FEATURE", "PARAMETERIZE_DOWNLOAD" }, runtime.Manager.SequenceLog);
            Assert.Equal(1.5, runtime.Manager.Device["TB1__BIAS_1"]);
            Assert.False(window.IsDisposed);
        }

        [Fact]
        public void TempTransducerOkWithAnInvalidEntryWritesNothingAndStaysOpen()
        {
            // Dlg.Answer is set before Open so the "discard the changes?" question is answered No.
            // The valid 3-wire choice is not downloaded either: with one invalid entry nothing is
            // written and the window stays open.
            Dlg.Answer = DialogResult.No;
            Open("TempTransducer", "TB1__LIN_TYPE=102", "MEASTYPE_SENSOR1=0", "TB1__SENSOR_CONNECTION=0");
            Choose("dtgLCUconnection1", "3-wire");
            Type("dtgLTUoffset1Offline", "abc");

            PressBar("OK");

            Assert.Equal(new[] { "Invalid data: Some entries are invalid. Do you want to discard the changes?" }, Dlg.Shown);
            Assert.DoesNotContain("PARAMETERIZE_DOWNLOAD", runtime.Manager.SequenceLog);
            Assert.Equal(0.0, runtime.Manager.Device["TB1__SENSOR_CONNECTION"]);
            Assert.False(window.IsDisposed);
        }

        // ---- UserDefinedCurves ----

        private DataGridView Grid(int curve) { return Get<DataGridView>("grdUserCurve" + curve); }

        /// <summary>
        /// DataGridView's indexer takes the column first, then the row; the value is formatted in
        /// the current culture to compare with Number.
        /// </summary>
        private string Cell(int curve, int column, int row) { return Convert.ToString(Grid(curve)[column, row].Value, CultureInfo.CurrentCulture); }

        private void Click(string button) { Get<Button>(button).PerformClick(); }

        [Fact]
        public void UserDefinedCurvesShowsCurve1WithItsUnits()
        {
            // Curve 1 of the default table has 32 rows: first 18.52 Ohm to -200 °C, last 375.7 to
            // 800. At open the rows are not in input order; the sort test moves 390.48 to the end.
            Open("UserDefinedCurves");
            DataGridView grid = Grid(1);
            Assert.True(grid.Visible);
            Assert.Equal(32, grid.RowCount);
            Assert.Equal(Number(18.52), Cell(1, 0, 0));
            Assert.Equal(Number(-200), Cell(1, 1, 0));
            Assert.Equal(Number(375.7), Cell(1, 0, 31));
            Assert.Equal(Number(800), Cell(1, 1, 31));
            Assert.Equal("Input (Ohm)", grid.Columns[0].HeaderText);
            Assert.Equal("Output (°C)", grid.Columns[1].HeaderText);
            Assert.Equal("Fixed point table 1", Get<GroupBox>("gbCustSpecCurve").Text);
            Assert.Equal("Ohm", Shown("dtgLblCmbUnit1"));
            Assert.Equal("°C", Shown("dtgLblCmbUnit2"));
        }

        [Fact]
        public void UserDefinedCurvesShowsCurve2WithItsUnits()
        {
            // The UserDefinedCurve2 entry shows curve 2 with curve 1's grid hidden; units 1243 and
            // 1002 appear as mV and °F in both the column headers and the unit combos.
            Open("UserDefinedCurve2", "TB1__FIXPOINT_IN_UNIT_2=1243", "TB1__FIXPOINT_OUT_UNIT_2=1002");
            DataGridView grid = Grid(2);
            Assert.True(grid.Visible);
            Assert.False(Grid(1).Visible);
            Assert.Equal(Number(185.2), Cell(2, 0, 0));
            Assert.Equal(Number(-200), Cell(2, 1, 0));
            Assert.Equal("Input (mV)", grid.Columns[0].HeaderText);
            Assert.Equal("Output (°F)", grid.Columns[1].HeaderText);
            Assert.Equal("Fixed point table 2", Get<GroupBox>("gbCustSpecCurve").Text);
            Assert.Equal("mV", Shown("dtgLCUInputEngUnit"));
            Assert.Equal("°F", Shown("dtgLCUOutputEngUnit"));
        }

        [Fact]
        public void UserDefinedCurvesShowsAndTakesTheCvdCoefficients()
        {
            // The coefficient panel shows A, B and C in the culture's default number format, not
            // Number's two decimals. Typing into the second set's R0 and A commits to TB1__CVD_2_3
            // and TB1__CVD_2_0, so within a set index 3 is R0 and index 0 is A.
            Open("CvdCoefficients");
            Assert.True(Visible("panelCvdCoeff"));
            Assert.Equal(3.9083E-03.ToString(CultureInfo.CurrentCulture), Shown("dtgLTUCVD_A_1"));
            Assert.Equal((-5.775E-07).ToString(CultureInfo.CurrentCulture), Shown("dtgLTUCVD_B_1"));
            Assert.Equal((-4.183E-12).ToString(CultureInfo.CurrentCulture), Shown("dtgLTUCVD_C_1"));
            Assert.Equal(Number(100), Shown("dtgLTUCVD_R0_1"));
            Assert.Equal(Number(1000), Shown("dtgLTUCVD_R0_2"));
            Assert.Equal("Callendar-Van Dusen coefficients", Get<GroupBox>("gbCvdCoeff").Text);

            Type("dtgLTUCVD_R0_2", Number(500));
            Type("dtgLTUCVD_A_2", 3.85E-03.ToString(CultureInfo.CurrentCulture));
            Assert.Equal(500.0, Store("TB1__CVD_2_3"));
            Assert.Equal(3.85E-03, Store("TB1__CVD_2_0"));
        }

        [Fact]
        public void UserDefinedCurvesUnitSelectorTakesTheUnitAndRenamesTheColumn()
        {
            // Choosing mV commits its code 1243 to the input unit item and retitles column 0 at
            // once.
            Open("UserDefinedCurves");
            Choose("dtgLblCmbUnit1", "mV");
            Assert.Equal(1243.0, Store("TB1__FIXPOINT_IN_UNIT_1"));
            Assert.Equal("Input (mV)", Grid(1).Columns[0].HeaderText);
        }

        [Fact]
        public void UserDefinedCurvesLoadFromDeviceShowsTheDevicesPoints()
        {
            // The device values change after open, so the grid can only show them if Load from
            // device really uploads: 20.25 lands in curve 1's first input and 731 in curve 2's
            // last output.
            Open("UserDefinedCurves");
            runtime.Manager.Device["TB1__FIXPOINT_1_X[0]"] = 20.25;
            runtime.Manager.Device["TB1__FIXPOINT_2_Y[31]"] = 731.0;
            Click("btnLoadfromDevice");
            Assert.Contains("UPLOAD_FIXPOINT_OBJECTS", runtime.Manager.SequenceLog);
            Assert.Equal(Number(20.25), Cell(1, 0, 0));
            Assert.Equal(Number(731), Cell(2, 1, 31));
        }

        [Fact]
        public void UserDefinedCurvesSaveToDeviceWritesBothSortedTables()
        {
            // With OK preset, no dialog appears at all. Saving downloads both tables sorted by
            // input, so table 1's last output is 850, not the 800 in the unsorted grid's last row.
            Dlg.Answer = DialogResult.OK;
            Open("UserDefinedCurves");
            Click("btnSavetoDevice");
            Assert.Empty(Dlg.Shown);
            Assert.Contains("DOWNLOAD_FIXPOINT_OBJECTS", runtime.Manager.SequenceLog);
            // Table 1 went to the device in X order: 18.52, 29.22, 39.72, ...
            Assert.Equal(18.52, Convert.ToDouble(runtime.Manager.Device["TB1__FIXPOINT_1_X[0]"], CultureInfo.InvariantCulture));
            Assert.Equal(29.22, Convert.ToDouble(runtime.Manager.Device["TB1__FIXPOINT_1_X[1]"], CultureInfo.InvariantCulture));
            Assert.Equal(-175.0, Convert.ToDouble(runtime.Manager.Device["TB1__FIXPOINT_1_Y[1]"], CultureInfo.InvariantCulture));
            Assert.Equal(850.0, Convert.ToDouble(runtime.Manager.Device["TB1__FIXPOINT_1_Y[31]"], CultureInfo.InvariantCulture));
            Assert.Equal(730.0, Convert.ToDouble(runtime.Manager.Device["TB1__FIXPOINT_2_Y[31]"], CultureInfo.InvariantCulture));
        }

        [Fact]
        public void UserDefinedCurvesSaveToDeviceRefusesAnInvalidTable()
        {
            Dlg.Answer = DialogResult.OK;
            // Seeding curve 2's input at row 5 to 921.6 makes an input repeat; the message names
            // the curve, and nothing is downloaded.
            Open("UserDefinedCurves", "TB1__FIXPOINT_2_X[5]=921.6");
            Click("btnSavetoDevice");
            Assert.Equal(new[] { "Validation failed: Curve 2:An input value is defined more than once." }, Dlg.Shown);
            Assert.DoesNotContain("DOWNLOAD_FIXPOINT_OBJECTS", runtime.Manager.SequenceLog);
        }

        [Fact]
        public void UserDefinedCurvesSortRowsOrdersTheTableAndItsItems()
        {
            // Sorting by input puts 29.22 at row index 1 and 390.48 last. Row headers stay
            // 1-based, and the store items are rewritten in the new order, so the sort is not
            // display-only.
            Open("UserDefinedCurves");
            Click("btnSortRows1");
            Assert.Equal(Number(18.52), Cell(1, 0, 0));
            Assert.Equal(Number(29.22), Cell(1, 0, 1));
            Assert.Equal(Number(390.48), Cell(1, 0, 31));
            Assert.Equal("2", Grid(1).Rows[1].HeaderCell.Value);
            Assert.Equal(29.22, Store("TB1__FIXPOINT_1_X[1]"));
            Assert.Equal(-175.0, Store("TB1__FIXPOINT_1_Y[1]"));
            Assert.Equal(850.0, Store("TB1__FIXPOINT_1_Y[31]"));
        }

        /// <summary>
        /// Three outcomes of one validation. The default table passes. 29.22 at input row 5 repeats
        /// a value already in the table. -180 at output row 5 breaks strict monotonicity.
        /// </summary>
        [Theory]
        [InlineData(new string[0], "Validation: The table is valid.")]
        [InlineData(new[] { "TB1__FIXPOINT_1_X[5]=29.22" }, "Validation failed: An input value is defined more than once.")]
        [InlineData(new[] { "TB1__FIXPOINT_1_Y[5]=-180" }, "Validation failed: The values are not strictly monotonic.")]
        public void UserDefinedCurvesValidateTableTellsTheOutcome(string[] device, string message)
        {
            Dlg.Answer = DialogResult.OK;
            Open("UserDefinedCurves", device);
            Click("btnValidateTable1");
            Assert.Equal(new[] { message }, Dlg.Shown);
        }

        [Fact]
        public void UserDefinedCurvesCellEditTakesANumberAndRefusesText()
        {
            // A number typed into an output cell is committed to the store. Text in an input cell
            // is refused: the cell goes back to its 390.48 and the store is unchanged.
            Open("UserDefinedCurves");
            DataGridView grid = Grid(1);
            grid.CurrentCell = grid[1, 3];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = Number(849.5);
            grid.EndEdit();
            Assert.Equal(849.5, Store("TB1__FIXPOINT_1_Y[3]"));

            grid.CurrentCell = grid[0, 3];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "abc";
            grid.EndEdit();
            Assert.Equal(Number(390.48), Cell(1, 0, 3));
            Assert.Equal(390.48, Store("TB1__FIXPOINT_1_X[3]"));

            // In German a typed period is the decimal separator too, not a group separator.
            runtime.Manager.Put("&&private&&CountryCode", 1031.0, 0x01);
            grid.CurrentCell = grid[1, 3];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "849.25";
            grid.EndEdit();
            Assert.Equal(849.25, Store("TB1__FIXPOINT_1_Y[3]"));
        }

        [Fact]
        public void UserDefinedCurvesKeyFilterLetsThroughDigitsOneSeparatorAndALeadingMinus()
        {
            // Each key goes through the editing control's protected OnKeyPress, and the helper
            // appends any key the filter did not mark Handled, as a text box would. Its result
            // therefore tells whether the filter let the key through.
            Open("UserDefinedCurves");
            DataGridView grid = Grid(1);
            grid.CurrentCell = grid[0, 5];
            grid.BeginEdit(true);
            Control editor = grid.EditingControl;
            editor.Text = string.Empty;
            Func<char, bool> typed = key =>
            {
                var e = new KeyPressEventArgs(key);
                typeof(Control).GetMethod("OnKeyPress", Private).Invoke(editor, new object[] { e });
                if (!e.Handled) editor.Text += key;
                return !e.Handled;
            };
            // Accepted keys are a leading minus, digits, one period and backspace; refused are a
            // minus after a digit, a letter, and a comma once a period is there. The helper
            // appends backspace literally, hence the "\b" at the end.
            Assert.True(typed('-'));
            Assert.True(typed('1'));
            Assert.False(typed('-'));
            Assert.False(typed('x'));
            Assert.True(typed('.'));
            Assert.False(typed(','));
            Assert.True(typed('5'));
            Assert.True(typed('\b'));
            Assert.Equal("-1.5\b", editor.Text);
            // Ends the edit without committing the typed text.
            grid.CancelEdit();
        }

        /// <summary>Runs an action on a single-threaded apartment thread (the clipboard needs one).</summary>
        private static void OnSta(Action action)
        {
            // Exceptions are caught on the worker thread and rethrown after Join, so a failing
            // clipboard call fails the test on the test thread instead of being lost with the
            // worker.
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw error;
        }

        private static void Press(DataGridView grid, Keys keys)
        {
            // Calls DataGridView's protected OnKeyDown directly, so the grid's own key handling
            // runs without a message loop.
            typeof(DataGridView).GetMethod("OnKeyDown", Private).Invoke(grid, new object[] { new KeyEventArgs(keys) });
        }

        [Fact]
        public void UserDefinedCurvesCtrlVPastesRowsAndCtrlCCopiesThem()
        {
            Open("UserDefinedCurves");
            DataGridView grid = Grid(1);
            // Two tab-separated rows, each ending in a newline, in the current culture's format.
            // With column 0 of row 30 selected as the paste origin, the first row fills row 30 and
            // the second row 31, giving X[30]=400.5 and Y[31]=925.
            string pasted = Number(400.5) + "\t" + Number(900) + "\n" + Number(410.25) + "\t" + Number(925) + "\n";
            OnSta(() => Clipboard.SetText(pasted));
            grid.ClearSelection();
            grid[0, 30].Selected = true;
            Press(grid, Keys.Control | Keys.V);
            Assert.Equal(400.5, Convert.ToDouble(Store("TB1__FIXPOINT_1_X[30]"), CultureInfo.CurrentCulture));
            Assert.Equal(925.0, Convert.ToDouble(Store("TB1__FIXPOINT_1_Y[31]"), CultureInfo.CurrentCulture));
            Assert.Equal(Number(410.25), Cell(1, 0, 31));

            grid.ClearSelection();
            grid[0, 31].Selected = true;
            grid[1, 31].Selected = true;
            // Copying both cells of row 31 gives one tab-separated line; its trailing line break
            // is trimmed before comparing.
            Press(grid, Keys.Control | Keys.C);
            string copied = null;
            OnSta(() => copied = Clipboard.GetText());
            Assert.Equal(Number(410.25) + "\t" + Number(925), copied.TrimEnd('\r', '\n'));
        }

        [Fact]
        public void UserDefinedCurvesButtonsHaveTooltips()
        {
            // Each button is hovered first, so tips set on hover exist before the ToolTip
            // component is read.
            Open("UserDefinedCurves");
            var tips = (ToolTip)typeof(UserDefinedCurves).GetField("toolTip1", Private).GetValue(Page<UserDefinedCurves>());
            foreach (var button in new[] { "btnSortRows1", "btnValidateTable1", "btnLoadfromDevice", "btnSavetoDevice" })
                typeof(Control).GetMethod("OnMouseHover", Private).Invoke(Get<Button>(button), new object[] { EventArgs.Empty });
            Assert.Equal("Sort rows", tips.GetToolTip(Get<Button>("btnSortRows1")));
            Assert.Equal("Validate table", tips.GetToolTip(Get<Button>("btnValidateTable1")));
            Assert.Equal("Load from device", tips.GetToolTip(Get<Button>("btnLoadfromDevice")));
            Assert.Equal("Save to device", tips.GetToolTip(Get<Button>("btnSavetoDevice")));
        }

        /// <summary>
        /// engineer unlocked may do everything; OPERATOR may only load; USER_SERVICE may do
        /// nothing; engineer with the lock may load and edit but not save. Edit rights also set the
        /// grid's ReadOnly.
        /// </summary>
        [Theory]
        [InlineData(SV4USER.engineer, false, true, true, true)]
        [InlineData(SV4USER.OPERATOR, false, true, false, false)]
        [InlineData(SV4USER.USER_SERVICE, false, false, false, false)]
        [InlineData(SV4USER.engineer, true, true, false, true)]
        public void UserDefinedCurvesAccessFollowsUserLevelAndLock(SV4USER level, bool locked, bool load, bool save, bool edit)
        {
            Open("UserDefinedCurves", level, locked);
            Assert.Equal(load, Get<Button>("btnLoadfromDevice").Enabled);
            Assert.Equal(save, Get<Button>("btnSavetoDevice").Enabled);
            Assert.Equal(edit, Get<Button>("btnSortRows1").Enabled);
            Assert.Equal(edit, Get<Button>("btnValidateTable1").Enabled);
            Assert.Equal(!edit, Grid(1).ReadOnly);
        }

        // ---- WinAdvSettings ----

        private bool Ticked(string box) { return Get<CheckBox>(box).Checked; }

        [Fact]
        public void WinAdvSettingsShowsSupportedAndEnabledStatus()
        {
            // Supported 3 and Enabled 2 in the first element: 3 sets both low bits and 2 only the
            // second. So both supported boxes are ticked, condensed (bit 0) is not enabled and
            // expanded (bit 1) is. The supported boxes are display-only and disabled.
            Open("WinAdvSettings", "PB__FEATURE__Supported=[3 0 0 0]", "PB__FEATURE__Enabled=[2 0 0 0]");
            Assert.True(Ticked("chkCondSupp"));
            Assert.True(Ticked("chkExpandSupp"));
            Assert.False(Ticked("chkCondEnab"));
            Assert.True(Ticked("chkExpandEnab"));
            Assert.False(Get<CheckBox>("chkCondSupp").Enabled);
            Assert.Equal("Condensed status", Get<Label>("lblCondensedStatus").Text);
        }

        [Fact]
        public void WinAdvSettingsOemLoginIsRefusedAndLeavesTheFeaturesLocked()
        {
            // loginButton "OK" makes Open's timer click OK on the OEM login box, and Dlg.Answer OK
            // dismisses the invalid-login message. With the login refused, no extended features
            // are read, and the check-config box stays clear and disabled even with 5 seeded.
            loginButton = "OK";
            Dlg.Answer = DialogResult.OK;
            Open("WinAdvSettings", "DP_ENABLED_FEATURES_PROT=5");
            Assert.Equal(new[] { "OEM login", "Parameterize - Advanced settings: Invalid login." }, Dlg.Shown);
            Assert.DoesNotContain("READ_EXT_FEATURE", runtime.Manager.SequenceLog);
            Assert.False(Ticked("chkCheckCfg"));
            Assert.False(Get<CheckBox>("chkCheckCfg").Enabled);
        }

        [Fact]
        public void WinAdvSettingsFeatureBoxSetsAndClearsItsBitOnTheDevice()
        {
            // Seeded 1, and each box change writes once. Ticking SetPrm gives 2.0, not 3, so the
            // written value comes from the boxes' states, all clear after the refused login, not
            // from the device. AddConfRes then makes 6, and clearing SetPrm leaves 4.0 after three
            // writes.
            Open("WinAdvSettings", "DP_ENABLED_FEATURES_PROT=1");
            runtime.Manager.SequenceLog.Clear();

            // Behind the refused login: the boxes' own handlers, run by a change of their state.
            Get<CheckBox>("chkSetPrm").Checked = true;
            Assert.Equal(new[] { "WRITE_EXT_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Equal(2.0, runtime.Manager.Device["DP_ENABLED_FEATURES_PROT"]);

            Get<CheckBox>("chkAddConfRes").Checked = true;
            Get<CheckBox>("chkSetPrm").Checked = false;
            Assert.Equal(4.0, runtime.Manager.Device["DP_ENABLED_FEATURES_PROT"]);
            Assert.Equal(3, runtime.Manager.SequenceLog.Count);
        }

        [Theory]
        [InlineData("0", true)]
        [InlineData("1", false)]
        public void WinAdvSettingsProfileSelectorNeedsSelectorZeroAndConnection(string selector, bool enabled)
        {
            // With selector 0 both controls are enabled, with 1 both are disabled; going offline
            // disables Apply in either case.
            Open("WinAdvSettings", "PB__IDENT_NUMBER_SELECTOR=" + selector);
            Assert.Equal(enabled, Get<Control>("dtgLCUprofileIDSelector").Enabled);
            Assert.Equal(enabled, Get<Button>("btnApply").Enabled);

            runtime.GoOffline();
            Assert.False(Get<Button>("btnApply").Enabled);
        }

        [Fact]
        public void WinAdvSettingsApplyWritesTheProfileWaitsForTheRestartAndReconnects()
        {
            // Choosing "Profile 3.01" writes 1.0 with the same restart wait and reconnect as the
            // PNO_ID page, and Apply is enabled again once online.
            Open("WinAdvSettings", "PB__IDENT_NUMBER_SELECTOR=0", "PB__ID_PROFILE_SELECT=0");
            DriveProgress(Page<WinAdvSettings>());
            Choose("dtgLCUprofileIDSelector", "Profile 3.01");
            Click("btnApply");

            Assert.Equal(1.0, runtime.Manager.Device["PB__ID_PROFILE_SELECT"]);
            Assert.Equal(new[] { "READ_FEATURE", "WRITE_PROFILE_ID", "READ_FEATURE" }, runtime.Manager.SequenceLog);
            Assert.Equal(new[] { "Profile ID change: The device is restarting. Please wait..." }, progress);
            // The restart dropped communication; after the wait the page asked to connect and the frame went online again.
            Assert.Equal(new[] { "0", "1" }, connects);
            Assert.True(Get<Button>("btnApply").Enabled);
            Assert.Equal("Profile 3.01", Shown("dtgLCUprofileIDSelector"));
        }

        [Fact]
        public void WinAdvSettingsApplyOnAWriteProtectedDeviceWritesNothing()
        {
            // The log and dialog list are cleared after open, so only the two Apply presses count.
            // The first press tries WRITE_PROFILE_ID and gets the protection message back; the
            // second is refused by the page without writing, leaving one write in the log and the
            // profile at 0.0.
            Dlg.Answer = DialogResult.OK;
            Open("WinAdvSettings", "PB__IDENT_NUMBER_SELECTOR=0", "PB__ID_PROFILE_SELECT=0");
            DriveProgress(Page<WinAdvSettings>());
            runtime.Manager.SequenceLog.Clear();
            Dlg.Shown.Clear();
            runtime.Manager.Device["PB__WRITE_LOCKING"] = 0.0;
            Choose("dtgLCUprofileIDSelector", "Profile 3.01");
            Click("btnApply");
            Assert.Contains("Write protection: The device is write protected.", Dlg.Shown);
            Assert.True(((IAlwaysView)runtime.StartAlways).IsWriteProtcted);

            // Apply again: the page itself refuses.
            Dlg.Shown.Clear();
            Click("btnApply");
            Assert.Equal(new[] { "Write protection: The device is write protected." }, Dlg.Shown);
            Assert.Equal(new[] { "WRITE_PROFILE_ID" }, runtime.Manager.SequenceLog);
            Assert.Equal(0.0, runtime.Manager.Device["PB__ID_PROFILE_SELECT"]);
            Assert.Empty(progress);
            Assert.Empty(connects);
        }
    }
}
