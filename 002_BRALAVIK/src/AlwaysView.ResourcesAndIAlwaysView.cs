/*
 * Implements the resource lookups, cleanup, record-response handling and sequence control of
 * AlwaysView, a view shared by all applet items. Strings and icons are first requested from the
 * resource server. Icons fall back to a file lookup when the server returns null, and strings when
 * it echoes the key back; images always come from file. DoRecordAction is driven by record state
 * changes and sorts each read or write result by the third response byte: the record goes back to
 * idle, an error box is shown and the record goes idle, or AbortSequence runs. AbortSequence stops
 * the current sequence only while blnCanAbortSequence is set, then aborts the record named in
 * strRecordName. The IAlwaysView members expose connection, write-protection, diagnosis-status and
 * user state held in fields shared with the rest of the class, and they start sequences only while
 * blnIsConnected is true.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    /// <summary>
    /// AlwaysView : A Global View for the TALRILIX.dll
    /// It is used for perform any subherent events which are much common to all the Applet Items like 
    /// - DTM500 Resource Server calls
    /// - DTM500 Calls like
    ///     - WriteProtected
    ///     - DisplayMessageBox
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region Variable Decleration

        /// <summary>
        /// Internal Enum for Getting the Menu & Item Status
        /// </summary>
        internal enum MenuStatusMasks
        {
            /// <summary>
            /// Bit flags tested against a menu-state value; IsCommunicationSet masks with IsActive
            /// (2), so a state of 3 counts as active while 1 or 4 does not.
            /// </summary>
            IsVisible = 1,
            IsActive = 2,
            IsChecked = 4
        }

        #endregion

        #region IResource Members

        /// <summary>
        /// To get icon from resource.
        /// </summary>
        /// <param name="ResourceId">Related resource string.</param>
        /// <returns>Icon</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // A null result from the server's own lookup triggers the file lookup below.
            Icon icoResource = this.objResourseServer.GetIcon(ResourceId);
            if (icoResource == null)
            {
                // LoadResIcon returns object, so the cast turns its icon or null back into an
                // Icon.
                icoResource = (Icon)LoadResIcon(ResourceId);
            }
            return icoResource;
        }

        /// <summary>
        /// To get Image from resource.
        /// </summary>
        /// <param name="ResourceId">Related resource string.</param>
        /// <returns>Image</returns>
        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            // Images skip the server's direct lookup and go straight to the file loader, which
            // returns null once DisposeInternal has cleared the server reference.
            return (System.Drawing.Image)LoadResImage(ResourceId);
        }

        /// <summary>
        /// To Get Resource string
        /// </summary>
        /// <param name="ResourceId"></param>
        /// <returns></returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            string sResString = "";
            // The server hands back the key itself when it has no text for it; that echo is the
            // signal to retry from file.
            sResString = this.objResourseServer.GetString(ResourceId);
            if (sResString == ResourceId)
            {
                sResString = LoadResString(ResourceId);
            }
            return sResString;
        }


        bool IResource.IsLaunchedfromMDI
        {
            set
            {                
            }
        }

        /// <summary>
        /// The audit trail, parameter state and easy-setup callbacks here have empty bodies, so
        /// calls do nothing and the ref arguments of NextClickedinEasySetup come back unchanged.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {            
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {            
        }

        void IResource.IsLaunchedFromEasySetUp()
        {            
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {            
        }
        #endregion       

        /// <summary>
        /// To contain all the Cleanup Methods like that of FDT Manager cleanup, Record Event unregister, Item Object
        /// Item Manager And The Sequence Manager And The Menus Global Dispose Method.
        /// </summary>
        public void Dispose()
        {            
            // Cleanup runs through DisposeInternal, whose blnIsDisposed guard makes a second
            // Dispose call do nothing; finalization is then suppressed.
            DisposeInternal();            
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// To perform the clean up resource within the class.
        /// </summary>
        private void DisposeInternal()
        {
            if (!this.blnIsDisposed)
            {                
                // Sequence and record events are unregistered first, while the manager fields are
                // still set; those fields are set to null only afterwards.
                UnRegisterSequenceEvents();
                UnRegisterRecordEvents();

                objDtgItems.Dispose();
                if (objAppletItemManager != null)
                {
                    // The item manager is told to drop this view before the field is cleared.
                    objAppletItemManager.fncUnRegisterView(this);
                }
                objAppletItemManager = null;
                if (objFDTManagerCallback != null)
                {
                    // The callback is asked to release its reference to this view before the field
                    // is nulled.
                    objFDTManagerCallback.ReleaseStartAlwaysViewRef();
                }
                objFDTManagerCallback = null;
                objRecordManager = null;                
                objResourseServer = null;
                objMenuManager = null;
                objSequenceManager = null;                
                // objDlg is cleaned up but not nulled, so GetDTGDlg still returns the same object
                // after disposal.
                objDlg.CleanUp();
                // Set last, so the whole block runs at most once per instance.
                blnIsDisposed = true;
            }
        }

        /// <summary>
        /// Resource Icon Loader
        /// </summary>
        /// <param name="resourceId">Resource Id</param>
        /// <returns>Icon</returns>
        private object LoadResIcon(string resourceId)
        {
            // Returns null instead of calling into a server that DisposeInternal has already
            // released.
            if (objResourseServer == null)
            {
                return null;
            }
            return this.objResourseServer.GetIconFromFile(resourceId, "DRAVEVIO_DTM_TTX300-PA");
        }

        /// <summary>
        /// Resource Image Loader
        /// </summary>
        /// <param name="resourceId">Resource Id</param>
        /// <returns>Image</returns>
        private object LoadResImage(string resourceId)
        {
            if (objResourseServer == null)
            {
                return null;
            }
            return this.objResourseServer.GetImageFromFile(resourceId, "DRAVEVIO_DTM_TTX300-PA");
        }

        /// <summary>
        /// Loads the string from the given resource Id from the file.
        /// </summary>
        /// <param name="resourceId">Resource Id.</param>
        /// <returns>Retrieved string</returns>
        private string LoadResString(string resourceId)
        {
            // Uses the same fixed resource file name as the icon and image loaders.
            return this.objResourseServer.GetStringFromFile(resourceId, "DRAVEVIO_DTM_TTX300-PA");
        }

        /// <summary>
        /// Handles the Event OnCultureChanged
        /// </summary>
        /// <param name="sender">An unknown object.</param>
        /// <param name="e">Culture Argument.</param>
        private void CultureChanged(object sender, CultureArgs e)
        {
            // Re-raises the culture change with this view as sender instead of the original
            // sender; nothing happens when no handler is attached.
            if (this.cultureChangedHandler != null)
            {
                this.cultureChangedHandler(this, e);
            }
        }

        /// <summary>
        /// Performs the Action on Every Record if any Operation Mismatches.
        /// </summary>
        /// <param name="objRecord">To Hold the Reference of DTGRecord.</param>
        private void DoRecordAction(DTGRecord objRecord)
        {
            int[] iResponse = new int[256];
            string sMessage = string.Empty;
            try
            {
                // strRecordName is a field, so AbortSequence later uses it to look up the same
                // record and abort it.
                RecordState rsState = objRecord.FetchRecordState();
                iResponse = objRecord.GetRecordResponseCode();
                strRecordName = objRecord.Identifier;                
                
                // Failed requests abort at once, read and write results are sorted by the third
                // response byte, and any other state returns the record to idle.
                switch (rsState)
                {
                    case RecordState.RECORD_READ_FAIL:
                    case RecordState.RECORD_WRITE_FAIL:
                        {
                            DebugTrace.LogError(COMPONENT_NAME, strRecordName + "Alex-Read/Write request fail-Aborting sequence");
                            // blnCanAbortSequence is not set on this path, so the current sequence
                            // is stopped only if the flag is still true from earlier; the record
                            // itself is aborted whenever strRecordName is not null.
                            AbortSequence();
                            break;
                        }

                    case RecordState.RECORD_READ:
                    case RecordState.RECORD_READ_RECVD:
                        {
                            strRecordName = objRecord.Identifier;
                            iResponse = objRecord.GetRecordResponseCode();
                            // Only iResponse[2] is examined; a response array shorter than three
                            // entries throws, and the catch below then returns the record to idle.
                            DebugTrace.LogError(COMPONENT_NAME, strRecordName + "Alex-Read Response--" + iResponse[2].ToString(objCurrentCulture));

                            // Codes in this list send the record straight back to idle with no
                            // message, e.g. a response byte of 161.
                            if (iResponse[2] == 161 ||
                                iResponse[2] == 162 ||
                                iResponse[2] == 168 ||
                                iResponse[2] == 169 ||
                                iResponse[2] == 175 ||
                                iResponse[2] == 179 ||
                                iResponse[2] == 180 ||
                                iResponse[2] == 181 ||
                                iResponse[2] == 184 ||
                                iResponse[2] == 185 ||
                                iResponse[2] == 187 ||
                                iResponse[2] == 188 ||
                                iResponse[2] == 189 ||
                                iResponse[2] == 190 ||
                                iResponse[2] == 191 ||
                                iResponse[2] == 192 ||
                                iResponse[2] == 193 ||
                                iResponse[2] == 194 ||
                                iResponse[2] == 195 ||
                                iResponse[2] == 207)
                            {
                                objRecord.DoAction(RecordState.RECORD_IDLE);
                            }
                            else if (iResponse[2] == 176 ||
                                     iResponse[2] == 177 ||
                                     iResponse[2] == 178 ||
                                     iResponse[2] == 183 ||
                                     iResponse[2] == 186)
                            {
                                // For 176, 177, 178, 183 or 186 the user sees a read-error box
                                // naming the record, and the record still goes idle rather than
                                // aborting the sequence.
                                sMessage = strRecordName + "\n" + LoadResString("READ_OPERATION_FAILURE");
                                objDlg.DTGMessageBox(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, LoadResString("READ_ERROR"), "", 0);
                                objRecord.DoAction(RecordState.RECORD_IDLE);
                            }
                            else
                            {
                                // Any code outside both lists sets the abort flag first, so
                                // AbortSequence also stops the running sequence; e.g. a read
                                // response of 160 lands here because 160 is only in the write
                                // list.
                                blnCanAbortSequence = true;
                                AbortSequence();
                            }

                            break;
                        }

                    case RecordState.RECORD_WRITE:
                        {
                            iResponse = objRecord.GetRecordResponseCode();
                            strRecordName = objRecord.Identifier;
                            DebugTrace.LogError(COMPONENT_NAME, strRecordName + "Alex-Write Response--" + iResponse[2].ToString(objCurrentCulture));
                            // These four record identifiers get an extra trim-failure box when the
                            // write response byte is 187; the general handling below still runs
                            // afterwards, and since 187 is in the idle list the record then goes
                            // idle.
                            if (strRecordName.Equals("Slot8_Index72_Read_Write") ||
                                strRecordName.Equals("Slot8_Index73_Read_Write") ||
                                strRecordName.Equals("Slot8_Index77_Read_Write") ||
                                strRecordName.Equals("Slot8_Index78_Read_Write"))
                            {
                                if (iResponse[2] == 187)
                                {
                                    objDlg.DTGMessageBox(LoadResString("TRIM_WRITE_FAILED"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, LoadResString("TRIM_VALUE"), "", 0);
                                }
                            }
                            // This write idle list differs from the read one: it includes 160 and
                            // leaves out 161.
                            if (iResponse[2] == 160 ||
                                iResponse[2] == 162 ||
                                iResponse[2] == 168 ||
                                iResponse[2] == 169 ||
                                iResponse[2] == 175 ||
                                iResponse[2] == 179 ||
                                iResponse[2] == 180 ||
                                iResponse[2] == 181 ||
                                iResponse[2] == 184 ||
                                iResponse[2] == 185 ||
                                iResponse[2] == 187 ||
                                iResponse[2] == 188 ||
                                iResponse[2] == 189 ||
                                iResponse[2] == 190 ||
                                iResponse[2] == 191 ||
                                iResponse[2] == 192 ||
                                iResponse[2] == 193 ||
                                iResponse[2] == 194 ||
                                iResponse[2] == 195 ||
                                iResponse[2] == 207)
                            {
                                objRecord.DoAction(RecordState.RECORD_IDLE);
                            }
                            else if (iResponse[2] == 176 ||
                                     iResponse[2] == 177 ||
                                     iResponse[2] == 178 ||
                                     iResponse[2] == 183 ||
                                     iResponse[2] == 186)
                            {
                                sMessage = strRecordName + "\n" + LoadResString("WRITE_OPERATION_FAILURE");
                                objDlg.DTGMessageBox(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, LoadResString("WRITE_ERROR"), "", 0);
                                objRecord.DoAction(RecordState.RECORD_IDLE);
                            }
                            else
                            {
                                // 182 shows the write-protection warning and sets
                                // blnWriteProtected, which IsWriteProtcted reports; any other
                                // unlisted code clears that flag. Both cases then stop the
                                // sequence and abort the record.
                                if (iResponse[2] == 182)
                                {
                                    objDlg.DTGMessageBox(LoadResString("DEV_WRITE_PROTECTED"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, LoadResString("WRITE_PROTECTION"), "", 0);
                                    blnWriteProtected = true;
                                }
                                else
                                {
                                    blnWriteProtected = false;
                                }
                                blnCanAbortSequence = true;
                                AbortSequence();
                            }

                            break;
                        }

                    default:
                        {
                            // States other than the failed, read and write ones simply reset the
                            // record to idle.
                            objRecord.DoAction(RecordState.RECORD_IDLE);
                            break;
                        }
                }
            }
            catch(Exception ex)
            {
                // Any exception, such as a short response array or a null identifier reaching
                // Equals, is logged and the record is still returned to idle.
                DebugTrace.LogError(COMPONENT_NAME, ex.Message + ex.StackTrace);
                objRecord.DoAction(RecordState.RECORD_IDLE);
            }
        }

        /// <summary>
        /// Abort the Sequence when any unexpected condition occurs.
        /// </summary>
        private void AbortSequence()
        {
            try
            {
                // The flag gates the sequence stop and is cleared right after, so one abort
                // request stops the sequence once even if several record failures follow.
                if (blnCanAbortSequence)
                {

                    if (SeqCurrentSequence != null)
                    {
                        DebugTrace.LogError(COMPONENT_NAME, "Abort is called for-" + SeqCurrentSequence.Identifier);
                        SeqCurrentSequence.DOAction(Sequence.SEQUENCE_STOP);
                    }
                    blnCanAbortSequence = false;
                }
                if (strRecordName != null)
                {
                    // The record is fetched again by identifier through the record manager rather
                    // than passed in; a NullReferenceException on the way is logged and not
                    // rethrown.
                    DTGRecord dtgRecord = objRecordManager.GetRecordByIdentifier(strRecordName);
                    dtgRecord.DoAction(RecordState.RECORD_ABORT);
                }
            }
            catch (NullReferenceException exe)
            {
                DebugTrace.LogError(COMPONENT_NAME,"Exception in aborSequence" + exe.Message);
            }
        }
        /// <summary>
        /// Copies string between individual applet items
        /// </summary>
        /// <param name="SourceHdl">Source Handle</param>
        /// <param name="DestHdl">Destination Handle</param>
        /// <param name="bSync">Sync length or not</param>
        private void CopyStringsBetweenAppletItems(int SourceHdl, int DestHdl, bool bSync)
        {
            try
            {
                string sData = string.Empty;
                string sSourceData = string.Empty;
                string sDestData = string.Empty;

                // sData is reused for both reads; each non-empty result has NUL characters and
                // leading whitespace stripped before it is kept.
                this.objAppletItemManager.fncGetAsString(DestHdl, ref sData, false);
                if (!string.IsNullOrEmpty(sData))
                {
                    sDestData = StripASCIIZeros(sData);
                }

                this.objAppletItemManager.fncGetAsString(SourceHdl, ref sData, false);
                if (!string.IsNullOrEmpty(sData))
                {
                    sSourceData = StripASCIIZeros(sData);
                }

                // Without sync the source is cut to at most 32 characters and upper-cased, e.g. a
                // 40-character source keeps only its first 32.
                if (!bSync)
                {
                    sSourceData = ChopString(sSourceData);
                }

                // The comparison ignores surrounding spaces, so the destination is written only
                // when the trimmed texts differ, and the trimmed source is what gets written.
                if (!sSourceData.Trim().Equals(sDestData.Trim()))
                {
                    GeneralCodes enPut = this.objAppletItemManager.fncPutValueAsString(DestHdl, sSourceData.Trim());
                    // The returned code is logged whether or not the write succeeded.
                    DebugTrace.LogError(COMPONENT_NAME, "In CopyStringsBetweenAppletItems: " + enPut.ToString());
                }
            }
            catch (NullReferenceException exe)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception in CopyStringsBetweenAppletItems: " + exe.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + exe.StackTrace);
            }
            catch (IndexOutOfRangeException ioRexe)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception in CopyStringsBetweenAppletItems: " + ioRexe.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + ioRexe.StackTrace);
            }
        }
        
        /// <summary>
        /// Truncate string
        /// </summary>
        /// <param name="strBase">String to be truncated</param>
        /// <returns>Chopped string</returns>
        private string ChopString(string strBase)
        {
            try
            {
                // Substring throws for text shorter than 32 characters; the catch then upper-cases
                // the whole text, so "abc" becomes "ABC" while a 40-character input keeps 32.
                strBase = strBase.Substring(0, 32).ToUpper(objCurrentCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                strBase = strBase.ToUpper(objCurrentCulture);
            }

            return strBase;
        }
        /// <summary>
        /// Removes the ASCII zeros.
        /// </summary>
        /// <param name="strData">The STR data.</param>
        /// <returns></returns>
        private static string StripASCIIZeros(string strData)
        {
            try
            {
                string strStrippedData = string.Empty;
                StringBuilder sb = new StringBuilder(strStrippedData);
                if (!string.IsNullOrEmpty(strData))
                {
                    char[] cChar = strData.ToCharArray();
                    // For plain ASCII text each character yields one byte, so btData[i] matches
                    // cChar[i] and a byte of 0 marks a NUL character to skip, e.g. "A\0B" becomes
                    // "AB".
                    byte[] btData =     Encoding.ASCII.GetBytes(strData);
                    for (int i = 0; i < cChar.Length; i++)
                    {
                        if (btData[i] != 0)
                        {
                            sb.Append(cChar[i]);
                        }
                    }
                    strStrippedData = sb.ToString();
                    // Only leading whitespace is removed here; CopyStringsBetweenAppletItems trims
                    // both ends later when comparing and writing.
                    strStrippedData = strStrippedData.TrimStart();
                }
                return strStrippedData;
            }
            catch (NullReferenceException exe)
            {
                // Both caught errors are logged and turn into an empty string instead of reaching
                // the caller.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in StripZeros: " + exe.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + exe.StackTrace);
                return string.Empty;
            }
            catch (IndexOutOfRangeException ioRexe)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception in StripZeros: " + ioRexe.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Exception Trace: " + ioRexe.StackTrace);
                return string.Empty;
            }
        }
        #region IAlwaysView Members

        void IAlwaysView.SetExtDiagnosisStatus(int[] iArrStatus1, int[] iArrStatus2)
        {
            // The array references are stored as given, and the getters below return those same
            // arrays, so changes through any of them are seen by all holders.
            intCheckStatus1 = iArrStatus1;
            intCheckStatus2 = iArrStatus2;
        }

        int[] IAlwaysView.GetExtDiagnosisStatusCtrl1()
        {
            return intCheckStatus1;
        }

        int[] IAlwaysView.GetExtDiagnosisStatusCtrl2()
        {
            return intCheckStatus2;
        }

        public bool IsWriteProtcted
        {
            get { return blnWriteProtected; }
        }


        bool IAlwaysView.StartSequenceInQueue(string sIdentifier)
        {
            // Each queued request gets a fresh GUID string as its request id, and the callback's
            // result is returned unchanged.
            return objFDTManagerCallback.NormalSequenceRequest(Guid.NewGuid().ToString(), sIdentifier);
        }

        DTGMenu IAlwaysView.GetMenu(string menuIdentifier)
        {
            return objMenuManager.GetMenu(menuIdentifier);
        }

        object IAlwaysView.LoadResIcon(string resourceId)
        {
            return this.objResourseServer.GetIconFromFile(resourceId, "DRAVEVIO_DTM_TTX300-PA");
        }

        object IAlwaysView.LoadResImage(string resourceId)
        {
            return this.objResourseServer.GetImageFromFile(resourceId, "DRAVEVIO_DTM_TTX300-PA");
        }

        string IAlwaysView.LoadResString(string strResourceName)
        {
            // A null reply returns the key itself, and an echoed key falls back to the file
            // lookup; any other reply is the server's text.
            string strText = this.objResourseServer.GetString(strResourceName);
            if (strText != null && strText.Equals(strResourceName))
            {
                return LoadResString(strResourceName);
            }
            else if (strText == null)
            {
                return strResourceName;
            }
            return strText;
        }

        /// <summary>
        /// Culture Code Value.
        /// </summary>
        int IAlwaysView.GetCountryCode
        {
            get
            {
                return this.intCountrycode;
            }
        }

        /// <summary>
        /// Is Connected Property Stating if the Device is Connected or not.
        /// </summary>
        bool IAlwaysView.IsConnected   
        {
            get
            {
                return blnIsConnected;
            }
        }

        /// <summary>
        /// Method to check if comm is set or not
        /// </summary>
        /// <returns></returns>
        bool IAlwaysView.IsCommunicationSet()
        {
            // The Connect menu's state item is parsed as a number in the current culture and
            // truncated to int before masking; e.g. 3 has the IsActive bit and returns true, 5
            // does not.
            double dDTGMMState = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), objCurrentCulture.NumberFormat);
            if (((int)dDTGMMState & (int)MenuStatusMasks.IsActive) != 0)
            {
                return true;
            }
            return false;
        }       

        /// <summary>
        /// Start a particular sequence
        /// </summary>
        /// <param name="sequenceName">Sequence to start</param>
        /// <param name="force">Force the Sequence or Normal Initiation</param>
        /// <returns>Success/Failure Code</returns>
        GeneralCodes IAlwaysView.StartSequence(string sequenceName, bool force)
        {
            GeneralCodes enStatus = GeneralCodes.DTM_S_SEQNOTSTARTED;
            if (sequenceName != null)
            {
                //First check whether device is connected.
                if (!blnIsConnected)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Can't Start Sequence : Device State is not connected");
                    return enStatus;
                }

                DTGSequence dtgSequenceToStart = objSequenceManager.GetSequenceByIdentifier(sequenceName);
                if (dtgSequenceToStart == null)
                {
                    // An unknown sequence is registered on demand and then fetched again before it
                    // is used below.
                    objSequenceManager.RegisterSequence(sequenceName, 0);
                    dtgSequenceToStart = objSequenceManager.GetSequenceByIdentifier(sequenceName);
                }
                
                // With force the sequence object's Force call is used; otherwise the start goes
                // through objDtgItems by name.
                if (force)
                {
                    enStatus = dtgSequenceToStart.Force();
                }
                else
                {
                    enStatus = this.objDtgItems.StartSequence(sequenceName);
                }
                
                // Both branches return the same status; they differ only in the log line written.
                if (enStatus != GeneralCodes.DTM_OK)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Error in Starting Sequence " + sequenceName);
                    return enStatus;
                }
                else
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Sequence " + sequenceName + " started Successfully");
                    return enStatus;

                }
            }
            return enStatus;
        }

        /// <summary>
        /// To access the Dlg Box Functions.
        /// </summary>
        IDlg IAlwaysView.GetDTGDlg 
        { 
            get
            {
                return objDlg;
            }
        }                

        /// <summary>
        /// Event to handle the Culture Changed Event
        /// </summary>
        event EventHandler<CultureArgs> IAlwaysView.OnCultureChanged
        {
            add
            {
                // Subscriptions are forwarded to the class's own OnCultureChanged event, so
                // interface and direct subscribers are added to the same event.
                this.OnCultureChanged += value;
            }

            remove
            {
                this.OnCultureChanged -= value;
            }
        }

        /// <summary>
        /// Holds the Flag Value to be used by
        /// </summary>
        bool IAlwaysView.CommunicationActive
        {
            get
            {
                return blnCommunicationActive;
            }
            set
            {
                // Only a real change is written through to the private CommunicationActive item,
                // so setting the same value twice writes the item once.
                if (blnCommunicationActive != value)
                {
                    blnCommunicationActive = value;
                    this.objDtgItems.PutItemValue("&&private&&CommunicationActive", value);
                }
            }
        }

        /// <summary>
        /// Current User Level
        /// </summary>
        SV4USER IAlwaysView.UserLevel 
        {
            get
            {
                return userLevel;
            }
        }

        /// <summary>
        /// FDT Lock Status.
        /// </summary>
        bool IAlwaysView.GetFDTLockStatus
        {
            get
            {
                return blnFDTLock;
            }
        }

        #endregion
    }
}
