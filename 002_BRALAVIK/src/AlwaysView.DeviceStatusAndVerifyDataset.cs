/*
 * Supplies the start-always callback with two device checks and a dataset helper, all working
 * through the shared item store objDtgItems. GetOnlineDeviceStatus waits for the connection item
 * to report connected. It then reads the diagnosis and diagnosis-extension octet strings. When
 * either value has changed since the last read, each set bit that has a text in its enumeration
 * becomes a StatusInformation entry, and Status ends as OK or CRITICAL. VerifyDataset registers
 * one named item at a time, checks its value against a fixed range, unregisters it, and stops at
 * the first value out of range. UpdateDataSetforSingleDataAccess copies one item's current value,
 * as text, into a caller's DatasetItem slot, and Initialize only stores the manager callback.
 */
using System;
using System.Collections;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    public sealed partial class AlwaysView: IView, IResource, IAlwaysView, IDTMStartAlwaysCallback, IDisposable
    {
        /// <summary>
        /// Updates the dataset values
        /// </summary>
        /// <param name="objectName">itemName as string </param>
        /// <param name="dataType">enum dataTypeID</param>
        /// <param name="groupName">group name - 1,2,3</param>
        /// <param name="index">index</param>
        /// <param name="dataset">reference to a dataSet to be returned</param>
        /// <param name="shadow">false : 2 minus it is shadow items/ true :1  actual minus items</param>

        private bool UpdateDataSetforSingleDataAccess(string objectName, DataTypeId dataType, int groupName, int index, ref DatasetItem[] dataset, bool shadow)
        {
            // The result is false only when the item can be neither found nor registered, and then
            // no slot is written. The caller must pass a dataset with a slot at index; an index
            // outside the array throws IndexOutOfRangeException, which this method does not catch.
            bool blRetVal = true;
            String strTmp = String.Empty;
            Int32[] intarrDiagTmp = new Int32[32];

            DTGSVItem objItem;
            // An existing registration is reused only when its Shadow flag matches the requested
            // one. A missing item, or one registered with the other flag, is registered again with
            // the requested flag and group.
            objItem = this.objDtgItems.GetItemByName(objectName);
            //Checking whether items are actual minus or shadow minus. This function is to be called only with actual minus items.
            //Hence, if an item has been registered as shadow minus item, unregistering and registering again as actual minus
            if ((objItem == null) || (objItem.Shadow != shadow))
            {
                // Register returning null is the only way this method reports failure; a non-null
                // item is read by name below, not through objItem.
                objItem = this.objDtgItems.Register(dataType, objectName, shadow, groupName, DTGSVItemType.DTG_TYPE_ITEM);
            }
            if (objItem != null)
            {
                if (dataType == DataTypeId.OCTETSTRING)
                {
                    // For an OCTETSTRING item the current value comes back as an Int32 array
                    // holding one octet per element, and the cast relies on that.
                    intarrDiagTmp = (Int32[])this.objDtgItems.GetItemCurrentValue(objectName, shadow);
                    // The octet array is passed by ref and the converted text is written into
                    // strTmp.
                    this.objAppletItemManager.fncOctets2Ascii(ref intarrDiagTmp, ref strTmp);
                    // Only the text before the first backslash is kept. For example, "ABC\xyz"
                    // becomes "ABC", and a string with no backslash is kept whole, because Split
                    // then returns one element.
                    strTmp = strTmp.Split('\\')[0];
                    dataset[index].Parameter = objectName;
                    dataset[index].Value = strTmp;
                }
                else
                {
                    // Non-octet values are formatted with objCurrentCulture. A float 1.5, for
                    // example, becomes "1,5" under a culture whose decimal separator is a comma.
                    strTmp = Convert.ToString(this.objDtgItems.GetItemCurrentValue(objectName, shadow), this.objCurrentCulture);
                    dataset[index].Parameter = objectName;
                    dataset[index].Value = strTmp;
                }
            }
            else
            {
                // No registration could be made, so the dataset slot at index keeps whatever it
                // held before.
                blRetVal = false;
            }
            return blRetVal;
        }

        /// <summary>
        /// The bool returned tells whether the check ran, not whether the device is healthy; health
        /// goes out through Status. A failed connection still returns true with Status CRITICAL,
        /// and only the catch blocks return false.
        /// </summary>
        bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag Status,
                                                   ref StatusInformation[] StatusInfo)
        {
            // With no item store there is nothing to read. True is returned while Status and
            // StatusInfo keep the values the caller passed in.
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            // Progress messages go through LogError as well, so they appear in the same log as
            // real errors.
            DebugTrace.LogError(COMPONENT_NAME, "Inside GetOnlineDeviceStatus");
            bool blnRetVal = true;
            UInt32 ulTempErrValue = 0;
            Int64 TempErrValue = 0;

            try
            {
                // A new 40-slot array is built on every call. ctr always points at the next free
                // slot, and slots past the last alarm keep their default contents.
                StatusInfo = new StatusInformation[40];
                string str;
                int ctr = 0;
                // blnStartConnectSeq stays false while this check runs. It is set back to true at
                // the normal end and in both catch blocks.
                this.blnStartConnectSeq = false;

                ConnectState coState;
                // The private connect item's value is converted to Int16 with the current number
                // format and then cast to ConnectState.
                coState = (ConnectState)Convert.ToInt16(this.objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);
                if (coState != ConnectState.DTG_CONNECTED)
                {
                    //wait for some time and try again
                    System.Threading.Thread.Sleep(10000);
                }
                // A second read after the wait gives the connection one retry. The whole check
                // blocks the calling thread for at most one 10-second pause.
                coState = (ConnectState)Convert.ToInt16(this.objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);
                if (coState != ConnectState.DTG_CONNECTED)
                {
                    // The connection failure takes slot 0, the only entry filled on this path.
                    StatusInfo[ctr].description = "Error in Establishing Connection";
                    StatusInfo[ctr].name = "Connection";
                    StatusInfo[ctr].index = ctr;
                    Status = DeviceStatusFlag.CRITICAL;
                    // The diagnosis items are not read once the connection has failed. Status is
                    // already CRITICAL, and true reports that the check itself completed.
                    return true;
                }

                //read the diagnosis items
                if (this.objDtgItems.Register(DataTypeId.OCTETSTRING, "PB__DIAGNOSIS", true, DTGSVItemType.DTG_TYPE_ITEM) != null)
                {
                    // The octet-string value comes back as an Int32 array and replaces the field
                    // intarrDiagTmp.
                    intarrDiagTmp = (Int32[])this.objDtgItems.GetItemCurrentValue("PB__DIAGNOSIS");
                    for (int i = 0; i < intarrDiagTmp.Length; i++)
                    {
                        // Each element must be in 0 to 255 for Convert.ToByte to accept it. The
                        // byte buffer must be at least as long as the array read.
                        this.bytarrDiagbytes[i] = Convert.ToByte(intarrDiagTmp[i]);
                    }

                    // The first four bytes form one 32-bit value in machine byte order. On a
                    // little-endian machine, bytes 05 00 00 00 give 5.
                    ulTempErrValue = BitConverter.ToUInt32(bytarrDiagbytes, 0);
                    // Bits are decoded only when the value differs from lDiagValue. An unchanged
                    // value adds no entries and leaves blnRetVal as it was.
                    if (this.lDiagValue != ulTempErrValue)
                    {
                        // enmStr holds the enumeration text for "Diagnosis".
                        // FncStringValFromEnmString uses it to look up a label for each bit index.
                        this.enmStr = this.objDtgItems.FncEnumFromDdm2String("Diagnosis");
                        //Now the diagnosis has changed
                        this.lDiagValue = ulTempErrValue;
                        // The mask starts at 1 and is doubled after every pass, so on pass i it
                        // equals 2 to the power i.
                        this.ulErrValue = 1;
                        TempErrValue = ulTempErrValue;
                        // Worked example: for the value 5, passes 0 and 2 match, with masks 1 and
                        // 4. Each matching bit whose label is not empty adds one entry.
                        for (int i = 0; i <= 31; i++)
                        {
                            if ((TempErrValue & (Int64)this.ulErrValue) != 0)
                            {
                                //check the mask of the bit i this bit has to be visible in this application
                                str = DTGHelper.FncStringValFromEnmString(ref enmStr, i);
                                // A set bit with no label in the enumeration is skipped. It
                                // neither adds an entry nor makes the status critical.
                                if (!string.IsNullOrEmpty(str))
                                {
                                    // Any one labelled alarm bit is enough to make the final
                                    // Status CRITICAL.
                                    blnRetVal = false;
                                    // The entry's name is the bit label, and its index equals its
                                    // slot number in StatusInfo.
                                    StatusInfo[ctr].description = "Alarm detetced in " + str;
                                    StatusInfo[ctr].name = str;
                                    StatusInfo[ctr].index = ctr;
                                    ctr++;
                                }
                            }
                            this.ulErrValue = this.ulErrValue * 2;
                        }
                    }
                    // The item is unregistered right after reading, so it is registered afresh on
                    // each call. The extension block below follows the same pattern.
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__DIAGNOSIS"));
                }

                //read the diagnosis items extension
                if (this.objDtgItems.Register(DataTypeId.OCTETSTRING, "PB__DIAGNOSIS_EXTENSION", true, DTGSVItemType.DTG_TYPE_ITEM) != null)
                {
                    // The extension octets go into their own Int32 and byte buffers, which must be
                    // at least as long as the array read.
                    intarrDiagExtTmp = (Int32[])this.objDtgItems.GetItemCurrentValue("PB__DIAGNOSIS_EXTENSION");
                    for (int i = 0; i < intarrDiagExtTmp.Length; i++)
                    {
                        this.bytarrDiagExtbytes[i] = Convert.ToByte(intarrDiagExtTmp[i]);
                    }
                    // All six bytes form the value, so bits 32 to 47 are tested too.
                    TempErrValue = BitConverter.ToUInt32(bytarrDiagExtbytes, 0) | (Int64)BitConverter.ToUInt16(bytarrDiagExtbytes, 4) << 32;
                    // The comparison uses the same lDiagValue field that the diagnosis block just
                    // updated, so it sees whichever value was stored last. Example: bytes 01 00 00
                    // 00 02 00 give 1 | (2 << 32), so bits 0 and 33 are set.
                    if (this.lDiagValue != TempErrValue)
                    {
                        // Labels for the extension bits come from the "DiagnosisExtension"
                        // enumeration. That text replaces the enmStr loaded for the main
                        // diagnosis.
                        this.enmStr = this.objDtgItems.FncEnumFromDdm2String("DiagnosisExtension");

                        //Now the diagnosis Ext has changed
                        this.lDiagValue = TempErrValue;
                        this.ulErrValue = 1;

                        // There are 48 passes, for bits 0 to 47, and each new entry continues at
                        // the ctr left by the diagnosis block.
                        for (int i = 0; i <= 47; i++)
                        {
                            if ((TempErrValue & (Int64)this.ulErrValue) != 0)
                            {
                                //check the mask of the bit i this bit has to be visible in this application
                                str = DTGHelper.FncStringValFromEnmString(ref enmStr, i);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    blnRetVal = false;
                                    StatusInfo[ctr].description = "Alarm detetced in " + str;
                                    StatusInfo[ctr].name = str;
                                    StatusInfo[ctr].index = ctr;
                                    ctr++;
                                }
                            }
                            this.ulErrValue = this.ulErrValue * 2;
                        }
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__DIAGNOSIS_EXTENSION"));
                }
                // blnRetVal is still true only if no labelled alarm bit was found in either block
                // during this call.
                if (blnRetVal)
                {
                    Status = DeviceStatusFlag.OK;
                }
                else
                {
                    Status = DeviceStatusFlag.CRITICAL;
                }
                // Reaching this point means both reads finished. The connect sequence flag is
                // released and true is returned, whatever the Status.
                this.blnStartConnectSeq = true;
                DebugTrace.LogError(COMPONENT_NAME, "Finished GetOnlineDeviceStatusResult--" + blnRetVal);
                return true;
            }
            catch (IndexOutOfRangeException itemOutOfRangeErrEx)
            {
                // An index past the 40 StatusInfo slots ends up here. Status is left as the caller
                // passed it, because it is only set after both blocks complete, and false is
                // returned.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + itemOutOfRangeErrEx.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + itemOutOfRangeErrEx.StackTrace);
                this.blnStartConnectSeq = true;
                return false;
            }
            catch (NullReferenceException nullRefErrEx)
            {
                // After a null reference, the result depends on whether the store itself is now
                // missing.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + nullRefErrEx.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + nullRefErrEx.StackTrace);
                this.blnStartConnectSeq = true;
                // If the store has become null, true is returned, the same as the null check at
                // the top of the method; any other null reference gives false.
                if (this.objDtgItems == null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// platform calls this function with the intention to give access to IFDTManagerCallback interface to the DTM
        /// </summary>
        /// <param name="fDTManagerCallback">
        /// IFDTManagerCallback object reference
        /// </param>
        /// <returns>boolean to indicate the status of the function call</returns>
        /// <history>
        /// release 5.0
        /// </history>
        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fDTManagerCallback)
        {
            try
            {
                // The reference is stored as given, including null, and true is returned.
                this.objFDTManagerCallback = fDTManagerCallback;
                return true;
            }
            catch (NullReferenceException nullRefEx)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.Initialize :" + nullRefEx.Message);
                return false;

            }
        }

        /// <summary>
        /// Checks the values in the Dataset and returns the status
        /// </summary>
        /// <returns>Status of the verification as boolean</returns>
        /// <history>
        /// Release 5.0
        /// </history>
        bool IDTMStartAlwaysCallback.VerifyDataset()
        {
            // Each check below follows the same steps: register the item, read its value as a
            // double with the current number format, test it against an inclusive range, and
            // unregister it. The method returns false at the first value out of range.
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.VerifyDataset");
                // With no item store, no checks run and the dataset is reported as valid.
                return true;
            }
            DebugTrace.LogError(COMPONENT_NAME, "Inside VerifyDataset");
            Boolean blnRetVal = true;
            if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "PB__IDENT_NUMBER_SELECTOR", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB__IDENT_NUMBER_SELECTOR"), objCurrentCulture.NumberFormat);
                // The test is written as negated comparisons. A NaN value makes both comparisons
                // false, so it fails the check instead of passing.
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 1)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "PB__IDENT_NUMBER_SELECTOR");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__IDENT_NUMBER_SELECTOR"));
            }
            else
            {
                // A failed registration is logged but leaves blnRetVal true, so verification
                // carries on with the next item.
                DebugTrace.LogError("VerifyDataset failed--", "PB__IDENT_NUMBER_SELECTOR");
            }
            // This early exit after each item means later items are never registered once one
            // value has failed.
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "PB__HW_WRITE_PROTECTION", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB__HW_WRITE_PROTECTION"), objCurrentCulture.NumberFormat);
                // The accepted range for PB__HW_WRITE_PROTECTION is 0 to 2 inclusive, one more
                // value than the 0 to 1 flags around it.
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 2)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "PB__HW_WRITE_PROTECTION");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__HW_WRITE_PROTECTION"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "PB__HW_WRITE_PROTECTION");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__COMP_WIRE1", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE1"), objCurrentCulture.NumberFormat);
                // The wire value is accepted from 0 to 100 inclusive. For example, 100 passes and
                // 100.5 fails.
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 100)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__COMP_WIRE1");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__COMP_WIRE1"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__COMP_WIRE1");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__COMP_WIRE2", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE2"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 100)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__COMP_WIRE2");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__COMP_WIRE2"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__COMP_WIRE2");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }
            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__EXTERNAL_RJ_VALUE", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE"), objCurrentCulture.NumberFormat);
                // The external value is accepted from -50 to 100 inclusive, so a negative reading
                // such as -20 passes.
                if ((!(dblTmpValue >= -50)) || (!(dblTmpValue <= 100)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__EXTERNAL_RJ_VALUE");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__EXTERNAL_RJ_VALUE"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__EXTERNAL_RJ_VALUE");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__EXTERNAL_RJ_VALUE2", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE2"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= -50)) || (!(dblTmpValue <= 100)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__EXTERNAL_RJ_VALUE2");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__EXTERNAL_RJ_VALUE2"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__EXTERNAL_RJ_VALUE2");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__BIAS_1", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__BIAS_1"), objCurrentCulture.NumberFormat);
                // The bias value is accepted within plus or minus 10000 inclusive.
                if ((!(dblTmpValue >= -10000)) || (!(dblTmpValue <= 10000)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_1");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__BIAS_1"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_1");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__BIAS_1_TEMP", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__BIAS_1_TEMP"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= -10000)) || (!(dblTmpValue <= 10000)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_1_TEMP");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__BIAS_1_TEMP"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_1_TEMP");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__BIAS_2_TEMP", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__BIAS_2_TEMP"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= -10000)) || (!(dblTmpValue <= 10000)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_2_TEMP");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__BIAS_2_TEMP"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_2_TEMP");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "TB1__BIAS_2", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__BIAS_2"), objCurrentCulture.NumberFormat);
                // The lower bound for TB1__BIAS_2 is -10001, so -10000.5 passes here but would
                // fail the other bias checks.
                if ((!(dblTmpValue >= -10001)) || (!(dblTmpValue <= 10000)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_2");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__BIAS_2"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__BIAS_2");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB1__DRIFT_DETECTION_ENABLE", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__DRIFT_DETECTION_ENABLE"), objCurrentCulture.NumberFormat);
                // An UNSIGNED8 enable flag is accepted only as 0 or 1.
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 1)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB1__DRIFT_DETECTION_ENABLE");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB1__DRIFT_DETECTION_ENABLE"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB1__DRIFT_DETECTION_ENABLE");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.UNSIGNED16, "TB2__DISPLAY_MODE", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                // UNSIGNED16 items are read and compared as doubles too, so the width of the type
                // does not change the range test.
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB2__DISPLAY_MODE"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 1)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB2__DISPLAY_MODE");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB2__DISPLAY_MODE"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB2__DISPLAY_MODE");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.UNSIGNED16, "TB2__AUTOSCROLL", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB2__AUTOSCROLL"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 1)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB2__AUTOSCROLL");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB2__AUTOSCROLL"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB2__AUTOSCROLL");

            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.UNSIGNED16, "TB2__LANGUAGE", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB2__LANGUAGE"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 1)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB2__LANGUAGE");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB2__LANGUAGE"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB2__LANGUAGE");

            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            // TB2__LANGUAGE is registered again, this time as UNSIGNED8, and held to the same 0 to
            // 1 range as before.
            if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB2__LANGUAGE", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB2__LANGUAGE"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 1)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB2__LANGUAGE");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB2__LANGUAGE"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB2__LANGUAGE");

            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "TB2__CONTRAST", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB2__CONTRAST"), objCurrentCulture.NumberFormat);
                // The contrast value is accepted from 0 to 100 inclusive.
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 100)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "TB2__CONTRAST");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("TB2__CONTRAST"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "TB2__CONTRAST");

            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "PB__DIAG_SIMUL_STATUS", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB__DIAG_SIMUL_STATUS"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 1)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "PB__DIAG_SIMUL_STATUS");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__DIAG_SIMUL_STATUS"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "PB__DIAG_SIMUL_STATUS");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "PB__SUPPLY_VOLTAGE", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB__SUPPLY_VOLTAGE"), objCurrentCulture.NumberFormat);
                // The supply voltage is accepted from 0 to 45 inclusive.
                if ((!(dblTmpValue >= 0)) || (!(dblTmpValue <= 45)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "PB__SUPPLY_VOLTAGE");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__SUPPLY_VOLTAGE"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "PB__SUPPLY_VOLTAGE");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "PB__ELEC_TEMP", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB__ELEC_TEMP"), objCurrentCulture.NumberFormat);
                // The electronics temperature is accepted from -50 to 90 inclusive, the same range
                // used for both min/max device temperature items below.
                if ((!(dblTmpValue >= -50)) || (!(dblTmpValue <= 90)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "PB__ELEC_TEMP");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__ELEC_TEMP"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "PB__ELEC_TEMP");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "PB_MIN_MAX_DEVICE_TEMP_1", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB_MIN_MAX_DEVICE_TEMP_1"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= -50)) || (!(dblTmpValue <= 90)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "PB_MIN_MAX_DEVICE_TEMP_1");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB_MIN_MAX_DEVICE_TEMP_1"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "PB_MIN_MAX_DEVICE_TEMP_1");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            if (this.objDtgItems.Register(DataTypeId.FLOAT, "PB__MIN_MAX_DEVICE_TEMP_0", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PB__MIN_MAX_DEVICE_TEMP_0"), objCurrentCulture.NumberFormat);
                if ((!(dblTmpValue >= -50)) || (!(dblTmpValue <= 90)))
                {
                    DebugTrace.LogError("VerifyDataset failed--", "PB__MIN_MAX_DEVICE_TEMP_0");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PB__MIN_MAX_DEVICE_TEMP_0"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "PB__MIN_MAX_DEVICE_TEMP_0");
            }
            if (blnRetVal == false)
            {
                return blnRetVal;
            }

            // The last item is a unit code, not a range. It has to equal Constants.UNIT_C exactly.
            if (this.objDtgItems.Register(DataTypeId.UNSIGNED8, "CONSTANT_UNIT_DEG_CELSIUS", false, DTGSVItemType.DTG_TYPE_ITEM) != null)
            {
                Double dblTmpValue = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CONSTANT_UNIT_DEG_CELSIUS"), objCurrentCulture.NumberFormat);
                // Exact double equality is used. Any other code, or NaN, fails this check.
                if (dblTmpValue != Constants.UNIT_C)
                {
                    DebugTrace.LogError("VerifyDataset failed--", "CONSTANT_UNIT_DEG_CELSIUS");
                    blnRetVal = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CONSTANT_UNIT_DEG_CELSIUS"));
            }
            else
            {
                DebugTrace.LogError("VerifyDataset failed--", "CONSTANT_UNIT_DEG_CELSIUS");
            }
            // Only this final check has no early return. Its result is logged and returned
            // directly, and only runs that reach this point log a finishing message.
            DebugTrace.LogError(COMPONENT_NAME, "Finished VerifyDatasetResult--" + blnRetVal);
            return blnRetVal;
        }
    }
}
