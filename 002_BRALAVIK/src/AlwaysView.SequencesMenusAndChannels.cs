/*
 * Registers the device's host sequences, records and activation menus once, then reacts to their
 * state events: sequence notifications drive a flag-based state machine that chains a read into an
 * adjust step, fires completion callbacks, releases the sequence and refreshes the print file
 * name. Connection handling reads a private connect item, updates menus, hides firmware update for
 * low user levels and starts one feature read per online period. The remaining helpers write
 * selection masks of 0xFF and 0 into ObjectLimit items for wiring, reference junction,
 * linearization, measured variables and units, and classify sensor type numbers into measurement
 * types and categories. The flags, strSequenceName, SeqCurrentSequence and lastResult are shared
 * across these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    /// <summary>
    /// Class to handle the StartAlways View of the TT300PA DTM.
    /// This class implements the IDTMStartAlwaysCallback interface to respond to the callbacks from Host
    /// </summary>

    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region Private Functions

        /// <summary>
        /// Runs at most once per instance. blnSeqRecRegistered is set at the end even when either
        /// manager is null, so a later call never retries a manager that was missing on the first
        /// call. Each event hookup reads the list of registered entries, so it has to follow the
        /// matching registration.
        /// </summary>
        private void RegisterSequencesAndRecords()
        {
            if (blnSeqRecRegistered == true)
            {
                return;
            }
            if (objSequenceManager != null)
            {
                RegisterSequences();
                RegisterSequenceEvents();
                // DebugTrace.LogError is used here as a general trace, including for success
                // messages.
                DebugTrace.LogError("objSequenceManager", "sequences are registered");
            }
            if (objRecordManager != null)
            {
                // Order matters here. All records are registered first, then the listed cyclic
                // ones are removed, and only then are state handlers attached to whatever
                // FetchAllRegisteredRecords returns after that removal.
                objRecordManager.RegisterAllRecords();
                UnRegisterCyclicRecords();
                RegisterRecordEvents();
                DebugTrace.LogError("objRecordManager", "Records are registered");
            }
            blnSeqRecRegistered = true;
        }

        #region Unregister CyclicRecords

        // This function "unregisters" records in dds that are cyclic and "registers" only
        // those cyclic records that are required for the current View.

        private void UnRegisterCyclicRecords()
        {
            // Removes 21 record names, one call each, from the set that RegisterAllRecords has
            // just registered. Any record not named here stays registered. Because
            // RegisterRecordEvents runs afterwards, adding a name here also keeps that record from
            // getting the state handler in this pass.
            objRecordManager.UnRegisterRecord("Slot0_Index42_Read");
            objRecordManager.UnRegisterRecord("Slot0_Index49_Read");
            objRecordManager.UnRegisterRecord("Slot8_Index29_Read");
            objRecordManager.UnRegisterRecord("Slot8_Index30_Read");
            objRecordManager.UnRegisterRecord("Slot8_Index31_Read");
            objRecordManager.UnRegisterRecord("Slot8_Index32_Read");
            objRecordManager.UnRegisterRecord("Slot0_Index43_Read");
            objRecordManager.UnRegisterRecord("Slot0_Index47_Read");
            objRecordManager.UnRegisterRecord("Slot0_Index13_Read");
            objRecordManager.UnRegisterRecord("Slot0_Index14_Read");
            objRecordManager.UnRegisterRecord("Slot8_Index10_Read");
            objRecordManager.UnRegisterRecord("Slot8_Index11_Read");
            objRecordManager.UnRegisterRecord("Slot1_Index10_Read");
            objRecordManager.UnRegisterRecord("Slot2_Index10_Read");
            objRecordManager.UnRegisterRecord("Slot3_Index10_Read");
            objRecordManager.UnRegisterRecord("Slot4_Index10_Read");
            objRecordManager.UnRegisterRecord("Slot5_Index37_Read_Write");
            objRecordManager.UnRegisterRecord("Slot6_Index10_Read");
            objRecordManager.UnRegisterRecord("Slot7_Index10_Read");
            objRecordManager.UnRegisterRecord("Slot4_Index12_Read_Write");
            objRecordManager.UnRegisterRecord("Slot0_Index2_Read_Write");
        }

        #endregion SeqRecUnRegistration

        #endregion Private Functions

        #region Events

        void RegisterRecordEvents()
        {
            // A null list is treated as nothing registered: the method traces and returns.
            // Otherwise each listed record gets rec_RecordStateChanged. Nothing here checks for an
            // existing subscription, so a second call would attach the handler twice; the flag in
            // RegisterSequencesAndRecords is what limits it to one call.
            List<DTGRecord> records = objRecordManager.FetchAllRegisteredRecords();

            if (records == null) // No registered records
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }
            foreach (DTGRecord rec in records)
            {
                DebugTrace.LogError("RecordManager", rec.Identifier);
                rec.RecordStateChanged += rec_RecordStateChanged;
            }
        }

        void UnRegisterRecordEvents()
        {
            // Mirrors RegisterRecordEvents and detaches the same handler from each record in the
            // list as it stands at the time of this call.
            List<DTGRecord> records = objRecordManager.FetchAllRegisteredRecords();

            if (records == null) // No registered records
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }
            foreach (DTGRecord rec in records)
            {
                DebugTrace.LogError("RecordManager", rec.Identifier);
                rec.RecordStateChanged -= rec_RecordStateChanged;
            }
        }

        void rec_RecordStateChanged(object sender, RecordStateEventArgs e)
        {
            // The state carried in e is not read; the record itself goes to DoRecordAction. The
            // cast assumes every raiser passes a DTGRecord as sender, otherwise
            // InvalidCastException is thrown.
            DTGRecord rec = (DTGRecord)sender;
            DoRecordAction(rec);
        }

        void RegisterSequenceEvents()
        {
            // Same pattern as RegisterRecordEvents: a null list only logs, and each listed
            // sequence gets seq_SequenceStateChanged and a trace line with its Identifier.
            List<DTGSequence> sequences = objSequenceManager.FetchAllRegisteredSequences();
            if (sequences == null) // No registered sequences
            {
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
                return;
            }

            foreach (DTGSequence sequence in sequences)
            {
                sequence.SequenceStateChanged += seq_SequenceStateChanged;
                DebugTrace.LogError("SequenceManager", "event registered for --" + sequence.Identifier);
            }
        }

        void UnRegisterSequenceEvents()
        {
            // Detaches the handler from the sequences listed now; unlike registration, no
            // per-sequence trace is written.
            List<DTGSequence> sequences = objSequenceManager.FetchAllRegisteredSequences();
            if (sequences == null) // No registered sequences
            {
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
                return;
            }

            foreach (DTGSequence sequence in sequences)
            {
                sequence.SequenceStateChanged -= seq_SequenceStateChanged;
            }
        }

        void seq_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // The state comes from the event args, but every action below targets
            // SeqCurrentSequence, not sender.
            Sequence state = e.SeqState;
            // With no current sequence the event is dropped, and no Release is sent for it.
            if (SeqCurrentSequence == null)
            {
                return;
            }
            DebugTrace.LogError(SeqCurrentSequence.Identifier, "seq_SequenceStateChanged  " + state.ToString());
            try
            {
                // Worked trace for a sequence that reports ReadActive, other than READ_SENSOR2.
                // ReadActive sets blnRead and blnReadWriteActive and releases. The next Idle
                // clears both flags, calls StartAdjust and breaks before any callback.
                // AdjustActive then sets blnAdjustActive. The final Idle finds blnRead false, runs
                // the name checks and, since blnAdjustActive is true, clears the name.
                switch (state)
                {
                    case Sequence.Idle:
                        // Guards against repeated Idle notifications. Only the first Idle after an
                        // Active, ReadActive or AdjustActive state runs the completion logic below.
                        if (blnReadWriteActive == false)
                        {
                            return;
                        }
                        blnReadWriteActive = false;

                        if (blnRead)
                        {
                            // blnRead is consumed here so that the Idle after the adjust step
                            // takes the completion path instead of starting another adjust.
                            blnRead = false;
                            DebugTrace.LogError(SeqCurrentSequence.Identifier, "Starting Adjust..");
                            // READ_SENSOR2 skips the adjust step, so no AdjustActive/Idle pair
                            // follows it and blnAdjustActive stays false. Any other read completes
                            // at the Idle that ends its adjust step.
                            if (strSequenceName != "READ_SENSOR2")
                            {
                                // The adjust runs on the same sequence identifier. The break that
                                // follows defers all completion callbacks to the Idle that ends
                                // the adjust.
                                objDtgItems.StartAdjust(SeqCurrentSequence.Identifier);
                                break;
                            }
                        }
                        // This point is reached on three paths: a write (Active then Idle),
                        // READ_SENSOR2, and the Idle that ends an adjust. Each callback gets this
                        // as sender and null event args, and is skipped when it has no subscriber.
                        if (strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD"))
                        {
                            if (doReloadHandler != null)
                            {
                                doReloadHandler(this, null);
                            }
                        }
                        if (strSequenceName.Equals("READ_DIAG_SIMLN"))
                        {
                            if (diagSimulateHandler != null)
                            {
                                diagSimulateHandler(this, null);
                            }
                        }
                        if (strSequenceName.Equals("WRITE_PNO_ID"))
                        {
                            if (pnoIdWriteCompleted != null)
                            {
                                pnoIdWriteCompleted(this, null);
                            }
                        }

                        // A write that never enters AdjustActive leaves strSequenceName set and
                        // the print file name unchanged. Only the Idle after an adjust clears the
                        // name.
                        if (this.blnAdjustActive)
                        {
                            DebugTrace.LogError(SeqCurrentSequence.Identifier, "Adjust Complete...");
                            // Clearing the name means later Idles match none of the name checks
                            // above. UpdatePrintFileName then chooses the print file from the
                            // current TB1__LIN_TYPE2 value.
                            strSequenceName = string.Empty;
                            UpdatePrintFileName();
                            blnAdjustActive = false;
                        }
                        break;
                    case Sequence.Active:
                        // On the write path only the active flag is set, so the matching Idle goes
                        // straight to the name checks.
                        blnReadWriteActive = true;
                        DebugTrace.LogError(SeqCurrentSequence.Identifier, "WriteActive");
                        break;
                    case Sequence.ReadActive:
                        // blnRead is what makes the next Idle start the adjust instead of
                        // completing.
                        blnRead = true;
                        blnReadWriteActive = true;
                        break;
                    case Sequence.AdjustActive:
                        // blnAdjustActive marks the second half of a read; the Idle that follows
                        // it finishes the whole read.
                        blnAdjustActive = true;
                        blnReadWriteActive = true;
                        break;
                    default:
                        break;
                }
                //Release the sequence so that it can be
                if (state != Sequence.Idle)
                {
                    // Every non-Idle state, including ones that reach the default case, is
                    // answered with Release on the current sequence; Idle is never released. The
                    // catch below repeats this so that an exception in the switch does not leave a
                    // non-Idle sequence unreleased.
                    SeqCurrentSequence.DOAction(Sequence.Release);
                }
            }
            catch (Exception)
            {
                //Only to ensure the sequence is released if something happens
                if (state != Sequence.Idle)
                {
                    // The exception is neither logged nor rethrown. On Idle nothing is released,
                    // and flags cleared before the throw stay cleared. The next Idle then returns
                    // early at the blnReadWriteActive check, so the remaining completion steps of
                    // that run do not happen.
                    SeqCurrentSequence.DOAction(Sequence.Release);
                }
            }
        }

        #endregion Events

        #region IView members
        ViewResult IView.Show()
        {
            // Explicit IView implementation that shows nothing and only returns ViewResult.FALSE.
            // It is reachable only through an IView reference.
            return ViewResult.FALSE;
        }
        #endregion

        private void UpdatePrintFileName()
        {
            double LINTYPE2;
            // The value is converted with the current culture's number format and compared for
            // exact equality with Constants.LT_OFF. Any other value selects the standard print
            // file; only the exact match selects the sensor-2-off variant.
            LINTYPE2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
            if (LINTYPE2 == Constants.LT_OFF)
            {
                objDtgItems.PutItemValue("&&private&&PRINT_FILE", "ABB DTM TTX300-PA Print_S2Off.xml");
            }
            else
            {
                objDtgItems.PutItemValue("&&private&&PRINT_FILE", "ABB DTM TTX300-PA Print.xml");
            }
        }

        #region Register Sequences
        /// <summary>
        /// Registers 23 sequence names, each with the same Int16 argument of 0. These strings are
        /// the ones matched against strSequenceName in seq_SequenceStateChanged and started by
        /// name, as READ_FEATURE is in SetConnectState. Renaming one here therefore needs the same
        /// change at those places.
        /// </summary>
        private void RegisterSequences()
        {
            /* 
                PROFIBUS: 
                i) Upload/Download group - UPLOAD,DOWNLOAD,PARAMETERIZE_UPLOAD,PARAMETERIZE_DOWNLOAD
                ii) Identify group - IDENTIFY_UPLOAD,IDENTIFY_DOWNLOAD
                iii) Save to partner - UPLOAD_FIXPOINT_OBJECTS,DOWNLOAD_FIXPOINT_OBJECTS
                iv) Other－LoadToDevice,SaveToDevice,Adjust,Identify,ReadDiagnosis
            */

            objSequenceManager.RegisterSequence("UPLOAD", Convert.ToInt16(0));									//Upload
            objSequenceManager.RegisterSequence("DOWNLOAD", Convert.ToInt16(0));									//Download
            objSequenceManager.RegisterSequence("PARAMETERIZE_UPLOAD", Convert.ToInt16(0));							//Parameterize Upload
            objSequenceManager.RegisterSequence("PARAMETERIZE_DOWNLOAD", Convert.ToInt16(0));                       //Parameterize Download
            objSequenceManager.RegisterSequence("IDENTIFY_UPLOAD", Convert.ToInt16(0));							    //Identify
            objSequenceManager.RegisterSequence("IDENTIFY_DOWNLOAD", Convert.ToInt16(0));							    //Identify Download
            objSequenceManager.RegisterSequence("UPLOAD_FIXPOINT_OBJECTS", Convert.ToInt16(0));							//Upload Fix Point objects
            objSequenceManager.RegisterSequence("DOWNLOAD_FIXPOINT_OBJECTS", Convert.ToInt16(0));						//Download Fix Point objects
            objSequenceManager.RegisterSequence("CALIBRATION_RESET_TRIM1", Convert.ToInt16(0));							//Reset Trim 1
            objSequenceManager.RegisterSequence("CALIBRATION_LOWTRIM1", Convert.ToInt16(0));								//Lower Trim 1
            objSequenceManager.RegisterSequence("CALIBRATION_HIGHTRIM1", Convert.ToInt16(0));								//Upper Trim 1
            objSequenceManager.RegisterSequence("CALIBRATION_RESET_TRIM2", Convert.ToInt16(0));							//Reset Trim 2
            objSequenceManager.RegisterSequence("CALIBRATION_LOWTRIM2", Convert.ToInt16(0));								//Lower Trim 2
            objSequenceManager.RegisterSequence("CALIBRATION_HIGHTRIM2", Convert.ToInt16(0));                               //Upper Trim 2
            objSequenceManager.RegisterSequence("READ_FEATURE", Convert.ToInt16(0));							            //Read Feature
            objSequenceManager.RegisterSequence("WRITE_TARGET", Convert.ToInt16(0));							            //Write Target
            objSequenceManager.RegisterSequence("READ_DIAG_SIMLN", Convert.ToInt16(0));							            //Read Diagnosis Simulation
            objSequenceManager.RegisterSequence("READ_HW_SW_VER", Convert.ToInt16(0));							            //Read Hardware and Software Version
            objSequenceManager.RegisterSequence("WRITE_PNO_ID", Convert.ToInt16(0));							            //Write P&ID tag to device memory
            objSequenceManager.RegisterSequence("WRITE_DIAG_SIMLN", Convert.ToInt16(0));							            //Write Diagnosis Simulation
            objSequenceManager.RegisterSequence("WRITE_SIMULATE", Convert.ToInt16(0));							            //Write Simulation
            objSequenceManager.RegisterSequence("SIMULATE_AO", Convert.ToInt16(0));							            	//Analog output Simulation
            objSequenceManager.RegisterSequence("WRITE_SIMULATE_COND_STATUS", Convert.ToInt16(0));							//Condense status Simulation
        }
        #endregion Register Sequences

        #region Register or Add Menus to Activation Subframe
        //This function is used to add menu items to the activation subframe.
        private void RegisterMenus()
        {
            /*PROFIBUS*/
            objMenuManager.AddMenu("Connect", MenuType.UP);
            // Adds 19 menus, each with a MenuType. EnableDisableMenus in SetConnectionStateMenus
            // later sets them from the connect state. The FirmwareUpdate entry shares its name
            // with the &&Menu_State&&FirmwareUpdate item that method edits.
            objMenuManager.AddMenu("Disconnect", MenuType.DOWN);
            objMenuManager.AddMenu("ConfigureModules", MenuType.UP);
            objMenuManager.AddMenu("Identification", MenuType.EXEC);
            objMenuManager.AddMenu("MainOperation", MenuType.EXEC);
            objMenuManager.AddMenu("About", MenuType.EXEC);
            objMenuManager.AddMenu("LoadFromDataBase", MenuType.EXEC);
            objMenuManager.AddMenu("SaveToDataBase", MenuType.EXEC);
            objMenuManager.AddMenu("Print", MenuType.EXEC);
            objMenuManager.AddMenu("Parameterize", MenuType.EXEC);
            objMenuManager.AddMenu("LoadFromDevice", MenuType.DOWN);
            objMenuManager.AddMenu("SaveToDevice", MenuType.DOWN);
            objMenuManager.AddMenu("Diagnosis", MenuType.DOWN);
            objMenuManager.AddMenu("Simulation", MenuType.DOWN);
            objMenuManager.AddMenu("Operate", MenuType.DOWN);
            objMenuManager.AddMenu("Reset", MenuType.DOWN);
            objMenuManager.AddMenu("FirmwareUpdate", MenuType.DOWN);
            // write protection
            objMenuManager.AddMenu("WriteProtection", MenuType.DOWN);
            objMenuManager.AddMenu("Calibration", MenuType.DOWN);
        }
        #endregion Register or Add Menus to Activation Subframe


        #region Enable/Disable Menus According To Connection Status
        /// <summary>
        /// SetConnectState is called first because it also updates blnIsConnected, may start the
        /// first READ_FEATURE and writes the PROFIBUS items. Its return value drives the generic
        /// enable and disable step.
        /// </summary>
        private void SetConnectionStateMenus()
        {
            //Set the visibility/invisibility and enable/disable of menu items depending on connected or not            
            ConnectState connectState = this.SetConnectState();
            this.objMenuManager.EnableDisableMenus(connectState);

            //Extra disable firmware update if user is in Operator or Unknown group since it requires Service rights
            if (connectState == ConnectState.Online)
            {
                if ((userLevel == SV4USER.OPERATOR) || (userLevel == SV4USER.UNKNOWN))
                {
                    // The unboxing cast needs the item value to be a boxed double, otherwise
                    // InvalidCastException is thrown. Only the Visible bit is cleared: a value of
                    // Visible combined with another flag is written back with just that other
                    // flag. A value without Visible is left as it is and not rewritten.
                    double menuStateValue = (double)objDtgItems.GetItemCurrentValue("&&Menu_State&&FirmwareUpdate");
                    if ((((int)menuStateValue) & (int)MenuStates.Visible) != 0)
                    {
                        menuStateValue = ((int)menuStateValue) & ~((int)MenuStates.Visible);
                        objDtgItems.PutItemValue("&&Menu_State&&FirmwareUpdate", menuStateValue);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the UploadDownloadStarted item cannot be found or read (any nonzero
        /// status), so the connect read is then allowed. When the flag is true it is reset to false
        /// and false is returned. One set of the flag therefore blocks exactly one check, and the
        /// next call sees false and returns true.
        /// </summary>
        private bool CanConnectSequenceRun()
        {
            int intHandle = -1;
            bool blnValue = false;
            // Stop connect sequence automatically when UploadDownload Sequence is running
            if (this.objAppletItemManager.GetItemHandle("&&private&&UploadDownloadStarted", out intHandle) == 0)
            {
                if (this.objAppletItemManager.fncGetBooleanValue(intHandle, ref blnValue) == 0)
                {
                    if (blnValue)
                    {
                        //Flicker problem
                        // reset the wehter updown is comming or not.
                        this.objAppletItemManager.fncPutBooleanValue(intHandle, false);
                    }
                    DebugTrace.LogError(COMPONENT_NAME, "ConnectSequenceCannotRun-" + blnValue.ToString());
                    return !blnValue;
                }
            }
            return true;
        }

        private ConnectState SetConnectState()
        {
            ConnectState connectState = ConnectState.Offline;

            // The initial Offline value is overwritten here. The item is converted to Int16 with
            // the current culture and cast to ConnectState, so any number passes through, even one
            // with no named member; every value other than Online takes the else branch below.
            connectState = (ConnectState)Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);

            //PROFIBUS	//DP-V1

            if (connectState == ConnectState.Online)
            {
                // blnIsConnected follows the state on every call.
                blnIsConnected = true;

                //If no reading has been done till now, perform a read so that HW/SW revision(V2) get displayed in constructor.
                //All the PV parameters will also get read from device
                if (blnFirstRead == false)
                {
                    //Flicker problem
                    if (CanConnectSequenceRun() && blnStartConnectSeq)
                    {
                        // The && on the line above evaluates CanConnectSequenceRun first, so its
                        // reset of UploadDownloadStarted happens even when blnStartConnectSeq is
                        // false. The start result is only traced, and lastResult is overwritten
                        // again further down.
                        lastResult = objDtgItems.StartSequence("READ_FEATURE");
                        if (lastResult != GeneralCodes.OK)
                        {
                            DebugTrace.LogError(COMPONENT_NAME, "error startseq READ_FEATURE");
                        }
                        else
                        {
                            DebugTrace.LogError(COMPONENT_NAME, "start seq READ_FEATURE");
                        }
                    }
                    // Set whether or not the read started, so a blocked or failed READ_FEATURE is
                    // not retried until an Offline pass clears the flag.
                    blnFirstRead = true;
                }
            }
            else
            {
                blnIsConnected = false;
                // Clearing blnFirstRead here is what lets the next Online pass start READ_FEATURE
                // again.
                blnFirstRead = false;
            }

            // These three private items are written on every call, online or offline. After the
            // three writes, lastResult holds only the status of the last PutItemValue.
            lastResult = objDtgItems.PutItemValue("&&private&&PBHWIProtocolVariant", "PROFIBUS_PA");
            lastResult = objDtgItems.PutItemValue("&&private&&PBHWIManufacturerExtn", "");
            lastResult = objDtgItems.PutItemValue("&&private&&PBHWIIdTypeID", 3470);

            return connectState;
        }

        #endregion Enable/Disable Menus According To Connection Status

        #region Channel, RJ, Units
        private void AllowSensor2WireAll()
        {
            // Writes a three-entry mask to the TB1__SENSOR_CONNECTION2 limit: 255 at the first two
            // positions and 0 at the third. Its status stays in lastResult without a trace, unlike
            // the sibling helpers.
            int[] valSelectTbl = new int[3];
            valSelectTbl[0] = 255;  //Sensor2Wire.TwoWire;
            valSelectTbl[1] = 255;  //Sensor2Wire.ThreeWire;
            valSelectTbl[2] = 0;  //Sensor2Wire.SingleChannel2;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__SENSOR_CONNECTION2", valSelectTbl);
        }
        /// <summary>
        /// Same mask shape for TB1__SENSOR_CONNECTION, but with all three positions at 255, so it
        /// differs from AllowSensor2WireAll in the third entry.
        /// </summary>
        private void AllowSensor1WireAll()
        {
            // Added sensor2 channel 00001216
            int[] valSelectTbl = new int[3];
            valSelectTbl[0] = 255;  //Sensor2Wire.TwoWire;
            valSelectTbl[1] = 255;  //Sensor2Wire.ThreeWire;
            valSelectTbl[2] = 255;  //Sensor2Wire.SingleChannel2;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__SENSOR_CONNECTION", valSelectTbl);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowSensor1WireAll", "--Failed");
            }

        }

        private void AllowSensor2Wire2()
        {
            // Keeps only the first of the three positions at 255 for TB1__SENSOR_CONNECTION2. Each
            // wire helper writes a whole new array, so it replaces any earlier mask rather than
            // merging with it.
            int[] valSelectTbl = new int[3];
            valSelectTbl[0] = 255;  //Sensor2Wire.TwoWire;
            valSelectTbl[1] = 0;  //Sensor2Wire.ThreeWire;
            valSelectTbl[2] = 0;  //Sensor2Wire.SingleChannel2;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__SENSOR_CONNECTION2", valSelectTbl);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowSensor2Wire2", "--Failed");
            }
        }

        private void AllowSensor2Wire3()
        {
            // Only position 1 is 255 here, the counterpart of AllowSensor2Wire2; calling one after
            // the other fully replaces the earlier mask.
            int[] valSelectTbl = new int[3];
            valSelectTbl[0] = 0;  //Sensor2Wire.TwoWire;
            valSelectTbl[1] = 255;  //Sensor2Wire.ThreeWire;
            valSelectTbl[2] = 0;  //Sensor2Wire.SingleChannel2;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__SENSOR_CONNECTION2", valSelectTbl);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowSensor2Wire3", "--Failed");
            }
        }

        private void AllowSensor1Wire2()
        {
            // Same one-entry mask as AllowSensor2Wire2, written to the TB1__SENSOR_CONNECTION
            // limit instead.
            int[] valSelectTbl = new int[3];
            valSelectTbl[0] = 255;  //Sensor2Wire.TwoWire;
            valSelectTbl[1] = 0;  //Sensor2Wire.ThreeWire;
            valSelectTbl[2] = 0;  //Sensor2Wire.SingleChannel2;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__SENSOR_CONNECTION", valSelectTbl);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowSensor1Wire2", "--Failed");
            }
        }

        private void ForbidSensor2ExternalCJC()
        {
            // Four-entry mask for TB1__RJ_TYPE2 with position 2 at 0 and the rest at 255.
            // AllowSensor2ExternalCJC writes all four as 255 and so reverses it.
            int[] valSelectTbl = new int[4];
            valSelectTbl[0] = 255;
            valSelectTbl[1] = 255;
            valSelectTbl[2] = 0;
            valSelectTbl[3] = 255;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__RJ_TYPE2", valSelectTbl);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("ForbidSensor2ExternalCJC", "--Failed");
            }
        }

        private void ForbidSensor1Channel1()
        {
            // Four-entry mask for TB1__RJ_TYPE with only position 3 at 0. The whole array is
            // written, so any earlier mask on TB1__RJ_TYPE is replaced.
            int[] valSelectTbl = new int[4];
            valSelectTbl[0] = 255;
            valSelectTbl[1] = 255;
            valSelectTbl[2] = 255;
            valSelectTbl[3] = 0;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__RJ_TYPE", valSelectTbl);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("ForbidSensor2ExternalCJC", "--Failed");
            }
        }

        private void AllowSensor2ExternalCJC()
        {
            // Writes all four positions as 255, the full mask that ForbidSensor2ExternalCJC
            // narrows.
            int[] valSelectTbl = new int[4];
            valSelectTbl[0] = 255;
            valSelectTbl[1] = 255;
            valSelectTbl[2] = 255;
            valSelectTbl[3] = 255;
            lastResult = objDtgItems.PutItemValue("&&ObjectLimit&&TB1__RJ_TYPE2", valSelectTbl);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowSensor2ExternalCJC", "--Failed");
            }
        }

        private void ForbidFreeStyleForSensor2()
        {
            int i;
            int[] tb1__LinType2_selElems = new int[5];
            // Unlike the wire and RJ helpers, the LIN_TYPE2 helpers read the current mask and edit
            // it in place, so their effects stack. Position i is mapped to a sensor type with
            // FncEnumValFromPos("LIN_TYPE", i) and classified by fncGetMeasurementType, and only
            // matching positions change. Here free-table positions become 0; the loop runs over
            // the length of the stored array.
            tb1__LinType2_selElems = (int[])objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName("&&ObjectLimit&&TB1__LIN_TYPE2"));
            for (i = 0; i < tb1__LinType2_selElems.Length; i++)
            {
                int sensorType = objDtgItems.FncEnumValFromPos("LIN_TYPE", i);
                if (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTFree)
                {
                    tb1__LinType2_selElems[i] = 0x00;
                }
            }
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__LIN_TYPE2", tb1__LinType2_selElems);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("ForbidFreeStyleForSensor2", "--Failed");
            }
        }

        private void ForbidResistorsForSensor2()
        {
            int sensorType;
            int[] tb1__LinType2_selElems = new int[10];
            double dbFixedUnit = 0;

            // Resistor-type positions are set to 0, and so are free-table positions when isResUnit
            // accepts the rounded TB1__FIXPOINT_IN_UNIT_1 value. For example, a mask of all 0xFF
            // comes back with 0 at those positions and 0xFF everywhere else.
            tb1__LinType2_selElems = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&TB1__LIN_TYPE2");
            // Math.Round rounds to the nearest whole number with ties to even, so 2.4 becomes 2
            // and 2.5 also becomes 2 before isResUnit sees it.
            dbFixedUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat));
            for (int i = 0; i < tb1__LinType2_selElems.Length; i++)
            {
                sensorType = objDtgItems.FncEnumValFromPos("LIN_TYPE", i);
                if (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTResistor ||
                    (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTFree &&
                    isResUnit(dbFixedUnit)))
                {
                    tb1__LinType2_selElems[i] = 0x00;
                }
            }
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__LIN_TYPE2", tb1__LinType2_selElems);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("ForbidResistorsForSensor2", "--Failed");
            }

        }

        private void AllowVoltageForSensor2()
        {
            int[] tb1__LinType2_selElems = new int[10];
            double dbFixedUnit = 0;

            // Sets 0xFF on voltage and linear positions, and on free-table positions when
            // isVolUnit accepts the rounded unit. Other positions keep their current values, so a
            // resistor position zeroed earlier by ForbidResistorsForSensor2 stays 0.
            tb1__LinType2_selElems = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&TB1__LIN_TYPE2");
            dbFixedUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat));
            for (int i = 0; i < tb1__LinType2_selElems.Length; i++)
            {
                int sensorType = objDtgItems.FncEnumValFromPos("LIN_TYPE", i);
                if (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTVoltage ||
                    fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTLinear ||
                   (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTFree &&
                        isVolUnit(dbFixedUnit)))
                {
                    tb1__LinType2_selElems[i] = 0xFF;
                }
            }
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__LIN_TYPE2", tb1__LinType2_selElems);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowVoltageForSensor2", "--Failed");
            }
        }

        private void AllowFreeStyleForSensor2()
        {
            int[] tb1__LinType2_selElems = new int[10];

            // Sets only the free-table positions back to 0xFF, reversing ForbidFreeStyleForSensor2
            // without touching anything else. It does not consult the fix-point unit.
            tb1__LinType2_selElems = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&TB1__LIN_TYPE2");
            for (int i = 0; i < tb1__LinType2_selElems.Length; i++)
            {
                int sensorType = objDtgItems.FncEnumValFromPos("LIN_TYPE", i);
                if (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTFree)
                {
                    tb1__LinType2_selElems[i] = 0xFF;
                }
            }
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__LIN_TYPE2", tb1__LinType2_selElems);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowFreeStyleForSensor2", "--Failed");
            }
        }

        private void AllowResistorForSensor2()
        {
            int[] tb1__LinType2_selElems = new int[10];
            double dbFixedUnit = 0;

            // Uses the same test as ForbidResistorsForSensor2, including the rounded unit passed
            // to isResUnit, but writes 0xFF so those positions are set back.
            tb1__LinType2_selElems = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&TB1__LIN_TYPE2");
            dbFixedUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat));
            for (int i = 0; i < tb1__LinType2_selElems.Length; i++)
            {
                int sensorType = objDtgItems.FncEnumValFromPos("LIN_TYPE", i);
                if (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTResistor ||
                   (fncGetMeasurementType(sensorType) == Constants.EnmMeasurementType.MTFree &&
                   isResUnit(dbFixedUnit)))
                {
                    tb1__LinType2_selElems[i] = 0xFF;
                }
            }
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__LIN_TYPE2", tb1__LinType2_selElems);

            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowResistorForSensor2", "--Failed");
            }

        }


        private void AllowAllDevVars()
        {
            //Allow any variable to be device variable
            int[] tb1__devVarDdOpMs_select = new int[6];
            // All six entries of TB1__SENSOR_MEAS_TYPE are set to 0xFF. The three SENSOR_MEAS_TYPE
            // helpers each write a fresh array, so the last call wins.
            for (int i = 0; i < 6; i++)
            {
                tb1__devVarDdOpMs_select[i] = 0xFF;
            }
            //Added for  sensor2  00001216
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__SENSOR_MEAS_TYPE", tb1__devVarDdOpMs_select);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowAllDevVars", "--Failed");
            }

        }

        private void AllowOnlySingleVars()
        {
            //Allow only primary and Secondary variable
            int[] tb1__devVarDdOpMs_select = new int[6];
            // A new int array starts zeroed, so only positions 0 and 1 end up 0xFF and positions 2
            // to 5 stay 0.
            tb1__devVarDdOpMs_select[0] = 0xFF;	//PrimaryVariable;
            tb1__devVarDdOpMs_select[1] = 0xFF; //SecondaryVariable;

            ////Changes For Sensor2 00001216
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__SENSOR_MEAS_TYPE", tb1__devVarDdOpMs_select);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowOnlySingleVars", "--Failed");
            }

        }
        //Added for sensor 2 00001216
        private void AllowOnlySensor1Vars()
        {
            //Allow only primary variable
            int[] tb1__devVarDdOpMs_select = new int[6];
            // Only position 0 is 0xFF; the other five entries keep their default of 0.
            tb1__devVarDdOpMs_select[0] = 0xFF;	//PrimaryVariable;
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__SENSOR_MEAS_TYPE", tb1__devVarDdOpMs_select);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("AllowOnlySensor1Vars", "--Failed");
            }

        }

        /// <summary>
        /// Builds a fresh 13-entry mask for TB1__PRIMARY_VALUE_UNIT, all 0 until the category
        /// switch sets some positions to 0xFF, then writes it whole. No branch ever sets positions
        /// 11 and 12. Positions 4, 7, 8 and 9 are set only by the default branch, which sets 0
        /// through 10.
        /// </summary>
        private void fncAllowPrimaryUnits(Constants.EnmMeasurementCategory unitCategory)
        {
            int[] tb1__primaryValueUnit_selElems = new int[13];
            int i = 0;
            double dbUnit = 0;
            switch (unitCategory)
            {
                case Constants.EnmMeasurementCategory.MCTemperature:
                    for (i = 0; i <= 3; i++)
                    {
                        tb1__primaryValueUnit_selElems[i] = 0xFF;
                    }
                    break;
                case Constants.EnmMeasurementCategory.MCResistance:
                    tb1__primaryValueUnit_selElems[6] = 0xFF;
                    break;
                case Constants.EnmMeasurementCategory.MCVoltage:
                    tb1__primaryValueUnit_selElems[5] = 0xFF;
                    break;
                case Constants.EnmMeasurementCategory.MCOff:
                    tb1__primaryValueUnit_selElems[10] = 0xFF;
                    break;
                case Constants.EnmMeasurementCategory.MCFree:
                    // For free tables the unit comes from TB1__FIXPOINT_OUT_UNIT_1, where the
                    // LIN_TYPE2 helpers use the input unit. Convert.ToInt32 rounds the double to
                    // the nearest integer, ties to even. A unit that matches none of the four
                    // cases leaves the mask all zero.
                    dbUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName("TB1__FIXPOINT_OUT_UNIT_1")), objCurrentCulture.NumberFormat);
                    switch (Convert.ToInt32(dbUnit, objCurrentCulture.NumberFormat))
                    {
                        case Constants.UNIT_C:
                            tb1__primaryValueUnit_selElems[0] = 0xFF;
                            tb1__primaryValueUnit_selElems[1] = 0xFF;
                            tb1__primaryValueUnit_selElems[2] = 0xFF;
                            tb1__primaryValueUnit_selElems[3] = 0xFF;
                            break;
                        case Constants.UNIT_MV:
                            tb1__primaryValueUnit_selElems[5] = 0xFF;
                            break;
                        case Constants.UNIT_OHM:
                            tb1__primaryValueUnit_selElems[6] = 0xFF;
                            break;
                        case Constants.UNIT_NONE:
                            tb1__primaryValueUnit_selElems[10] = 0xFF;
                            break;
                    }
                    break;
                case Constants.EnmMeasurementCategory.MCUser:
                    tb1__primaryValueUnit_selElems[10] = 0xFF;
                    break;
                default:
                    // MCOther, and any category without its own case, marks every position from 0
                    // to 10.
                    for (i = 0; i <= 10; i++)
                    {
                        tb1__primaryValueUnit_selElems[i] = 0xFF;
                    }
                    break;
            }
            lastResult = objDtgItems.PutItemValue
                ("&&ObjectLimit&&TB1__PRIMARY_VALUE_UNIT", tb1__primaryValueUnit_selElems);
            if (lastResult != GeneralCodes.OK)
            {
                DebugTrace.LogError("fncAllowPrimaryUnits", "--Failed");
            }
        }
        #endregion Channel, RJ, Units

        #region DD specific helper functions (Obsolete)

        /// <summary>
        /// Maps a unit constant to a category: the four temperature units share MCTemperature, and
        /// any unit not listed falls to MCOther. In fncAllowPrimaryUnits, MCOther takes the default
        /// branch, which marks positions 0 to 10.
        /// </summary>
        private static Constants.EnmMeasurementCategory fncGetMeasurmentCategoryFromSensorFromUnit(int UnitNumber)
        {
            switch (UnitNumber)
            {
                case Constants.UNIT_K:
                case Constants.UNIT_C:
                case Constants.UNIT_F:
                case Constants.UNIT_R:
                    return Constants.EnmMeasurementCategory.MCTemperature;
                case Constants.UNIT_MV:
                    return Constants.EnmMeasurementCategory.MCVoltage;
                case Constants.UNIT_OHM:
                    return Constants.EnmMeasurementCategory.MCResistance;
                case Constants.UNIT_NONE:
                    return Constants.EnmMeasurementCategory.MCOff;
                case Constants.UNIT_SPL:
                    return Constants.EnmMeasurementCategory.MCUser;
                default:
                    return Constants.EnmMeasurementCategory.MCOther;
            }
        }


        /// <summary>
        /// Tests run in order and the first match wins, so 247 and 249 return MTLinear before the
        /// resistor test is reached. The second resistor test adds 100 and 106, which the first
        /// list lacks; 109 is in both lists. For example, 110 is a resistor by the first test and
        /// 100 by the second. LT_OFF and the fix-point constants are checked only if no earlier
        /// test matched, and a number that matches nothing returns MTVoltage.
        /// </summary>
        private static Constants.EnmMeasurementType fncGetMeasurementType(int SensorType)
        {
            if (SensorType == 249 || SensorType == 247)
            {
                return Constants.EnmMeasurementType.MTLinear;
            }
            if ((SensorType == 246 || SensorType == 248)
                || (SensorType == 242 || SensorType == 243)
                || (SensorType >= 101 && SensorType <= 105)
                || (SensorType == 107 || SensorType == 108)
                || (SensorType >= 109 && SensorType <= 114)
                || (SensorType >= 122 && SensorType <= 125)
                || (SensorType == 126 || SensorType == 127))
            {
                return Constants.EnmMeasurementType.MTResistor;
            }
            else if ((SensorType >= 100 && SensorType <= 106) || SensorType == 109)
                return Constants.EnmMeasurementType.MTResistor;
            else if (SensorType == Constants.LT_OFF)
                return Constants.EnmMeasurementType.MTOff;
            else if (SensorType == Constants.LT_FIXPOINTTABLE1 || SensorType == Constants.LT_FIXPOINTTABLE2)
                return Constants.EnmMeasurementType.MTFree;
            else
                return Constants.EnmMeasurementType.MTVoltage;
        }


        /// <summary>
        /// Uses ranges different from fncGetMeasurementType. Here 246 and 248 are MCResistance,
        /// while 247 and 249 fall into the 247–249 voltage range; 248 is caught by the first test
        /// before that range. 242, 243, 100–112, 114, 122–131 and 133–140 are MCTemperature. So 101
        /// is MTResistor in fncGetMeasurementType but MCTemperature here.
        /// </summary>
        private static Constants.EnmMeasurementCategory fncGetMeasurmentCategoryFromSensor(int intSensorTypeNumber)
        {
            if (intSensorTypeNumber == 246 ||
                intSensorTypeNumber == 248)
            {
                return Constants.EnmMeasurementCategory.MCResistance;
            }
            else if (intSensorTypeNumber >= 247 &&
                    intSensorTypeNumber <= 249)
            {
                return Constants.EnmMeasurementCategory.MCVoltage;
            }
            else if (
                (intSensorTypeNumber == 242)
                || (intSensorTypeNumber == 243)
                || (intSensorTypeNumber >= 100 && intSensorTypeNumber <= 105)
                || (intSensorTypeNumber >= 106 && intSensorTypeNumber <= 108)
                || (intSensorTypeNumber >= 109 && intSensorTypeNumber <= 112)
                || (intSensorTypeNumber == 114)
                || (intSensorTypeNumber == 108)
                || (intSensorTypeNumber >= 122 && intSensorTypeNumber <= 125)
                || (intSensorTypeNumber == 126)
                || (intSensorTypeNumber == 127)
                || (intSensorTypeNumber >= 128 && intSensorTypeNumber <= 131)
                || (intSensorTypeNumber >= 133 && intSensorTypeNumber <= 140)
                )
            {
                return Constants.EnmMeasurementCategory.MCTemperature;
            }
            else if (intSensorTypeNumber == Constants.LT_OFF)	//Sensorunit OFF
            {
                return Constants.EnmMeasurementCategory.MCOff;
            }
            else if (intSensorTypeNumber == Constants.LT_FIXPOINTTABLE1     //Sensorunit free
                || intSensorTypeNumber == Constants.LT_FIXPOINTTABLE2)	//Sensorunit free
            {
                return Constants.EnmMeasurementCategory.MCFree;
            }
            else
            {
                return Constants.EnmMeasurementCategory.MCOther;
            }


        }

        #endregion DD specific helper functions (Obsolete)
    }
}
