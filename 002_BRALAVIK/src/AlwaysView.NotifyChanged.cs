/*
 * Reacts to change notifications for device and framework items by mapping the handle back to an
 * item name and then rewriting the items that depend on it: sensor units, sensor limits, scales,
 * alarm limits and the options offered for each sensor. Control passes through two switch
 * statements in a row on the same name: a short one for the lock code and the tag and descriptor
 * mirroring, then the main dispatch, whose default branch hands records and sequences on to their
 * managers. Bits 4, 8 and 16 of the state info decide in many cases whether any work is done at
 * all. Besides the item collection, the handlers share fields such as blnFDTLock, intCountrycode,
 * objCurrentCulture, blnWriteProtected, dblOldSensorType, dblSensorTypeTmp, bln4WireOff and
 * SeqCurrentSequence, so one notification can change what a later one does. Every path through the
 * try block ends in OK, except the two cases where the item cannot be resolved.
 */
using DRAVEVIO.DTM500.Library;
using System;
using System.Globalization;
using System.Windows.Forms;
using static BRALAVIK.Constants;

namespace BRALAVIK
{
    /// <summary>
    /// Class holding the logic for the FDT view.
    /// </summary>
    public sealed partial class AlwaysView : IView, IAlwaysView
    {
        #region Methods

        /// <summary>
        /// Method called by the framework whenever one of the SV items is updated.
        /// This class is registered for the items, that it is interested in.
        /// </summary>
        /// <param name="lAppletItemHandle">Holds a handle to the current SV Item</param>
        /// <param name="bShadowValue">Holds true, if the value comes from the shadow memory, else false.</param>
        /// <param name="lStateInfo">Bit field holding informations about the state of the value</param>
        /// <param name="lUserlong">Not used.</param>
        /// <returns>The result of the data update</returns>
        ViewResult IView.NotifyChanged(Int32 lAppletItemHandle, Boolean bShadowValue,
            Int32 lStateInfo, Int32 lUserlong)
        {
            // Notifications whose state info has bit 16 set are dropped before any lookup, so none
            // of the handlers below ever run for them.
            if ((lStateInfo & 16) > 0)
                return ViewResult.OK;

            // Check whether the SVItem is known
            DTGSVItem objCurrentAppletItem;
            // Set to null before the try block so the variable is definitely assigned, whichever
            // path leaves the method.
            objCurrentAppletItem = null;
            // Without the item collection no handle can be resolved. This is the only path that
            // reports Failed before the try block is entered.
            if (objDtgItems == null)
            {
                // this shouldnt happen, hence should trap the scenario where the SV Item is not available
                DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems  objDtgItems is null in NotifyChange");
                // Failed is returned only here and for an unknown handle. Every other outcome,
                // including an exception, reports OK.
                return ViewResult.Failed;
            }

            // declare variables used for this function instance
            Object objValue;
            // One shared pool of scratch variables serves all cases. Each case reads its values
            // afresh from the item collection, and nothing carries over from one notification to
            // the next. dblUpperSensorLimit in particular is reused for unrelated values, such as
            // the lock code, the address, the country code and the linearisation type.
            double dblLowerSensorLimit, dblUpperSensorLimit, dblSensorType, dblOldMeasType,
                dblUnitValue, dblPrimaryValueUnit, dblPrimaryUnits, dblSecondaryUnits,
                dblSensorEnum1, dblSensorEnum2, PrimaryTB, SecondaryTB,
                dblTB1__PRIMARY_VALUE_UNIT_Old, TempLowLimit, TempHighLimit,
                dblBias, dblTempBias, dblTempLowerLimit, dblTempUpperLimit, lowerLimit, upperLimit,
                dblTempPrimaryScale0, dblTempPrimaryScale1,
                dblTempSecondaryScale0, dblTempSecondaryScale1,
                dblTB1__EXTERNAL_RJ_VALUE, dblTB1__EXTERNAL_RJ_VALUE2,
                dblTempAIscale0, dblTempAIscale1, dblFixpoint1, dblOldFixpoint,
                dblSensorConnection, dblSensorConnection2, dblFixpointInUnit, dblOldConnection,
                dblValue, dblNewCategory, dblValueCategory, dblMaxDrift;
            // Starts at zero because only some branches of the linearisation handler assign it.
            // When the sensor category stays the same and is not free, zero is what gets written
            // as the unit.
            double dblNewUnit = 0;
            // sValue is assigned only in the linearisation case, where it names whichever of the
            // two type items changed and steers every later step of that case. temp and
            // VersionTemp are used only by the profile revision case to build the dotted hex text,
            // so in every other case they stay unassigned.
            String sValue, temp, VersionTemp;
            // blnValue carries, one case at a time, the lock flag, the release flag and the two
            // status flags read back from the private items. checkvalue is set only in the sensor
            // connection case, where it is true only while a sequence with one of the two download
            // identifiers is active and a read or write is in progress.
            Boolean blnValue, checkvalue;
            // Holds the record found for a record-type item in the default branch. No other case
            // reads or writes it, so a notification for a named item never touches a record.
            DTGRecord objRecord;
            // Receives the return code of many PutItemValue calls. Only the linearisation case
            // compares it with GeneralCodes.OK and logs a failure. The mutual exclusion case logs
            // it as text, and everywhere else the code is stored and then overwritten or dropped.
            GeneralCodes enmReturn;
            // In the linearisation case these first hold the categories of sensor 1 and sensor 2,
            // and later the new and old category of the sensor that changed. In the measurement
            // type case they hold the categories of a sensor unit and of the primary unit. Reading
            // one of them therefore means checking which step last assigned it.
            EnmMeasurementCategory enmLinType1MeasurmentCategories, enmLinType2MeasurmentCategories;
            // intvalue serves the country code, the switch keys for the measurement type, the
            // profile revision and the new unit index in the AI cases. intoldvalue holds only the
            // previous unit index in those four AI cases, where it is the source of every
            // conversion.
            int intvalue, intoldvalue;

            // Every exception thrown below is caught at the end and turned into ViewResult.OK. A
            // failing conversion therefore leaves any writes already made in place and skips the
            // rest of the case.
            try
            {
                // The framework only knows the handle, so it is mapped back to the item name that
                // both switch statements key on.
                objCurrentAppletItem = objDtgItems.GetItemByHandle(lAppletItemHandle);
                // A null name would make both switch statements match nothing, so it is treated
                // the same as an unknown handle.
                if (objCurrentAppletItem == null || objCurrentAppletItem.ItemName == null)
                {
                    // A handle that resolves to no item and an item whose name is null both reach
                    // this line with the same message. The log therefore cannot tell the two
                    // apart, and the framework sees Failed in both cases.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
                    // No appletitem with this handle was found
                    return ViewResult.Failed;
                }

                // get item value
                objValue = objDtgItems.GetItemCurrentValue(objCurrentAppletItem.ItemName);
                // A missing value is logged but still answered with OK, so the framework keeps
                // sending notifications.
                if (objValue == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems  objValue is null in NotifyChange");
                    // Returning here skips both switch statements and the group handle check at
                    // the end, so a notification without a value changes no item, raises no event
                    // and never reaches the FDT manager callback.
                    return ViewResult.OK;
                }

                #region Check item for state infos

                // This first switch handles the lock state and the tag, descriptor and address
                // forwarding. The second switch below then runs for the same item, so one item can
                // be handled in both places.
                switch (objCurrentAppletItem.ItemName)
                {
                    // The lock code is read again by name instead of taken from objValue. For this
                    // case the name is the same item, so both reads name the same source, and the
                    // conversion uses the full culture object rather than only its NumberFormat.
                    case "PB__WRITE_LOCKING":
                        // The lock code is compared as a double. Only the exact value 0x999 clears
                        // write protection, and any other value, zero included, sets it.
                        dblUpperSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__WRITE_LOCKING"), objCurrentCulture);
                        // The test is exact equality on a double, so a lock code that arrives with
                        // a fractional part never matches and counts as write protected.
                        // blnWriteProtected is a field, so the result holds until the next
                        // notification for this item changes it.
                        if (dblUpperSensorLimit != 0x999)
                        {
                            // User is not Engineer
                            blnWriteProtected = true;
                        }
                        else
                        {
                            // User is Engineer
                            blnWriteProtected = false;
                        }
                        // This case only sets the flag. It sends no event.
                        break;

                    // The private tag name is copied to TAG only when bit 8 is clear and bit 16 is
                    // set.
                    case "&&private_PM&&TagName":
                        // Bit 16 notifications have already returned at the top of the method, so
                        // as written this condition never holds.
                        if ((lStateInfo & 8) == 0 && ((lStateInfo & 16) > 0))
                        {
                            // The last argument differs by direction: true when copying from the
                            // private item to the device parameter, false the other way round.
                            CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle,
                                objDtgItems.GetItemByName("TAG").ItemHandle, true);
                        }
                        break;

                    // The descriptor is mirrored in both directions. The bit 8 check keeps the
                    // copy from running on notifications that have that bit set.
                    case "PB__DESCRIPTOR":
                        // Only notifications without bit 8 are mirrored.
                        if ((lStateInfo & 8) == 0)
                        {
                            // Device descriptor to private descriptor, with the flag false.
                            CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("PB__DESCRIPTOR").ItemHandle,
                                objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, false);
                        }
                        break;

                    // The reverse direction of the PB__DESCRIPTOR case, with the flag true.
                    case "&&private_PM&&Descriptor":
                        // Same bit 8 guard as the opposite direction.
                        if ((lStateInfo & 8) == 0)
                        {
                            // The same two handles as in the case above with source and target
                            // swapped, so whichever side was edited becomes the source of the
                            // copy. The flag is true here because the private item is the source.
                            CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle,
                                objDtgItems.GetItemByName("PB__DESCRIPTOR").ItemHandle, true);
                        }
                        break;

                    // TAG is copied to the private tag name, and the instrument address is
                    // refreshed on every TAG notification, even when bit 8 is set.
                    case "TAG":
                        if ((lStateInfo & 8) == 0)
                        {
                            // Unlike the private tag name case, this copy needs only bit 8 to be
                            // clear. Bit 16 has already been filtered out at the top of the
                            // method, so any TAG notification without bit 8 copies the tag to the
                            // private name.
                            CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("TAG").ItemHandle,
                                objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, false);
                        }

                        // get current Instrument Address from SV
                        dblUpperSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&private_PM&&Address"), objCurrentCulture.NumberFormat);
                        // The return code is stored but not checked.
                        enmReturn = objDtgItems.PutItemValue("Address", dblUpperSensorLimit);
                        // None of the five names handled in this switch has a case of its own in
                        // the second switch. Each of them next reaches the default branch there,
                        // which only acts when the item is a record or a sequence, and then the
                        // group handle check at the end.
                        break;
                }

                // The main dispatch. Cases come in three groups: private framework items, profile
                // block items, and transducer or analog input block items. The default case hands
                // records and sequences on to their managers.
                switch (objCurrentAppletItem.ItemName)
                {
                    #region private items

                    // Events are raised only when the lock state really changes. Repeating the
                    // same value is ignored.
                    case "&&private_Fdt&&Locked":
                        // The lock value is converted with the current culture.
                        blnValue = Convert.ToBoolean(objValue, objCurrentCulture);
                        // The flag comes from objValue, the value that arrived with the
                        // notification, and not from a second read by name. A value that
                        // Convert.ToBoolean cannot handle throws, and the catch turns that into OK
                        // with the lock state unchanged.
                        if (blnFDTLock == blnValue)
                            break;
                        // The field is updated before the event is raised, so handlers that read
                        // it see the new state.
                        blnFDTLock = blnValue;
                        // The event argument is 1 for locked and 0 for unlocked.
                        if (blnFDTLock)
                        {
                            // When no handler is subscribed, the change is stored but not
                            // reported.
                            if (customEventHandler != null)
                                customEventHandler(this, new CustomEventArgs(1));
                        }
                        else
                        {
                            // The unlocked path raises the same custom event with the argument 0
                            // under its own null check. Subscribers therefore learn the direction
                            // from the integer alone and do not need to read blnFDTLock.
                            if (customEventHandler != null)
                                customEventHandler(this, new CustomEventArgs(0));
                        }
                        break;

                    // Only bit 2 of the connect menu state triggers registration of sequences and
                    // records. Other bits are ignored here.
                    case "&&Menu_State&&Connect":
                        // The menu state is read by name, which for this case is the same item as
                        // objValue, and converted with the full culture object. The bit test below
                        // then works on this double after truncation.
                        dblLowerSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), objCurrentCulture);
                        // The value is truncated to int before masking, so a fractional value is
                        // cut off first.
                        if (((int)dblLowerSensorLimit & 2) > 0)
                        {
                            // For example, a state of 3 or 6 has bit 2 set and registers the
                            // sequences and records, while 1, 4 or 5 do not. A value of 2.9 is cut
                            // to 2 first and still registers.
                            RegisterSequencesAndRecords();
                        }
                        break;

                    // The private connect item only refreshes the menu states. The connection
                    // value itself is not read here.
                    case "&&private&&Connect":
                        SetConnectionStateMenus();
                        break;

                    // Whatever value arrives, the item is written back as true.
                    case "&&private&&PROFIBUSStatusEncoding":
                        objDtgItems.PutItemValue("&&private&&PROFIBUSStatusEncoding", true);
                        break;

                    // The country code arrives as a number. It goes through double first and then
                    // to int.
                    case "&&private&&CountryCode":
                        // If new CultureInfo below rejects the code, the exception ends the case
                        // after intCountrycode and the resource server have already been changed.
                        // A repeat of the same code then stops at the equality check, and
                        // objCurrentCulture keeps its old value.
                        dblUpperSensorLimit = Convert.ToDouble(objValue, objCurrentCulture.NumberFormat);
                        // Convert.ToInt32 on a double rounds to the nearest even integer, so
                        // 1033.5 becomes 1034.
                        intvalue = Convert.ToInt32(dblUpperSensorLimit, objCurrentCulture.NumberFormat);
                        // Check, if the value has not changed
                        if (intCountrycode == intvalue)
                            break;
                        // Stored before the resource server and culture are switched, so a repeat
                        // of the same code is skipped by the check above.
                        intCountrycode = intvalue;

                        // set the current culture 
                        objResourseServer.SetCulture(intCountrycode);

                        // create a cultureinfo object representing the current culture
                        objCurrentCulture = new CultureInfo(intCountrycode);

                        // The views that subscribed are told the new country code.
                        if (cultureChangedHandler != null)
                            CultureChanged(this, new CultureArgs(intCountrycode));
                        // The steps run in the order field, resource server, culture object,
                        // event. A subscriber that reads objCurrentCulture while handling the
                        // culture event therefore already sees the new culture, and later
                        // conversions in this class use it too.
                        break;

                    // The level is cast straight to the enum, so a fractional level is truncated.
                    case "&&private&&UserLevel":
                        // when the users level changes update the user level
                        dblUpperSensorLimit = Convert.ToDouble(objValue, objCurrentCulture);
                        // For example, a level of 2.7 becomes (SV4USER)2. A number with no named
                        // member in the enum is stored as it is, because a cast to an enum does
                        // not check the value against the defined members.
                        userLevel = (SV4USER)dblUpperSensorLimit;
                        // Logged through LogError even though this is not an error.
                        DebugTrace.LogError(COMPONENT_NAME, "Userlevel " + userLevel);
                        break;

                    // Both release items read the same PreparetoRelease value. A notification for
                    // the Comm variant disposes only if the main item is true.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        blnValue = Convert.ToBoolean(objDtgItems.GetItemCurrentValue("&&private&&PreparetoRelease"), objCurrentCulture);
                        if (blnValue == true)
                        { //calling disposemethod
                            // After Dispose the method still finishes the group handle check and
                            // returns OK.
                            Dispose();
                        }
                        // Dispose runs inside the try block, so an exception it throws is caught
                        // below and reported as OK. When no exception occurs, the method goes on
                        // to the group handle check after the switch.
                        break;

                    // The default module string is written only when bit 8 is set.
                    case "&&private&&PAModulesDefault":
                        // The value written is a constant, so every notification for this item
                        // with bit 8 set resets it to the same pattern, whatever value arrived.
                        // Without bit 8 the item is left as it is.
                        if ((lStateInfo & 8) > 0)
                        {
                            // The string holds seven pipe-separated fields, and only the last is
                            // 1.
                            enmReturn = objDtgItems.PutItemValue("&&private&&PAModulesDefault", "0|0|0|0|0|0|1");
                        }
                        break;
                    case "&&private&&PAModulesAreMutuallyExclusive":
                        // Always forced to true, whatever value arrived.
                        enmReturn = objDtgItems.PutItemValue("&&private&&PAModulesAreMutuallyExclusive", true);
                        // The result is logged through LogError whether the write succeeded or
                        // failed, with the return code in the message text. Nothing else happens
                        // with it, and the method continues to the group handle check.
                        DebugTrace.LogError(COMPONENT_NAME, "In  PRIV_APPLETITEM_PA_MODULES_ARE_MUTUALLY_EXCLUSIVE - retcode - " + enmReturn);
                        break;
                    #endregion

                    #region PB items

                    // Only the shadow copy carries the feature bits this logic needs, so
                    // notifications for the live value are ignored.
                    case "PB__FEATURE__Enabled":
                        // The shadow value is used to determine which bits are in use.
                        if (!bShadowValue)
                            break;
                        // The cast assumes the shadow value is an Int32 array with at least one
                        // element. Anything else throws and ends the case.
                        intarrFeatureEnab = (Int32[])objDtgItems.GetItemCurrentValue("PB__FEATURE__Enabled", true);
                        // The private flag is read first, so it is written only when it differs
                        // from the feature bit. That avoids notifications that change nothing.
                        blnValue = Convert.ToBoolean(objDtgItems.GetItemValue(objDtgItems.GetItemByName("&&private&&PROFIBUSCondensedStatus")), objCurrentCulture.NumberFormat);
                        // Check whether the feature is enabled for condensed status
                        if ((intarrFeatureEnab[0] & 1) == 1)
                        {
                            // For example, a first word of 3 sets both the condensed and the
                            // expanded flag, 1 sets only the condensed flag, and 2 only the
                            // expanded one. intarrFeatureEnab is a field, so the last shadow array
                            // stays stored after this call.
                            if (!blnValue)
                                objDtgItems.PutItemValue("&&private&&PROFIBUSCondensedStatus", true);
                        }
                        else
                        {
                            // The false write happens only when the flag is currently true. A
                            // device that reports the bit as clear therefore clears a flag left on
                            // from an earlier state, and a flag that is already false is not
                            // written again.
                            if (blnValue)
                                objDtgItems.PutItemValue("&&private&&PROFIBUSCondensedStatus", false);
                        }

                        // Check whether the feature is enabled for expanded status.
                        // Force activation if feature is supported by the device.
                        blnValue = Convert.ToBoolean(objDtgItems.GetItemValue(objDtgItems.GetItemByName("&&private&&PROFIBUSExpandedStatus")), objCurrentCulture.NumberFormat);
                        // Bit 1 of the first word controls expanded status.
                        if ((intarrFeatureEnab[0] & 2) == 2)
                        {
                            // blnValue was read again from the private expanded item just above,
                            // so it no longer holds the condensed flag. Each of the two flags is
                            // compared only with its own bit.
                            if (!blnValue)
                                objDtgItems.PutItemValue("&&private&&PROFIBUSExpandedStatus", true);
                        }
                        else
                        {
                            // Force deactivation if feature is not supported by the device.
                            if (blnValue)
                                objDtgItems.PutItemValue("&&private&&PROFIBUSExpandedStatus", false);
                        }
                        // Words after the first are not looked at.
                        break;

                    // The version comes from the general section data, and only on notifications
                    // with bit 8 set.
                    case "Version":
                        // get the current DTM version from section data
                        if ((lStateInfo & 8) > 0)
                        {
                            // Kept in a field rather than a local, so the value stays available
                            // after this call.
                            sTempValue = objDtgItems.GetGeneralSectionData("DTMVersion");
                            // The section data string is written to the Version item exactly as
                            // read. The return code is kept in enmReturn but not compared with
                            // anything.
                            enmReturn = objDtgItems.PutItemValue("Version", sTempValue);
                        }
                        break;
                        #endregion

                    #region Transducer block items
                    // Both linearisation types share one handler. Both types are read fresh,
                    // whichever one changed, because the pairing rules depend on both.
                    case "TB1__LIN_TYPE":
                    // A notification for either type item runs this whole handler. In order it
                    // updates the variable permissions, the external cold junction option, the
                    // primary and sensor units, the sensor limits and finally the MEASTYPE code
                    // and wiring options of the changed sensor.
                    case "TB1__LIN_TYPE2":
                        // Rounded so that the exact comparisons with 240, 241 and 251 below work.
                        dblSensorEnum1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat));
                        // Math.Round uses round-half-to-even by default, so 240.5 becomes 240 and
                        // 241.5 becomes 242. Exact integers pass unchanged, which keeps the
                        // equality tests with the table constants below reliable.
                        dblSensorEnum2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat));

                        // These run before the variable permissions are recalculated, whichever
                        // sensor changed.
                        UpdatePrintFileName();
                        // Both calls run before any category has been worked out, so they act the
                        // same for every new type. The permission calls that follow may override
                        // what they set.
                        ForbidSensor1Channel1();
                        // Get Measurement Categories
                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensor((int)dblSensorEnum1); //Linearisation Type
                        // Each type maps to a category through the same lookup. A free type keeps
                        // MCFree until the output unit checks below replace it with the category
                        // of that table's output unit.
                        enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensor((int)dblSensorEnum2); //Linearisation Type2
                        // Free Math for Unit
                        if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                        {
                            // For a free sensor 1 using table 1, the category is taken from that
                            // table's output unit instead. The comparison between the two sensors
                            // then uses the category of the unit the user chose for the curve
                            // output.
                            dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((int)dblFixpoint1);
                        }
                        else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum1 == Constants.LT_FIXPOINTTABLE2)
                        {
                            // Table 2 reads output unit 2. A free type that is neither table keeps
                            // MCFree and takes part in the sensor comparison as it is.
                            dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((int)dblFixpoint1);
                        }
                        // Free Math for Unit
                        if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1)
                        {
                            // The same resolution for sensor 2. dblFixpoint1 is overwritten here
                            // and no longer holds sensor 1's output unit.
                            dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((int)dblFixpoint1);
                        }
                        else if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum2 == Constants.LT_FIXPOINTTABLE2)
                        {
                            dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((int)dblFixpoint1);
                        }
                        //Compare Sensors
                        if (enmLinType1MeasurmentCategories == enmLinType2MeasurmentCategories)
                        {
                            // Equal categories, including both sensors being MCOff, open all
                            // device variables and allow drift detection. For example, two
                            // temperature sensors, or two table 1 sensors, always land here.
                            AllowAllDevVars();
                            allowDriftDetection = true;
                        }
                        else if (enmLinType1MeasurmentCategories != enmLinType2MeasurmentCategories && enmLinType2MeasurmentCategories != EnmMeasurementCategory.MCOff)
                        {
                            // Different categories with sensor 2 not MCOff give single variables
                            // and turn drift detection off. For example, sensor 1 in the
                            // temperature category and sensor 2 in any other category except MCOff
                            // land here.
                            AllowOnlySingleVars();
                            allowDriftDetection = false;
                        }
                        else if (enmLinType1MeasurmentCategories != enmLinType2MeasurmentCategories && (dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1 || dblSensorEnum2 == Constants.LT_FIXPOINTTABLE2))
                        {
                            // This branch is reached only when sensor 2's category is MCOff and
                            // its type is one of the two tables. A free sensor 2 whose output unit
                            // maps to MCOff therefore still gets single variables.
                            AllowOnlySingleVars();
                            allowDriftDetection = false;
                        }
                        else
                        {
                            // What is left is a sensor 2 in MCOff with any type other than the two
                            // tables, while sensor 1 is not MCOff. Only sensor 1's variables stay
                            // available, and drift detection is off.
                            AllowOnlySensor1Vars();
                            allowDriftDetection = false;
                        }                        

                        // sValue records which sensor changed. The rest of the case branches on it
                        // and not on the item name.
                        if (objCurrentAppletItem.ItemName.Equals("TB1__LIN_TYPE"))
                            sValue = "TB1__LIN_TYPE";
                        else
                            sValue = "TB1__LIN_TYPE2";
                        // The changed sensor's type is read again by name and rounded the same
                        // way. It therefore equals dblSensorEnum1 or dblSensorEnum2, depending on
                        // which one sValue names.
                        dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue(sValue), objCurrentCulture.NumberFormat));
                        // Kept in a field because the measurement type switch at the end uses it
                        // after dblUpperSensorLimit has been reused.
                        dblSensorTypeTmp = dblUpperSensorLimit;
                        // The old value comes from the item's previous state. Comparing it with
                        // the new type is how the code tells a real type change from a repeat.
                        dblOldSensorType = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue(sValue), objCurrentCulture.NumberFormat));
                        // The external cold junction option for sensor 2 depends only on sensor
                        // 1's type, so it is evaluated only when sensor 1 changed.
                        if (sValue == "TB1__LIN_TYPE")
                        {
                            // The category tested here is the raw category of sensor 1's type, not
                            // the one resolved through the output unit above. A table type
                            // therefore shows up here as MCFree and goes into the free branch.
                            if ((fncGetMeasurmentCategoryFromSensor((int)dblSensorEnum1)) != EnmMeasurementCategory.MCTemperature)
                            {
                                // A non-temperature free type still allows the external option if
                                // its chosen output unit is in the temperature category.
                                if (fncGetMeasurementType((int)dblSensorEnum1) == EnmMeasurementType.MTFree)
                                {
                                    // 240 reads output unit 1, and any other free type reads
                                    // output unit 2.
                                    if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                                    {
                                        dblFixpoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat);
                                    }
                                    else
                                    {
                                        dblFixpoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat);
                                    }
                                    // This value is not rounded before the int conversion, unlike
                                    // the other fixpoint reads in this case.
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblFixpoint1, objCurrentCulture.NumberFormat)) == EnmMeasurementCategory.MCTemperature)
                                        AllowSensor2ExternalCJC();
                                    else
                                        ForbidSensor2ExternalCJC();
                                }
                                else
                                {
                                    // A sensor 1 that is neither in the temperature category nor
                                    // of the free type always forbids the external cold junction
                                    // option for sensor 2.
                                    ForbidSensor2ExternalCJC();
                                }
                            }
                            else
                            {
                                // A sensor 1 in the temperature category always allows the option
                                // for sensor 2, without any unit being looked at.
                                AllowSensor2ExternalCJC();
                            }
                        }

                        // The categories are reused here to mean new type against old type of the
                        // changed sensor, no longer sensor 1 against sensor 2.
                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensor((int)dblUpperSensorLimit);
                        // dblOldSensorType is a field, so the old type read above stays available
                        // to later code. Both types are looked up raw here, and the free ones are
                        // resolved only in the steps below.
                        enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensor((int)dblOldSensorType);
                        // When the category changes, the new unit is the default limit unit of the
                        // new type.
                        if (enmLinType1MeasurmentCategories != enmLinType2MeasurmentCategories)
                        {
                            // The new unit depends only on the new type. For example, a change
                            // from a temperature type to a type of another category takes that
                            // type's default limit unit, whatever unit the user had chosen before.
                            dblNewUnit = fncGetSensorLimitUnit((int)dblUpperSensorLimit);
                        }
                        else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCFree)
                        { //Free UNIT -> Content
                            // When both old and new types are free, the unit comes straight from
                            // the matching output unit item. For a free type that is neither
                            // table, dblNewUnit keeps its starting value.
                            if (dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE1)
                            {
                                dblNewUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                            }
                            else if (dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE2)
                            {
                                dblNewUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                            }
                        }
                        // Free categories are resolved to their output unit's category once more,
                        // so the comparisons below use real unit categories.
                        if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE1)
                        {
                            // Here Convert.ToInt32 rounds the boxed output unit directly, without
                            // Math.Round. For a whole-number unit code the result is the same as
                            // in the other reads.
                            intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat);
                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(intvalue);
                        }
                        else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE2)
                        {
                            intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat);
                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(intvalue);
                        }
                        // The old type is resolved through the current output unit, because only
                        // current output unit values are read. When only a table's output unit has
                        // changed and the type has not, old and new therefore resolve to the same
                        // category.
                        if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCFree && dblOldSensorType == Constants.LT_FIXPOINTTABLE1)
                        {
                            intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat);
                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(intvalue);
                        }
                        else if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCFree && dblOldSensorType == Constants.LT_FIXPOINTTABLE2)
                        {
                            intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat);
                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(intvalue);
                        }

                        // The measurement type decides which of the two sensors feeds the primary
                        // value.
                        dblSensorType = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
                        // For example, SMT_AVERAGE, SMT_REDUNDANCY or an unknown code matches
                        // neither single-sensor case and takes the default branch below.
                        intvalue = Convert.ToInt32(dblSensorType, objCurrentCulture.NumberFormat);
                        // Types 0 and 1 each mean a single sensor. Every other value is handled by
                        // the default branch, which treats sensor 1 as the source.
                        switch (intvalue)
                        {
                            case Constants.SMT_PV_SV1:
                            case Constants.SMT_PV_SV2:
                                //set right unit to a valid state
                                if (objCurrentAppletItem.ItemName.Equals("TB1__LIN_TYPE"))
                                {
                                    // intIndex is 0 for sensor 1 and 1 for sensor 2. The primary
                                    // unit is corrected only when the changed sensor is the one
                                    // being measured.
                                    intIndex = 0;
                                }
                                else
                                {
                                    intIndex = 1;
                                }
                                // For example, a measurement type of 1 together with a change to
                                // TB1__LIN_TYPE gives intIndex 0. The test fails, and the primary
                                // unit is left alone because sensor 1 does not feed the primary
                                // value.
                                if (Convert.ToInt32(dblSensorType, objCurrentCulture.NumberFormat) == intIndex)
                                {
                                    dblUnitValue = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                                    // The primary unit is replaced only when its category no
                                    // longer matches the sensor's. A matching unit chosen by the
                                    // user stays.
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit((int)dblUnitValue) != enmLinType1MeasurmentCategories)
                                    {
                                        // fncAllowPrimaryUnits runs before the write. The set of
                                        // allowed units already matches the new category when the
                                        // unit is replaced.
                                        fncAllowPrimaryUnits(enmLinType1MeasurmentCategories);
                                        // Can write zero when dblNewUnit was never set above. A
                                        // failed write is only logged.
                                        enmReturn = objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblNewUnit);
                                        if (enmReturn != GeneralCodes.OK)
                                        {
                                            DebugTrace.LogError("SVD_PRIMARY_UNITS", "--Failed");
                                        }
                                    }
                                }
                                break;

                            // The default covers the combined measurement types and any other
                            // code. Only a change to sensor 1 is acted on here.
                            default:
                                // In the combined types only a sensor 1 change can reset the
                                // primary unit.
                                if (sValue.Equals("TB1__LIN_TYPE"))
                                {
                                    // Here the primary unit goes through Convert.ToInt32 without
                                    // Math.Round, unlike in the single-sensor branch. Both give
                                    // the same integer for whole-number unit codes.
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat)) != enmLinType1MeasurmentCategories)
                                    {
                                        fncAllowPrimaryUnits(enmLinType1MeasurmentCategories);
                                        enmReturn = objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblNewUnit);
                                        //if there is a type change also change the unit
                                        if (enmReturn != GeneralCodes.OK)
                                        {
                                            DebugTrace.LogError("SVD_PRIMARY_UNITS", "--Failed");
                                        }
                                    }
                                }
                                break;
                        }

                        // Correct Sensor Unit
                        if (enmLinType1MeasurmentCategories != enmLinType2MeasurmentCategories &&
                            (lStateInfo & 24) == 0)
                        {
                            // The value 24 is bits 8 and 16 together. For example, a state of 8
                            // skips this write, while a state of 0 or 4 still writes the sensor
                            // unit.
                            if (sValue.Equals("TB1__LIN_TYPE"))
                            {
                                // The condition uses the categories after free types were
                                // resolved, while dblNewUnit was chosen from the raw categories.
                                // For free types the two tests can therefore come out differently.
                                enmReturn = objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblNewUnit);
                                if (enmReturn != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError("SVD_PRIMARY_SENSOR_UNITS", "--Failed");
                                }
                            }
                            else
                            {
                                enmReturn = objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblNewUnit);
                                if (enmReturn != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError("SVD_SECONDARY_SENSOR_UNITS", "--Failed");
                                }
                            }
                        }

                        // Lower und Upper Sensor Limit
                        if ((lStateInfo & 28) == 0)
                        {
                            // Defaults come from the new type in the base unit 1001. They are
                            // converted below when a temperature category applies.
                            TempLowLimit = fncGetSensorLowLimit((int)dblUpperSensorLimit);
                            // The limit block runs only when none of bits 4, 8 and 16 is set,
                            // since 28 is 4 plus 8 plus 16. For example, a state of 4 passes the
                            // unit write above but skips all limits here.
                            TempHighLimit = fncGetSensorHighLimit((int)dblUpperSensorLimit);
                            // Convert.ToInt32 rounds the unit to the nearest integer before it is
                            // stored as a double.
                            dblUnitValue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                            // Read again because dblOldSensorType may have been used since. The
                            // value is the same as before.
                            dblOldSensorType = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue(sValue), objCurrentCulture.NumberFormat));
                            // The sensor 1 and sensor 2 branches match step for step. They differ
                            // only in item names, in the type read for the table choice, and in
                            // which measurement types count as the sensor feeding the primary
                            // value.
                            if (sValue == "TB1__LIN_TYPE")
                            {
                                // These measurement types use sensor 1 for the primary value: 0
                                // alone, or the combined types 128, 129, 192 and 193.
                                if (dblSensorType == Constants.SMT_PV_SV1 || dblSensorType == Constants.SMT_PV_SV1_SV2 ||
                                    dblSensorType == Constants.SMT_PV_SV2_SV1 || dblSensorType == Constants.SMT_AVERAGE ||
                                    dblSensorType == Constants.SMT_REDUNDANCY)
                                {
                                    // The type was rounded when it was read, so converting it with
                                    // Convert.ToInt32 gives the same integer as the casts used
                                    // elsewhere in this case.
                                    if ((fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblUpperSensorLimit))) == EnmMeasurementCategory.MCTemperature)
                                    {
                                        // Both limits are converted from 1001 into the current
                                        // primary unit, and the sensor unit then follows the
                                        // primary unit.
                                        TempLowLimit = ConvertTemp(TempLowLimit, Constants.UNIT_C, dblUnitValue);
                                        TempHighLimit = ConvertTemp(TempHighLimit, Constants.UNIT_C, dblUnitValue);
                                        // When sensor 1 feeds the primary value, its own unit is
                                        // forced to the primary unit. After a type change the
                                        // sensor unit and the primary unit therefore agree.
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblUnitValue);
                                    }
                                    else if (fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblUpperSensorLimit)) == EnmMeasurementCategory.MCFree)
                                    {
                                        // Because sValue names sensor 1 here, dblSensorEnum1
                                        // equals the changed type, so this test picks the table of
                                        // the new type.
                                        if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                                        {
                                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                                        }
                                        else
                                        {
                                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                        }
                                        if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                                        {
                                            // A free sensor whose output unit is a temperature
                                            // unit has its limits converted like a temperature
                                            // sensor. Unlike that branch, it leaves the sensor
                                            // unit item unchanged, and the limits are stored only
                                            // further down on a real type change.
                                            TempLowLimit = ConvertTemp(TempLowLimit, Constants.UNIT_C, dblUnitValue);
                                            TempHighLimit = ConvertTemp(TempHighLimit, Constants.UNIT_C, dblUnitValue);
                                        }
                                        else
                                        {
                                            // A non-temperature free output writes the unconverted
                                            // limits at once, whether or not the type changed.
                                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", TempLowLimit);
                                            objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", TempHighLimit);
                                            objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblUnitValue);
                                        }
                                    }
                                }
                                else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                                {
                                    // if measurment type changes from linear to temperature
                                    if (dblSensorEnum1 != dblOldSensorType)
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", Constants.UNIT_C);
                                }
                                else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree)
                                {
                                    // if measurment type changes from linear to standard resource file unit
                                    if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                                    {
                                        // Reached when sensor 1 does not feed the primary value
                                        // and its resolved new category is still MCFree. That
                                        // means the new type is free and either is not one of the
                                        // two tables or its output unit has no other category.
                                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                                    }
                                    else
                                    {
                                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                    }
                                    // Only a real type change forces Constants.UNIT_C. A repeat
                                    // notification for the same type leaves a sensor unit the user
                                    // chose.
                                    if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature && dblSensorEnum1 != dblOldSensorType)
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", Constants.UNIT_C);
                                }
                                else
                                {
                                    // Any other category takes the unit worked out above.
                                    objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblNewUnit);
                                }
                                //Save only the Limit which can be entered cause of the unit on download - bei Measurmenttype change
                                if (dblSensorEnum1 != dblOldSensorType)
                                {
                                    // Because limits are written only on a real type change,
                                    // re-sending the same type never overwrites limits the user
                                    // entered. When they are written, they are the defaults of the
                                    // new type, converted where a branch above did so.
                                    objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", TempLowLimit);
                                    objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", TempHighLimit);
                                }
                            }
                            else if (sValue == "TB1__LIN_TYPE2")
                            {
                                // The same rules for sensor 2: type 1 alone or the combined types
                                // mean sensor 2 feeds the primary value.
                                if (dblSensorType == Constants.SMT_PV_SV2 || dblSensorType == Constants.SMT_PV_SV1_SV2 ||
                                    dblSensorType == Constants.SMT_PV_SV2_SV1 || dblSensorType == Constants.SMT_AVERAGE ||
                                    dblSensorType == Constants.SMT_REDUNDANCY)
                                {
                                    // The same rules as for sensor 1, writing
                                    // SECONDARY_SENSOR_UNITS and the limits with suffix 2 instead.
                                    if ((fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblUpperSensorLimit))) == EnmMeasurementCategory.MCTemperature)
                                    {
                                        TempLowLimit = ConvertTemp(TempLowLimit, Constants.UNIT_C, dblUnitValue);
                                        TempHighLimit = ConvertTemp(TempHighLimit, Constants.UNIT_C, dblUnitValue);
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblUnitValue);
                                    }
                                    else if (fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblUpperSensorLimit)) == EnmMeasurementCategory.MCFree)
                                    {
                                        // Here the table is chosen by dblSensorEnum2, which
                                        // matches the changed sensor 2 because sValue names
                                        // TB1__LIN_TYPE2.
                                        if (dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1)
                                        {
                                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                                        }
                                        else
                                        {
                                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                        }
                                        if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                                        {
                                            TempLowLimit = ConvertTemp(TempLowLimit, Constants.UNIT_C, dblUnitValue);
                                            TempHighLimit = ConvertTemp(TempHighLimit, Constants.UNIT_C, dblUnitValue);
                                        }
                                        else
                                        {
                                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", TempLowLimit);
                                            objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", TempHighLimit);
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblUnitValue);
                                        }
                                    }
                                }
                                else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                                {
                                    // if measurment type changes from linear to temperature
                                    if (dblSensorEnum2 != dblOldSensorType)
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", Constants.UNIT_C);
                                }
                                else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree)
                                {
                                    // if measurment type changes from linear to standard resource file unit
                                    if (dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1)
                                    {
                                        // In this sensor 2 branch the tests above read
                                        // enmLinType1MeasurmentCategories. Since the reuse earlier
                                        // in this case, it holds the new category of the changed
                                        // sensor, which here is sensor 2.
                                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                                    }
                                    else
                                    {
                                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                    }
                                    if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature && dblSensorEnum2 != dblOldSensorType)
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", Constants.UNIT_C);
                                }
                                else
                                    objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblNewUnit);

                                //Save only the Limit which can be entered cause of the unit on download - bei Measurmenttype change
                                if (dblSensorEnum2 != dblOldSensorType)
                                {
                                    // The same rule as for sensor 1: the suffix 2 limits are
                                    // written only when sensor 2's type really changed.
                                    objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", TempLowLimit);
                                    objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", TempHighLimit);
                                }
                            }
                        }

                        // Check Measurment Type
                        switch (fncGetMeasurementType(Convert.ToInt32(dblSensorTypeTmp, objCurrentCulture.NumberFormat)))
                        {
                            #region Resistor
                            // dblSensorTypeTmp holds the rounded new type of the changed sensor.
                            // This switch therefore follows that sensor's linearisation type, not
                            // the TB1__SENSOR_MEAS_TYPE item read earlier.
                            case EnmMeasurementType.MTResistor:
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    // Each type writes its own MEASTYPE code: resistor 0, voltage
                                    // 1, free 3, linear 4, off 5.
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR1", 0);
                                }
                                else
                                {
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR2", 0);
                                }
                                // Resistor types open all sensor 1 wiring first. The sensor 2
                                // options are narrowed below according to the connections.
                                AllowSensor1WireAll();
                                dblSensorConnection2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat));
                                // Both connections are read whichever sensor changed. Sensor 1's
                                // connection decides sensor 2's options, and sensor 2's connection
                                // matters only in the sensor 2 branch.
                                dblSensorConnection = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    // With sensor 1 on connection 0 or 1, sensor 2 may still use a
                                    // resistor. Any other connection leaves sensor 2 with voltage
                                    // only.
                                    if (dblSensorConnection == Constants.SC_2WIRES || dblSensorConnection == Constants.SC_3WIRES)
                                    {
                                        // For example, sensor 1 on SC_3WIRES keeps both resistor
                                        // and voltage for sensor 2. On any connection other than
                                        // SC_2WIRES and SC_3WIRES, sensor 2 keeps voltage only.
                                        AllowResistorForSensor2();
                                        AllowVoltageForSensor2();
                                    }
                                    else
                                    {
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                    }
                                }
                                else if (sValue == "TB1__LIN_TYPE2")
                                {
                                    // When sensor 2 changed, the sensor 2 wiring follows sensor
                                    // 1's connection. Connection 2 adds no option here.
                                    if (dblSensorConnection == Constants.SC_2WIRES)
                                    {
                                        AllowSensor2Wire2();
                                    }
                                    else if (dblSensorConnection == Constants.SC_3WIRES)
                                    {
                                        AllowSensor2Wire3();
                                    }
                                    // Connection 0 on sensor 2 opens all wiring options for sensor
                                    // 1 again.
                                    if (dblSensorConnection2 == Constants.SC_2WIRES)
                                    {
                                        // This test runs after the sensor 2 wiring choice above,
                                        // so on one notification both a sensor 2 option and the
                                        // full sensor 1 wiring can be set.
                                        AllowSensor1WireAll();
                                    }
                                }
                                break;
                            #endregion
                            #region Voltage

                            // Unlike the resistor case, the voltage case reads no connection
                            // value. The options depend only on which sensor changed.
                            case EnmMeasurementType.MTVoltage:
                                // A voltage sensor opens all sensor 2 wiring before the per-sensor
                                // restrictions are applied.
                                AllowSensor2WireAll();
                                // Of the five measurement types handled here, only the voltage
                                // case checks the return code of the MEASTYPE write and logs a
                                // failure.
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    enmReturn = objDtgItems.PutItemValue("MEASTYPE_SENSOR1", 1); 
                                    if (enmReturn != GeneralCodes.OK)
                                    {
                                        DebugTrace.LogError("SVD_MEASTYPE_RUI1", "--Failed");
                                    }
                                }
                                else
                                {
                                    enmReturn = objDtgItems.PutItemValue("MEASTYPE_SENSOR2", 1);
                                    if (enmReturn != GeneralCodes.OK)
                                    {
                                        DebugTrace.LogError("SVD_MEASTYPE_RUI2", "--Failed");
                                    }
                                }
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                }
                                else if (sValue == "TB1__LIN_TYPE2")
                                {
                                    AllowSensor2WireAll();
                                }
                                break;
                            #endregion
                            #region Linear Input

                            // Linear types give sensor 2 the same voltage-only choice as voltage
                            // types, but first open all sensor 1 wiring, as resistor types do.
                            case EnmMeasurementType.MTLinear:
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR1", 4);
                                }
                                else
                                {
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR2", 4);
                                }
                                AllowSensor1WireAll();
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                }
                                else if (sValue == "TB1__LIN_TYPE2")
                                {
                                    AllowSensor2WireAll();
                                }
                                break;
                            #endregion
                            #region Analysis Off

                            // Switching a sensor off writes code 5. When sensor 1 is off, all
                            // sensor 2 wiring is opened.
                            case EnmMeasurementType.MTOff:
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR1", 5);
                                }
                                else
                                {
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR2", 5);
                                }
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    // Switching sensor 2 off writes only its MEASTYPE code and
                                    // changes no wiring option.
                                    AllowSensor2WireAll();
                                }
                                break;

                            #endregion
                            #region Free Math M0-R

                            case EnmMeasurementType.MTFree:
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR1", 3);
                                }
                                else
                                {
                                    objDtgItems.PutItemValue("MEASTYPE_SENSOR2", 3);
                                }
                                // Only input unit 1 is read here, even when the type is 241.
                                dblFixpointInUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat));
                                // This is sensor 1's connection, whichever sensor changed.
                                dblSensorConnection = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                                if (sValue == "TB1__LIN_TYPE")
                                {
                                    // All sensor 2 wiring is opened before the resistor choice
                                    // below is applied.
                                    AllowSensor2WireAll();
                                    // Input unit 1243 or connection 2 on sensor 1 rules out a
                                    // resistor on sensor 2.
                                    if (dblFixpointInUnit == Constants.UNIT_MV || dblSensorConnection == Constants.SC_4WIRES)
                                    {
                                        // Voltage for sensor 2 is allowed in both branches, and
                                        // only the resistor option differs between them.
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                    }
                                    else
                                    {
                                        AllowVoltageForSensor2();
                                        AllowResistorForSensor2();
                                    }
                                }
                                else if (sValue == "TB1__LIN_TYPE2")
                                {
                                    // For sensor 2, input unit 1243 opens all wiring. Otherwise
                                    // sensor 1's connection picks the two-wire or three-wire
                                    // option.
                                    if (dblFixpointInUnit == Constants.UNIT_MV)
                                    {
                                        AllowSensor2WireAll();
                                    }
                                    else if(dblSensorConnection == Constants.SC_2WIRES)
                                    {
                                        AllowSensor2Wire2();
                                    }
                                    else
                                    {
                                        // Any connection other than SC_2WIRES, including
                                        // SC_4WIRES, gives sensor 2 the three-wire option here.
                                        AllowSensor2Wire3();
                                    }
                                }
                                break;
                                #endregion
                        }
                        break;

                    // Runs only while blnRecProtection is set. Otherwise connection changes are
                    // ignored.
                    case "TB1__SENSOR_CONNECTION":
                        // When blnRecProtection is false, this break also skips the download check
                        // and the automatic switch of sensor 2 to type 251 further down.
                        if (!blnRecProtection)
                            break;
                        // Bit 8 skips the option update but still runs the four-wire check below.
                        if ((lStateInfo & 8) <= 0)
                        {
                            // The options follow sensor 1's measurement type. Only the free and
                            // resistor types are handled, and any other type changes no option
                            // before the connection check.
                            dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat));
                            EnmMeasurementType enumSensorType = fncGetMeasurementType((Int32)dblUpperSensorLimit);
                            switch (enumSensorType)
                            {
                                case EnmMeasurementType.MTFree:
                                    // This value is not rounded, so the input unit must equal
                                    // Constants.UNIT_MV exactly to take the early return.
                                    dblFixpointInUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                                    // Input unit 1243 returns early, so the four-wire check at the
                                    // end of this case does not run.
                                    if (dblFixpointInUnit == Constants.UNIT_MV)
                                    {
                                        AllowSensor2WireAll();
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                        return ViewResult.OK;
                                    }
                                    else
                                    {
                                        AllowVoltageForSensor2();
                                        AllowResistorForSensor2();
                                    }
                                    // On this path, SC_2WIRES and SC_3WIRES give sensor 2 the
                                    // matching wiring. Any other value forbids the resistor again
                                    // and opens all sensor 2 wiring.
                                    dblSensorConnection = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                                    if (dblSensorConnection == Constants.SC_2WIRES)
                                    {
                                        AllowSensor2Wire2();
                                    }
                                    else if (dblSensorConnection == Constants.SC_3WIRES)
                                    {
                                        AllowSensor2Wire3();
                                    }
                                    else
                                    {
                                        ForbidResistorsForSensor2();
                                        AllowSensor2WireAll();
                                    }
                                    // The free-type path always returns here, which also skips the
                                    // four-wire check.
                                    return ViewResult.OK;

                                // Connection 2 takes away the resistor on sensor 2, while 0 and 1
                                // choose the matching sensor 2 wiring.
                                case EnmMeasurementType.MTResistor:
                                    dblSensorConnection = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                                    if (dblSensorConnection == Constants.SC_4WIRES)
                                    {
                                        // For example, a change to SC_4WIRES opens all sensor 2
                                        // wiring but leaves only voltage allowed, while SC_3WIRES
                                        // allows both and offers three-wire.
                                        AllowSensor2WireAll();
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                    }
                                    else if (dblSensorConnection == Constants.SC_3WIRES)
                                    {
                                        AllowSensor2Wire3();
                                        AllowVoltageForSensor2();
                                        AllowResistorForSensor2();
                                    }
                                    else if (dblSensorConnection == Constants.SC_2WIRES)
                                    {
                                        AllowSensor2Wire2();
                                        AllowVoltageForSensor2();
                                        AllowResistorForSensor2();
                                    }
                                    // This break leaves only the inner switch, so the download
                                    // check and the four-wire handling below still run for a
                                    // resistor sensor 1.
                                    break;
                            }
                        }
                        // The previous and current connection are both rounded, so a value such as
                        // 1.0 compares equal to 1 and does not count as a change.
                        dblOldConnection = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                        dblSensorConnection = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                        // A running download sequence suppresses the automatic change of sensor 2,
                        // so values the device sends during download are not altered.
                        if (SeqCurrentSequence != null && blnReadWriteActive == true)
                        {
                            // Only the two download identifiers count. Any other sequence
                            // identifier leaves checkvalue false, so the automatic change of
                            // sensor 2 can happen.
                            if (String.Equals(SeqCurrentSequence.Identifier, "PARAMETERIZE_DOWNLOAD") ||
                                String.Equals(SeqCurrentSequence.Identifier, "DOWNLOAD"))
                                checkvalue = true;
                            else
                                checkvalue = false;
                        }
                        else
                            checkvalue = false;
                        // bln4WireOff is set only when the connection really differs from its
                        // previous value.
                        if (dblSensorConnection != dblOldConnection)
                        { //make 4-wire(off) sensible
                            // bln4WireOff is a field. It stays true only when the four-wire write
                            // below does not follow, for example when the connection changed to 0
                            // or 1.
                            bln4WireOff = true;
                        }
                        else
                            bln4WireOff = false;
                        // A change to connection 2 outside a download sets sensor 2 to type 251.
                        // The flag is cleared right after writing.
                        if (dblSensorConnection == Constants.SC_4WIRES && bln4WireOff == true && !checkvalue)
                        {
                            // For example, a connection change from 1 to SC_4WIRES outside a
                            // download writes 251 as sensor 2's type. A repeat notification with
                            // SC_4WIRES finds no change and writes nothing.
                            objDtgItems.PutItemValue("TB1__LIN_TYPE2", 251);
                            bln4WireOff = false;
                        }
                        break;

                    // Runs only under the same protection flag, and never on bit 8 notifications.
                    case "TB1__SENSOR_CONNECTION2":
                        if (!blnRecProtection)
                            break;
                        if ((lStateInfo & 8) > 0)
                            break;
                        // The options follow sensor 2's measurement type, read from TB1__LIN_TYPE2
                        // and rounded before the lookup.
                        dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat));
                        switch (fncGetMeasurementType((Int32)dblUpperSensorLimit))
                        {
                            case EnmMeasurementType.MTFree:
                                // Only input unit 1 is checked, whichever table sensor 2 uses, and
                                // it is compared without rounding.
                                dblFixpointInUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_IN_UNIT_1"), objCurrentCulture.NumberFormat);
                                if (dblFixpointInUnit == Constants.UNIT_MV)
                                {
                                    AllowSensor2WireAll();
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                    // Both free-type paths return before the final break.
                                    return ViewResult.OK;
                                }
                                else
                                {
                                    AllowVoltageForSensor2();
                                    AllowResistorForSensor2();
                                }
                                // Both free paths end the method here, so the group handle check
                                // after the switch does not run for them.
                                return ViewResult.OK;

                            case EnmMeasurementType.MTResistor:
                                dblSensorConnection2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat));
                                // Sensor 2 on connection 2 allows only two-wire on sensor 1.
                                if (dblSensorConnection2 == Constants.SC_4WIRES)
                                {
                                    // Any other sensor 2 connection changes nothing in this case.
                                    AllowSensor1Wire2();
                                }
                                break;
                        }
                        break;

                    // Free style for sensor 2 is allowed first, and the connection-2 branch below
                    // may take it away again.
                    case "TB1__FIXPOINT_IN_UNIT_1":
                        // Only sensor 1's type is read here, although the free style checks below
                        // look at both sensors' MEASTYPE items.
                        dblSensorEnum1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat));

                        AllowFreeStyleForSensor2();
                        // The direct cast needs the value to be boxed as a double. Any other boxed
                        // type throws InvalidCastException, which the outer catch swallows.
                        if ((Double)objValue == Constants.UNIT_OHM && dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                        { //but not Free Math
                            // For example, input unit Constants.UNIT_OHM with sensor 1 on table 1
                            // and a connection of 1 allows voltage and resistor and the three-wire
                            // option for sensor 2.
                            AllowVoltageForSensor2();
                            AllowResistorForSensor2();
                            dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                            if (dblUpperSensorLimit == 0)
                            {
                                AllowSensor2Wire2();
                            }
                            else if (dblUpperSensorLimit == 1)
                            {
                                AllowSensor2Wire3();
                            }
                            else 
                            {
                                // Any connection other than 0 or 1 takes the resistor away again,
                                // so sensor 2 keeps voltage with all wiring.
                                ForbidResistorsForSensor2();
                                AllowSensor2WireAll();
                            }
                        }
                        else if ((Double)objValue == Constants.UNIT_OHM && isFreeStyle("MEASTYPE_SENSOR1") || (Double)objValue == Constants.UNIT_OHM && isFreeStyle("MEASTYPE_SENSOR2"))
                        { //but not Free Math
                            // && binds tighter than ||, so this branch runs when the unit is ohm
                            // and either MEASTYPE item is free style. The first branch takes
                            // precedence when sensor 1 uses table 1.
                            AllowVoltageForSensor2();
                            AllowResistorForSensor2();
                            dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                            if (dblUpperSensorLimit == 0)
                            {
                                AllowSensor2Wire2();
                            }
                            else if (dblUpperSensorLimit == 1)
                            {
                                AllowSensor2Wire3();
                            }
                            else if (dblUpperSensorLimit == 2)
                            {
                                // Only the exact value 2 also takes away free style. Connection
                                // values other than 0, 1 and 2 change no wiring in this branch.
                                ForbidFreeStyleForSensor2();
                                ForbidResistorsForSensor2();
                                AllowSensor2WireAll();
                            }
                        }
                        break;

                    // The mirror of the input unit 1 case, for type 241.
                    case "TB1__FIXPOINT_IN_UNIT_2":
                        dblSensorEnum1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat));

                        AllowFreeStyleForSensor2();
                        
                        // The same as the input unit 1 case, but the first test pairs the ohm unit
                        // with table 2 instead of table 1.
                        if ((Double)objValue == Constants.UNIT_OHM && dblSensorEnum1 == Constants.LT_FIXPOINTTABLE2)
                        {
                            AllowVoltageForSensor2();
                            AllowResistorForSensor2();
                            dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                            if (dblUpperSensorLimit == 0)
                            {
                                AllowSensor2Wire2();
                            }
                            else if (dblUpperSensorLimit == 1)
                            {
                                AllowSensor2Wire3();
                            }
                            else
                            {
                                ForbidResistorsForSensor2();
                                AllowSensor2WireAll();
                            }
                        }
                        else if ((Double)objValue == Constants.UNIT_OHM && isFreeStyle("MEASTYPE_SENSOR1") || (Double)objValue == Constants.UNIT_OHM && isFreeStyle("MEASTYPE_SENSOR2"))
                        {
                            AllowVoltageForSensor2();
                            AllowResistorForSensor2();
                            dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat));
                            if (dblUpperSensorLimit == 0)
                            {
                                AllowSensor2Wire2();
                            }
                            else if (dblUpperSensorLimit == 1)
                            {
                                AllowSensor2Wire3();
                            }
                            else if (dblUpperSensorLimit == 2)
                            {
                                ForbidFreeStyleForSensor2();
                                ForbidResistorsForSensor2();
                                AllowSensor2WireAll();
                            }
                        }
                        break;

                    // A new output unit changes the category of any 240 sensor, so limits, units
                    // and permissions are all worked out again.
                    case "TB1__FIXPOINT_OUT_UNIT_1":
                        dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                        // The old output unit later decides whether a sensor unit is replaced by
                        // the new output unit.
                        dblOldFixpoint = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                        // The primary unit is rounded to an integer.
                        dblUnitValue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                        dblSensorType = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat));
                        // The type reads here are not rounded, unlike in the linearisation case,
                        // so the table comparisons below need exact values.
                        dblSensorEnum1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                        dblSensorEnum2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                        // These are raw categories from the types. For a table type they stay
                        // MCFree until they are resolved below.
                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                        enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                        // The external cold junction option follows the temperature category of
                        // the new output unit while sensor 1 is free.
                        if (fncGetMeasurementType(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat)) == EnmMeasurementType.MTFree)
                        {
                            // dblFixpoint1 was rounded when it was read, so the cast gives the
                            // same integer as Convert.ToInt32 would.
                            if (fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1) == EnmMeasurementCategory.MCTemperature)
                                AllowSensor2ExternalCJC();
                            else
                                ForbidSensor2ExternalCJC();
                        }
                        // Sensor 1 is affected only when it uses 240.
                        if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                        {
                            // Defaults in the base unit 1001. The temperature branch converts
                            // them.
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            // Resolved from the output unit item that was just read, so it matches
                            // dblFixpoint1.
                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                            if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                            {
                                // When sensor 1 feeds the primary value, the limits follow the
                                // primary value unit. Otherwise they follow sensor 1's own unit.
                                if (dblSensorType == Constants.SMT_PV_SV1 || dblSensorType == Constants.SMT_PV_SV1_SV2 ||
                                    dblSensorType == Constants.SMT_PV_SV2_SV1 || dblSensorType == Constants.SMT_AVERAGE ||
                                    dblSensorType == Constants.SMT_REDUNDANCY)
                                {
                                    // The limits go into the primary value unit because sensor 1
                                    // is one of the sources of the primary value.
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                                }
                                else
                                {
                                    // The sensor's own unit is read with Convert.ToInt32, which
                                    // rounds it before it is used as the conversion target.
                                    dblPrimaryUnits = Convert.ToInt32(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblPrimaryUnits);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblPrimaryUnits);
                                    // The sensor unit is replaced only when the old output unit
                                    // was not 1001.
                                    if (dblOldFixpoint != Constants.UNIT_C)
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                                }
                                // The limits are written after either temperature branch, so both
                                // paths store the converted pair.
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblUpperSensorLimit);
                            }
                            else
                            {
                                // A non-temperature output stores the defaults unchanged, and its
                                // unit becomes the sensor unit.
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblUpperSensorLimit);
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                            }
                        }
                        // The same steps for sensor 2 with type 240, using the secondary unit and
                        // the limits with suffix 2.
                        if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1)
                        {
                            // Sensor 2 on table 1 also uses output unit 1, since both sensors
                            // share that table.
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                            if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                            {
                                if (dblSensorType == Constants.SMT_PV_SV2 || dblSensorType == Constants.SMT_PV_SV1_SV2 ||
                                    dblSensorType == Constants.SMT_PV_SV2_SV1 || dblSensorType == Constants.SMT_AVERAGE ||
                                    dblSensorType == Constants.SMT_REDUNDANCY)
                                {
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                                }
                                else
                                {
                                    dblSecondaryUnits = Convert.ToInt32(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblSecondaryUnits);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblSecondaryUnits);
                                    if (dblOldFixpoint != Constants.UNIT_C)
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                                }
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", dblUpperSensorLimit);
                            }
                            else
                            {
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", dblUpperSensorLimit);
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                            }
                        }
                        // The permissions use the categories after free units have been resolved.
                        // Type 251 on sensor 2 limits the tool to sensor 1 variables.
                        if (enmLinType1MeasurmentCategories == enmLinType2MeasurmentCategories)
                        {
                            // The categories are compared after the output unit resolution, so two
                            // table 1 sensors always end up equal and get all variables.
                            // allowDriftDetection is not changed in this case.
                            AllowAllDevVars();
                        }
                        else if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCOff && dblSensorEnum2 == Constants.LT_OFF)
                        {
                            // Sensor 2 of type Constants.LT_OFF in category MCOff limits the tool
                            // to sensor 1 variables.
                            AllowOnlySensor1Vars();
                        }
                        else if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCOff && enmLinType1MeasurmentCategories != EnmMeasurementCategory.MCOff)
                        {
                            AllowOnlySingleVars();
                        }
                        else
                        {
                            // Every other difference also gives single variables, so the last two
                            // branches have the same effect.
                            AllowOnlySingleVars();
                        }
                        // Rounded so that the category lookups below get an exact integer unit
                        // code.
                        dblPrimaryValueUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                        intvalue = Convert.ToInt32(dblSensorType, objCurrentCulture.NumberFormat);
                        // The allowed primary units follow whichever sensor feeds the primary
                        // value.
                        switch (intvalue)
                        {
                            case Constants.SMT_PV_SV1:
                                PrimaryTB = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat));
                                if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                                {
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1));
                                    // The primary unit is reset to the output unit only when the
                                    // categories differ.
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit) != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1))
                                    {
                                        // The primary value unit and the sensor unit both take the
                                        // output unit, so the two stay equal after a category
                                        // change.
                                        objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblFixpoint1);
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                                    }
                                }
                                else
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)PrimaryTB));
                                break;
                            case Constants.SMT_PV_SV2:
                                SecondaryTB = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat));
                                if (dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1)
                                {
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1));
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit) != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1))
                                    {
                                        objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblFixpoint1);
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                                    }
                                }
                                else
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)SecondaryTB));
                                // With type 1 and sensor 1 also on 240, the primary sensor unit is
                                // set to the output unit as well.
                                if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                                    objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                                break;
                            default:
                                // In the combined types, both sensors must be 240 for the output
                                // unit to drive the units.
                                if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1 && dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1)
                                {
                                    // With table 1 on both sensors, all three unit items take the
                                    // output unit when the categories differ.
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1));
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit) != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1))
                                    {
                                        objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblFixpoint1);
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                                    }
                                }
                                else
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit));
                                break;
                        }
                        break;

                    // The mirror of output unit 1, for type 241.
                    case "TB1__FIXPOINT_OUT_UNIT_2":
                        dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                        dblUnitValue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                        dblSensorType = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat));
                        dblSensorEnum1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                        dblSensorEnum2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                        enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                        enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                        // The free check looks only at sensor 1's type, as in the unit 1 case.
                        if (fncGetMeasurementType(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat)) == EnmMeasurementType.MTFree)
                        {
                            // Unlike the unit 1 case, this checks the current primary sensor unit
                            // and not the new output unit.
                            if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat), objCurrentCulture.NumberFormat)) == EnmMeasurementCategory.MCTemperature)
                                AllowSensor2ExternalCJC();
                            else
                                ForbidSensor2ExternalCJC();
                        }
                        // Sensor 1 is affected only when it uses table 2.
                        if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum1 == Constants.LT_FIXPOINTTABLE2)
                        {
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                            if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                            {
                                if (dblSensorType == Constants.SMT_PV_SV1 || dblSensorType == Constants.SMT_PV_SV1_SV2 ||
                                    dblSensorType == Constants.SMT_PV_SV2_SV1 || dblSensorType == Constants.SMT_AVERAGE ||
                                    dblSensorType == Constants.SMT_REDUNDANCY)
                                {
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                                }
                                else
                                {
                                    // Read only in this branch. Here the old output unit decides
                                    // whether the sensor unit is replaced.
                                    dblOldFixpoint = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                    dblPrimaryUnits = Convert.ToInt32(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblPrimaryUnits);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblPrimaryUnits);
                                    if (dblOldFixpoint != Constants.UNIT_C)
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                                }
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblUpperSensorLimit);
                            }
                            else
                            {
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblUpperSensorLimit);
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                            }
                        }
                        // Sensor 2 is affected only when it uses table 2.
                        if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCFree && dblSensorEnum2 == Constants.LT_FIXPOINTTABLE2)
                        {
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                            if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                            {
                                if (dblSensorType == Constants.SMT_PV_SV2 || dblSensorType == Constants.SMT_PV_SV1_SV2 ||
                                    dblSensorType == Constants.SMT_PV_SV2_SV1 || dblSensorType == Constants.SMT_AVERAGE ||
                                    dblSensorType == Constants.SMT_REDUNDANCY)
                                {
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                                }
                                else
                                {
                                    dblOldFixpoint = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                    dblSecondaryUnits = Convert.ToInt32(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                    dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblSecondaryUnits);
                                    dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblSecondaryUnits);
                                    if (dblOldFixpoint != Constants.UNIT_C)
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                                }
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", dblUpperSensorLimit);
                            }
                            else
                            {
                                objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", dblLowerSensorLimit);
                                objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", dblUpperSensorLimit);
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                            }
                        }
                        // The same permission rules as in the unit 1 case.
                        if (enmLinType1MeasurmentCategories == enmLinType2MeasurmentCategories)
                        {
                            AllowAllDevVars();
                        }
                        else if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCOff && dblSensorEnum2 == Constants.LT_OFF)
                        {
                            AllowOnlySensor1Vars();
                        }
                        else if (enmLinType2MeasurmentCategories == EnmMeasurementCategory.MCOff && enmLinType1MeasurmentCategories != EnmMeasurementCategory.MCOff)
                        {
                            AllowOnlySingleVars();
                        }
                        else
                        {
                            AllowOnlySingleVars();
                        }
                        dblPrimaryValueUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                        intvalue = Convert.ToInt32(dblSensorType, objCurrentCulture.NumberFormat);
                        // The same unit rules as in the unit 1 case, with table 2 in place of
                        // table 1.
                        switch (intvalue)
                        {
                            case Constants.SMT_PV_SV1:
                                PrimaryTB = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat));
                                if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE2)
                                {
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1));
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit) != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1))
                                    {
                                        objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblFixpoint1);
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                                    }
                                }
                                else
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)PrimaryTB));
                                break;
                            case Constants.SMT_PV_SV2:
                                SecondaryTB = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat));
                                if (dblSensorEnum2 == Constants.LT_FIXPOINTTABLE2)
                                {
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1));
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit) != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1))
                                    {
                                        objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblFixpoint1);
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                                    }
                                }
                                else
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)SecondaryTB));
                                break;
                            default:
                                if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE2 && dblSensorEnum2 == Constants.LT_FIXPOINTTABLE2)
                                {
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1));
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit) != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1))
                                    {
                                        objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblFixpoint1);
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblFixpoint1);
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblFixpoint1);
                                    }
                                }
                                else
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit));
                                break;
                        }
                        break;

                    // Only the first and last points of curve 1 trigger a recalculation of the
                    // limits.
                    case "TB1__FIXPOINT_1_Y[0]":
                    // Only the end points trigger. Points 1 to 30 of the curve change nothing
                    // here.
                    case "TB1__FIXPOINT_1_Y[31]":
                        // Skipped when any of bits 4, 8 or 16 is set.
                        if ((lStateInfo & 28) != 0)
                            break;
                        // The types are not rounded here, so only exact table codes match.
                        dblSensorEnum1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                        dblSensorEnum2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);

                        if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE1)
                        {
                            // The target is the sensor's own unit, not the primary value unit.
                            dblUnitValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            // Always converted from 1001 into the sensor's own unit, whatever the
                            // output unit's category.
                            dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                            dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblLowerSensorLimit);
                            objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblUpperSensorLimit);
                        }
                        // Both sensors can use table 1 at the same time, and then both limit pairs
                        // are rewritten.
                        if (dblSensorEnum2 == Constants.LT_FIXPOINTTABLE1)
                        {
                            dblUnitValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                            dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", dblLowerSensorLimit);
                            objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", dblUpperSensorLimit);
                        }
                        break;

                    // The same steps for curve 2 and type 241.
                    case "TB1__FIXPOINT_2_Y[0]":
                    case "TB1__FIXPOINT_2_Y[31]":
                        if ((lStateInfo & 28) != 0)
                            break;
                        dblSensorEnum1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                        dblSensorEnum2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);

                        if (dblSensorEnum1 == Constants.LT_FIXPOINTTABLE2)
                        {
                            dblUnitValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum1, objCurrentCulture.NumberFormat));
                            dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                            dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblLowerSensorLimit);
                            objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblUpperSensorLimit);
                        }
                        if (dblSensorEnum2 == Constants.LT_FIXPOINTTABLE2)
                        {
                            dblUnitValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            dblLowerSensorLimit = fncGetSensorLowLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            dblUpperSensorLimit = fncGetSensorHighLimit(Convert.ToInt32(dblSensorEnum2, objCurrentCulture.NumberFormat));
                            dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, Constants.UNIT_C, dblUnitValue);
                            dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, Constants.UNIT_C, dblUnitValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", dblLowerSensorLimit);
                            objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", dblUpperSensorLimit);
                        }
                        break;

                    // This case has two jobs. It first keeps the drift limit unit and the sensor
                    // units in step with the new primary unit. Then, if the unit really changed,
                    // it converts every stored value from the old unit to the new one.
                    case "TB1__PRIMARY_VALUE_UNIT":
                        // Without bit 8, a set drift limit unit follows the new primary unit when
                        // it is a resistance or voltage unit. Otherwise it falls back to 1001.
                        if ((lStateInfo & 8) <= 0) 
                        {
                            // Rounded, so a drift limit unit of 0.4 counts as zero and is left
                            // alone.
                            dblValue = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("DRIFTLIMIT_UNIT"), objCurrentCulture.NumberFormat));
                            // A drift limit unit of zero is left alone.
                            if (dblValue > 0)
                            {
                                // The direct cast needs objValue to be boxed as a double. Another
                                // boxed type throws, and the catch returns OK.
                                if (isResUnit((Double)objValue) || isVolUnit((Double)objValue))
                                    objDtgItems.PutItemValue("DRIFTLIMIT_UNIT", objValue);
                                else
                                    objDtgItems.PutItemValue("DRIFTLIMIT_UNIT", Constants.UNIT_C);
                            }
                        }

                        // Current and previous values are rounded to integers so they can be
                        // compared exactly.
                        dblValue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                        // The previous unit is the source of every conversion below.
                        dblTB1__PRIMARY_VALUE_UNIT_Old = Convert.ToInt32(objDtgItems.GetItemOldValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                        // Convert.ToInt32 rounds the measurement type, which is then compared
                        // exactly with the constants.
                        dblSensorType = Convert.ToInt32(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
                        // First the sensor units that feed the primary value are synced. The
                        // comparison is against the previous sensor unit.
                        if (dblSensorType == Constants.SMT_PV_SV1)
                        {
                            dblPrimaryUnits = Convert.ToDouble(objDtgItems.GetItemOldValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            if (dblValue != dblPrimaryUnits)
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblValue);
                        }
                        else if (dblSensorType == Constants.SMT_PV_SV2)
                        {
                            dblSecondaryUnits = Convert.ToDouble(objDtgItems.GetItemOldValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            if (dblValue != dblSecondaryUnits)
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblValue);
                        }
                        else
                        {
                            // Combined and unknown measurement types sync both sensor units.
                            dblPrimaryUnits = Convert.ToDouble(objDtgItems.GetItemOldValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            if (dblValue != dblPrimaryUnits)
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblValue);
                            dblSecondaryUnits = Convert.ToDouble(objDtgItems.GetItemOldValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                            if (dblValue != dblSecondaryUnits)
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblValue);
                        }
                        // The rest converts stored values from the old unit to the new one, so it
                        // stops when the unit did not change.
                        if (dblValue == dblTB1__PRIMARY_VALUE_UNIT_Old)
                            break;

                        // All values are read before any is written, so each conversion starts
                        // from the values as they stood before this notification.
                        dblBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_1"), objCurrentCulture.NumberFormat);
                        dblTempLowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                        dblTempUpperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_2"), objCurrentCulture.NumberFormat);
                        lowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                        upperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                        // The AI1, AI2 and AI3 scale pairs are all read. Which of them are
                        // converted depends on the measurement type.
                        dblTempPrimaryScale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                        dblTempPrimaryScale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                        dblTempSecondaryScale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                        dblTempSecondaryScale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                        dblTempAIscale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                        dblTempAIscale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                        dblTB1__EXTERNAL_RJ_VALUE = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE"), objCurrentCulture.NumberFormat);
                        dblTB1__EXTERNAL_RJ_VALUE2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE2"), objCurrentCulture.NumberFormat);
                        dblMaxDrift = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__MAX_DRIFT"), objCurrentCulture.NumberFormat);
                        // Each branch converts only the values of the sensors that feed the
                        // primary value. Drift is converted only when both sensors do.
                        if (dblSensorType == Constants.SMT_PV_SV1)
                        { //Sensor 1
                            // The permitted range for the external reference junction is set by
                            // unit code. Any other code keeps the previous range.
                            switch ((Int32)dblValue)
                            {
                                // For example, code 1001 gives a range from -50 to 100.
                                case Constants.UNIT_C:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -50);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 100);
                                    break;
                                case Constants.UNIT_F:
                                    // The four pairs span the same interval. -58 and 212 are -50
                                    // and 100 times 1.8 plus 32, 223.15 and 373.15 are -50 and 100
                                    // plus 273.15, and 401.67 and 671.67 are -58 and 212 plus
                                    // 459.67.
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -58);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 212);
                                    break;
                                case Constants.UNIT_K:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 223.15);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 373.15);
                                    break;
                                case Constants.UNIT_R:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 401.67);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 671.67);
                                    break;
                            }
                            // Every value is converted from the old unit to the new one; the
                            // offsets (bias, max drift) are differences and take the scale alone.
                            // For unit codes not in one category, the result depends on ConvertTemp.
                            dblBias = ConvertTemp(dblBias, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue) - ConvertTemp(0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            // For example, if the conversion were x times 1.8 plus 32, a bias of 2
                            // would become 35.6 minus 32, which is 3.6.
                            objDtgItems.PutItemValue("TB1__BIAS_1", dblBias);
                            dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblTempLowerLimit);
                            dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue); objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblTempUpperLimit);
                            dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                            dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                            dblTempSecondaryScale0 = ConvertTemp(dblTempSecondaryScale0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            // In this branch the AI2 scales are converted along with AI1, while
                            // AI3 stays in the old unit.
                            objDtgItems.PutItemValue("AI2__PV_SCALE_0", dblTempSecondaryScale0);
                            dblTempSecondaryScale1 = ConvertTemp(dblTempSecondaryScale1, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI2__PV_SCALE_1", dblTempSecondaryScale1);
                            dblTB1__EXTERNAL_RJ_VALUE = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            // Sensor 2's bias, limits and reference value stay in their old unit
                            // in this branch.
                            objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE", dblTB1__EXTERNAL_RJ_VALUE);
                            // Written last so the sensor unit matches the converted values.
                            objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblValue);
                        }
                        else if (dblSensorType == Constants.SMT_PV_SV2)
                        { //Sensor 2
                            switch ((Int32)dblValue)
                            {
                                case Constants.UNIT_C:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -50);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 100);
                                    break;
                                case Constants.UNIT_F:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -58);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 212);
                                    break;
                                case Constants.UNIT_K:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 223.15);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 373.15);
                                    break;
                                case Constants.UNIT_R:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 401.67);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 671.67);
                                    break;
                            }
                            dblTempBias = ConvertTemp(dblTempBias, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue) - ConvertTemp(0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__BIAS_2", dblTempBias);
                            lowerLimit = ConvertTemp(lowerLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", lowerLimit);
                            upperLimit = ConvertTemp(upperLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", upperLimit);
                            // For sensor 2, the AI1 and AI3 scales are converted, and AI2 is left
                            // as it was.
                            dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                            dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                            dblTempAIscale0 = ConvertTemp(dblTempAIscale0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI3__PV_SCALE_0", dblTempAIscale0);
                            dblTempAIscale1 = ConvertTemp(dblTempAIscale1, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI3__PV_SCALE_1", dblTempAIscale1);
                            dblTB1__EXTERNAL_RJ_VALUE2 = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE2, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE2", dblTB1__EXTERNAL_RJ_VALUE2);
                            objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblValue);
                        }
                        else
                        { //Both sensors
                            // Both sensors feed the primary value, so both ranges and all scales
                            // are updated to the same unit.
                            switch ((Int32)dblValue)
                            {
                                // Both reference ranges take the same bounds, since both sensors
                                // now share the unit.
                                case Constants.UNIT_C:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -50);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 100);
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -50);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 100);
                                    break;
                                case Constants.UNIT_F:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -58);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 212);
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -58);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 212);
                                    break;
                                case Constants.UNIT_K:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 223.15);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 373.15);
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 223.15);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 373.15);
                                    break;
                                case Constants.UNIT_R:
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 401.67);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 671.67);
                                    objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 401.67);
                                    objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 671.67);
                                    break;
                            }
                            // Both sensors' values and all three AI scale pairs are converted.
                            dblBias = ConvertTemp(dblBias, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue) - ConvertTemp(0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__BIAS_1", dblBias);
                            dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblTempLowerLimit);
                            dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue); objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblTempUpperLimit);
                            dblTempBias = ConvertTemp(dblTempBias, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue) - ConvertTemp(0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__BIAS_2", dblTempBias);
                            lowerLimit = ConvertTemp(lowerLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", lowerLimit);
                            upperLimit = ConvertTemp(upperLimit, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue); objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", upperLimit);
                            dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                            dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                            dblTempSecondaryScale0 = ConvertTemp(dblTempSecondaryScale0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI2__PV_SCALE_0", dblTempSecondaryScale0);
                            dblTempSecondaryScale1 = ConvertTemp(dblTempSecondaryScale1, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI2__PV_SCALE_1", dblTempSecondaryScale1);
                            dblTempAIscale0 = ConvertTemp(dblTempAIscale0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI3__PV_SCALE_0", dblTempAIscale0);
                            dblTempAIscale1 = ConvertTemp(dblTempAIscale1, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("AI3__PV_SCALE_1", dblTempAIscale1);
                            dblTB1__EXTERNAL_RJ_VALUE = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE", dblTB1__EXTERNAL_RJ_VALUE);
                            dblTB1__EXTERNAL_RJ_VALUE2 = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE2, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE2", dblTB1__EXTERNAL_RJ_VALUE2);
                            // Max drift is converted only in this branch.
                            dblMaxDrift = ConvertTemp(dblMaxDrift, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue) - ConvertTemp(0, dblTB1__PRIMARY_VALUE_UNIT_Old, (Int32)dblValue);
                            objDtgItems.PutItemValue("TB1__MAX_DRIFT", dblMaxDrift);
                            // Both sensor units are written last, after every value they describe.
                            objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblValue);
                            objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblValue);
                        }
                        break;

                    // Changing which sensor feeds the primary value moves the unit and converts
                    // the values to match.
                    case "TB1__SENSOR_MEAS_TYPE":
                        // Skipped when any of bits 4, 8 or 16 is set.
                        if ((lStateInfo & 28) != 0)
                            break;
                        // Not rounded here. The switch below rounds it with Convert.ToInt32, while
                        // the later comparisons use the raw double.
                        dblSensorType = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
                        // The previous measurement type picks the source unit for the AI1 scale
                        // and decides whether any value is converted.
                        dblOldMeasType = Convert.ToDouble(objDtgItems.GetItemOldValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
                        switch (Convert.ToInt32(dblSensorType, objCurrentCulture.NumberFormat))
                        {
                            case Constants.SMT_PV_SV1:
                                // Sensor 1's type decides which category the primary unit must
                                // belong to.
                                dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat));
                                dblBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_1"), objCurrentCulture.NumberFormat);
                                dblTempLowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                                dblTempUpperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                                // Sensor 1's values and the AI1 and AI2 scales are read. Sensor
                                // 2's values are not touched in this branch.
                                dblTempPrimaryScale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                                dblTempPrimaryScale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                                dblTempSecondaryScale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                                dblTempSecondaryScale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                                dblTB1__EXTERNAL_RJ_VALUE = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE"), objCurrentCulture.NumberFormat);
                                // Sensor 1's own unit is the source unit for the conversions
                                // below.
                                dblUnitValue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);

                                // Freemath
                                enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensor((Int32)dblUpperSensorLimit);
                                // Free types are resolved through their table's output unit, as in
                                // the linearisation case.
                                if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE1)
                                {
                                    dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                                    enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1);
                                }
                                else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE2)
                                {
                                    dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                    enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1);
                                }

                                dblPrimaryValueUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                                // A primary unit from the wrong category is replaced by the
                                // default limit unit of sensor 1's type.
                                if (enmLinType1MeasurmentCategories != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit))
                                {
                                    fncAllowPrimaryUnits(enmLinType1MeasurmentCategories);
                                    // The default limit unit uses the raw type, even for a free
                                    // type whose category came from its output unit.
                                    dblPrimaryValueUnit = fncGetSensorLimitUnit((Int32)dblUpperSensorLimit);
                                    objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblPrimaryValueUnit);
                                }

                                // Read again after the possible write above.
                                dblValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                                enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblUnitValue);
                                enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblValue);
                                // When the sensor unit is a temperature unit and the primary unit
                                // is not, conversion targets 1001.
                                if (enmLinType1MeasurmentCategories != enmLinType2MeasurmentCategories && enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                                    dblValue = Constants.UNIT_C;
                                // For example, with sensor 1's unit in a temperature category and
                                // a primary unit of another category, the target becomes
                                // Constants.UNIT_C and the reference range is set for it.
                                switch ((Int32)dblValue)
                                {
                                    case Constants.UNIT_C:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -50);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 100);
                                        break;
                                    case Constants.UNIT_F:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -58);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 212);
                                        break;
                                    case Constants.UNIT_K:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 223.15);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 373.15);
                                        break;
                                    case Constants.UNIT_R:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 401.67);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 671.67);
                                        break;
                                }

                                // Sensor values are converted only when the type really changed.
                                if (dblSensorType != dblOldMeasType)
                                {
                                    // The source is sensor 1's own unit, and the target is the
                                    // primary unit or Constants.UNIT_C.
                                    dblBias = ConvertTemp(dblBias, dblUnitValue, dblValue) - ConvertTemp(0, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__BIAS_1", dblBias);
                                    dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblTempLowerLimit);
                                    dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblTempUpperLimit);
                                    // The AI2 scales also move to the new unit in this branch.
                                    dblTempSecondaryScale0 = ConvertTemp(dblTempSecondaryScale0, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI2__PV_SCALE_0", dblTempSecondaryScale0);
                                    dblTempSecondaryScale1 = ConvertTemp(dblTempSecondaryScale1, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI2__PV_SCALE_1", dblTempSecondaryScale1);
                                    dblTB1__EXTERNAL_RJ_VALUE = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE", dblTB1__EXTERNAL_RJ_VALUE);
                                }
                                // AI1 scale was last in sensor 2's unit when the old type was 1,
                                // so that unit is the source.
                                if (dblOldMeasType == Constants.SMT_PV_SV2)
                                {
                                    // Read only here, as the source of the AI1 conversion.
                                    dblSecondaryUnits = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                    dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblSecondaryUnits, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                                    dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblSecondaryUnits, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                                }
                                else
                                {
                                    // AI1 is converted outside the type-change check, so it runs
                                    // on every notification that reaches this point.
                                    dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                                    dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                                }
                                // Sensor 1's unit takes the target unit, so the next conversion
                                // starts from it.
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblValue);
                                break;
                            // The mirror for sensor 2 as the source.
                            case Constants.SMT_PV_SV2:
                                // The mirror of the sensor 1 branch, with sensor 2 as the source.
                                dblUpperSensorLimit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat));
                                dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_2"), objCurrentCulture.NumberFormat);
                                lowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                                upperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                                dblTempPrimaryScale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                                dblTempPrimaryScale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                                dblTempAIscale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                                dblTempAIscale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                                dblTB1__EXTERNAL_RJ_VALUE2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE2"), objCurrentCulture.NumberFormat);
                                dblUnitValue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);

                                // Freemath
                                enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensor((Int32)dblUpperSensorLimit);
                                if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE1)
                                {
                                    dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1"), objCurrentCulture.NumberFormat));
                                    enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1);
                                }
                                else if (enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCFree && dblUpperSensorLimit == Constants.LT_FIXPOINTTABLE2)
                                {
                                    dblFixpoint1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2"), objCurrentCulture.NumberFormat));
                                    enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblFixpoint1);
                                }

                                dblPrimaryValueUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                                if (enmLinType1MeasurmentCategories != fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblPrimaryValueUnit))
                                {
                                    fncAllowPrimaryUnits(enmLinType1MeasurmentCategories);
                                    dblPrimaryValueUnit = fncGetSensorLimitUnit((Int32)dblUpperSensorLimit);
                                    objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", dblPrimaryValueUnit);
                                }

                                dblValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                                enmLinType1MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblUnitValue);
                                enmLinType2MeasurmentCategories = fncGetMeasurmentCategoryFromSensorFromUnit((Int32)dblValue);
                                if (enmLinType1MeasurmentCategories != enmLinType2MeasurmentCategories && enmLinType1MeasurmentCategories == EnmMeasurementCategory.MCTemperature)
                                    dblValue = Constants.UNIT_C;
                                switch ((Int32)dblValue)
                                {
                                    case Constants.UNIT_C:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -50);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 100);
                                        break;
                                    case Constants.UNIT_F:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -58);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 212);
                                        break;
                                    case Constants.UNIT_K:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 223.15);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 373.15);
                                        break;
                                    case Constants.UNIT_R:
                                        objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 401.67);
                                        objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 671.67);
                                        break;
                                }

                                if (dblSensorType != dblOldMeasType)
                                {
                                    dblTempBias = ConvertTemp(dblTempBias, dblUnitValue, dblValue) - ConvertTemp(0, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__BIAS_2", dblTempBias);
                                    lowerLimit = ConvertTemp(lowerLimit, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", lowerLimit);
                                    upperLimit = ConvertTemp(upperLimit, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", upperLimit);
                                    dblTempAIscale0 = ConvertTemp(dblTempAIscale0, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI3__PV_SCALE_0", dblTempAIscale0);
                                    dblTempAIscale1 = ConvertTemp(dblTempAIscale1, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI3__PV_SCALE_1", dblTempAIscale1);
                                    dblTB1__EXTERNAL_RJ_VALUE2 = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE2, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE2", dblTB1__EXTERNAL_RJ_VALUE2);
                                }

                                // AI1 scale comes from sensor 1's unit when the old type was 0.
                                if (dblOldMeasType == Constants.SMT_PV_SV1)
                                {
                                    dblPrimaryUnits = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                    dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblPrimaryUnits, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                                    dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblPrimaryUnits, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                                }
                                else
                                {
                                    dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                                    dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblUnitValue, dblValue);
                                    objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                                }
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblValue);
                                break;
                            // The combined types show both sensors in the primary unit.
                            case Constants.SMT_PV_SV1_SV2:
                            case Constants.SMT_PV_SV2_SV1:
                            case Constants.SMT_AVERAGE:
                            case Constants.SMT_REDUNDANCY:
                                // All values of both sensors and all three AI scales are read,
                                // because both sensors feed the primary value.
                                dblBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_1"), objCurrentCulture.NumberFormat);
                                dblTempLowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                                dblTempUpperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                                dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_2"), objCurrentCulture.NumberFormat);
                                lowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                                upperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                                dblTempPrimaryScale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                                dblTempPrimaryScale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                                dblTempSecondaryScale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                                dblTempSecondaryScale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                                dblTempAIscale0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                                dblTempAIscale1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                                dblTB1__EXTERNAL_RJ_VALUE = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE"), objCurrentCulture.NumberFormat);
                                dblTB1__EXTERNAL_RJ_VALUE2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE2"), objCurrentCulture.NumberFormat);
                                dblValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                                dblPrimaryUnits = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                dblSecondaryUnits = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat);
                                // Conversion and range updates happen only when the old type was a
                                // single sensor. Between combined types only the units are
                                // rewritten.
                                if (dblOldMeasType == Constants.SMT_PV_SV1 || dblOldMeasType == Constants.SMT_PV_SV2)
                                {
                                    // Convert.ToInt32 rounds the primary unit before the range is
                                    // chosen.
                                    switch (Convert.ToInt32(dblValue))
                                    {
                                        case Constants.UNIT_C:
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -50);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 100);
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -50);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 100);
                                            break;
                                        case Constants.UNIT_F:
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", -58);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 212);
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", -58);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 212);
                                            break;
                                        case Constants.UNIT_K:
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 223.15);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 373.15);
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 223.15);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 373.15);
                                            break;
                                        case Constants.UNIT_R:
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", 401.67);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE", 671.67);
                                            objDtgItems.PutItemValue("&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", 401.67);
                                            objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", 671.67);
                                            break;
                                    }
                                    // With an old single type and a new combined type, this test
                                    // always holds.
                                    if (dblSensorType != dblOldMeasType)
                                    {
                                        // Sensor 1's values come from the primary sensor unit and
                                        // sensor 2's values from the secondary sensor unit. Both
                                        // are converted into the primary value unit.
                                        dblBias = ConvertTemp(dblBias, dblPrimaryUnits, dblValue) - ConvertTemp(0, dblPrimaryUnits, dblValue);
                                        objDtgItems.PutItemValue("TB1__BIAS_1", dblBias);
                                        dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, dblPrimaryUnits, dblValue);
                                        objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT", dblTempLowerLimit);
                                        dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, dblPrimaryUnits, dblValue);
                                        objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT", dblTempUpperLimit);
                                        dblTB1__EXTERNAL_RJ_VALUE = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE, dblPrimaryUnits, dblValue); objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE", dblTB1__EXTERNAL_RJ_VALUE);
                                        dblTempSecondaryScale0 = ConvertTemp(dblTempSecondaryScale0, dblPrimaryUnits, dblValue);
                                        objDtgItems.PutItemValue("AI2__PV_SCALE_0", dblTempSecondaryScale0);
                                        dblTempSecondaryScale1 = ConvertTemp(dblTempSecondaryScale1, dblPrimaryUnits, dblValue);
                                        objDtgItems.PutItemValue("AI2__PV_SCALE_1", dblTempSecondaryScale1);
                                        dblTempBias = ConvertTemp(dblTempBias, dblSecondaryUnits, dblValue) - ConvertTemp(0, dblSecondaryUnits, dblValue);
                                        objDtgItems.PutItemValue("TB1__BIAS_2", dblTempBias);
                                        lowerLimit = ConvertTemp(lowerLimit, dblSecondaryUnits, dblValue);
                                        objDtgItems.PutItemValue("TB1__LOWER_SENSOR_LIMIT_2", lowerLimit);
                                        upperLimit = ConvertTemp(upperLimit, dblSecondaryUnits, dblValue);
                                        objDtgItems.PutItemValue("TB1__UPPER_SENSOR_LIMIT_2", upperLimit);
                                        dblTB1__EXTERNAL_RJ_VALUE2 = ConvertTemp(dblTB1__EXTERNAL_RJ_VALUE2, dblSecondaryUnits, dblValue);
                                        objDtgItems.PutItemValue("TB1__EXTERNAL_RJ_VALUE2", dblTB1__EXTERNAL_RJ_VALUE2);
                                        dblTempAIscale0 = ConvertTemp(dblTempAIscale0, dblSecondaryUnits, dblValue);
                                        objDtgItems.PutItemValue("AI3__PV_SCALE_0", dblTempAIscale0);
                                        dblTempAIscale1 = ConvertTemp(dblTempAIscale1, dblSecondaryUnits, dblValue);
                                        objDtgItems.PutItemValue("AI3__PV_SCALE_1", dblTempAIscale1);
                                        // The AI1 source follows whichever single sensor fed it
                                        // before.
                                        if (dblOldMeasType == Constants.SMT_PV_SV1)
                                        {
                                            dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblPrimaryUnits, dblValue);
                                            objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                                            dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblPrimaryUnits, dblValue);
                                            objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                                        }
                                        else if (dblOldMeasType == Constants.SMT_PV_SV2)
                                        {
                                            dblTempPrimaryScale0 = ConvertTemp(dblTempPrimaryScale0, dblSecondaryUnits, dblValue);
                                            objDtgItems.PutItemValue("AI1__PV_SCALE_0", dblTempPrimaryScale0);
                                            dblTempPrimaryScale1 = ConvertTemp(dblTempPrimaryScale1, dblSecondaryUnits, dblValue);
                                            objDtgItems.PutItemValue("AI1__PV_SCALE_1", dblTempPrimaryScale1);
                                        }
                                    }
                                }
                                // Both sensor units are set to the primary unit, whether or not
                                // anything was converted.
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblValue);
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblValue);
                                break;
                        }
                        break;

                    // Only relevant while type 0 makes sensor 1 the primary source.
                    case "PRIMARY_SENSOR_UNITS":
                        // Skipped when any of bits 4, 8 or 16 is set. For example, a state of 0 or
                        // 2 passes.
                        if ((lStateInfo & 28) > 0)
                            break;
                        dblSensorType = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat));
                        if (dblSensorType != Constants.SMT_PV_SV1)
                            break;
                        dblPrimaryValueUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                        dblPrimaryUnits = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat));
                        // The category enum is converted to double so the two categories can be
                        // compared as numbers.
                        dblNewCategory = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objValue, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                        dblValueCategory = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblPrimaryValueUnit, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                        // A category change, or bit 8, makes the primary unit follow the new
                        // sensor unit.
                        if (dblNewCategory != dblValueCategory || (lStateInfo & 8) > 0)
                        {
                            fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objValue, objCurrentCulture.NumberFormat)));
                            // The new sensor unit, rounded, becomes the primary unit, and the
                            // break skips the sync below.
                            objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", Convert.ToInt32(objValue, objCurrentCulture.NumberFormat));
                            break;
                        }
                        // Keeps the sensor unit equal to the primary unit.
                        if (dblPrimaryUnits != dblPrimaryValueUnit)
                            objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblPrimaryValueUnit);
                        break;

                    // The mirror for sensor 2 with type 1.
                    case "SECONDARY_SENSOR_UNITS":
                        if ((lStateInfo & 28) > 0)
                            break;
                        dblSensorType = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat));
                        if (dblSensorType != Constants.SMT_PV_SV2)
                            break;
                        dblPrimaryValueUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                        dblSecondaryUnits = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_UNITS"), objCurrentCulture.NumberFormat));
                        dblNewCategory = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objValue, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                        dblValueCategory = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblPrimaryValueUnit, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                        // A category change, or bit 8, makes the primary unit follow the new
                        // sensor unit.
                        if (dblNewCategory != dblValueCategory || (lStateInfo & 8) > 0)
                        {
                            fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objValue, objCurrentCulture.NumberFormat)));
                            objDtgItems.PutItemValue("TB1__PRIMARY_VALUE_UNIT", Convert.ToInt32(objValue, objCurrentCulture.NumberFormat));
                            break;
                        }
                        // The same rule for sensor 2: within one category, the primary unit wins.
                        if (dblSecondaryUnits != dblPrimaryValueUnit)
                            objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblPrimaryValueUnit);
                        break;

                    // Only notifications with bit 8 set are acted on.
                    case "DRIFTLIMIT_UNIT":
                        if ((lStateInfo & 8) <= 0)
                            break;
                        // The primary unit is rounded before the resistance and voltage checks.
                        dblValue = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat));
                        // A resistance or voltage primary unit is copied. Otherwise the value 32
                        // is written.
                        if (isResUnit(dblValue) || isVolUnit(dblValue))
                            objDtgItems.PutItemValue("DRIFTLIMIT_UNIT", dblValue);
                        else
                            objDtgItems.PutItemValue("DRIFTLIMIT_UNIT", 32);
                        break;

                    // The revision is shown as hex with a dot after the first digit. For example,
                    // 0x30 becomes "3.0", and 5 becomes "05" and then "0.5".
                    case "PB__BLOCK_OBJECT__Profile_Revision":
                        if ((lStateInfo & 8) != 0)
                            break;
                        // Convert.ToInt32 rounds a fractional value first.
                        intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("PB__BLOCK_OBJECT__Profile_Revision"), objCurrentCulture.NumberFormat);
                        // Uses lowercase hex digits.
                        temp = intvalue.ToString("x", objCurrentCulture.NumberFormat);
                        // For example, 0x1A gives "1a", which becomes "1.a". Three digits, such as
                        // 0x123, give "1.23".
                        if (temp.Length == 1)
                            temp = "0" + temp;
                        VersionTemp = temp.Insert(1, ".");
                        // The hex text goes into a separate item, and the revision item itself is
                        // not changed.
                        enmReturn = objDtgItems.PutItemValue("PB__BLOCK_OBJECT__Profile_Revision_Hex", VersionTemp);
                        break;

                    // Each copy reads the shadow value by passing true, whichever value the
                    // notification came from.
                    case "AI1__OUT_SCALE__EU_at_0":
                        // The shadow value is copied into a matching _Temp item.
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI1__OUT_SCALE__EU_at_0_Temp", dblTempBias);
                        break;
                    case "AI1__OUT_SCALE__EU_at_100":
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI1__OUT_SCALE__EU_at_100_Temp", dblTempBias);
                        break;
                    case "AI2__OUT_SCALE__EU_at_0":
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI2__OUT_SCALE__EU_at_0_Temp", dblTempBias);
                        break;
                    case "AI2__OUT_SCALE__EU_at_100":
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI2__OUT_SCALE__EU_at_100_Temp", dblTempBias);
                        break;
                    case "AI3__OUT_SCALE__EU_at_0":
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI3__OUT_SCALE__EU_at_0_Temp", dblTempBias);
                        break;
                    case "AI3__OUT_SCALE__EU_at_100":
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI3__OUT_SCALE__EU_at_100_Temp", dblTempBias);
                        break;
                    case "AI4__OUT_SCALE__EU_at_0":
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI4__OUT_SCALE__EU_at_0_Temp", dblTempBias);
                        break;
                    case "AI4__OUT_SCALE__EU_at_100":
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                        enmReturn = objDtgItems.PutItemValue("AI4__OUT_SCALE__EU_at_100_Temp", dblTempBias);
                        // The eight copy cases differ only in the block and the end point.
                        break;


                    // When the output unit changes, the scale, fail-safe value and alarm limits
                    // are all converted from the previous unit, unless bit 16 is set.
                    case "AI1__OUT_SCALE__Units_Index":
                        // Only bit 16 is tested here, so notifications with bit 4 or 8 set still
                        // convert the values.
                        if ((lStateInfo & 16) != 0)
                            break;
                        // Both indexes are rounded integers and are passed to ConvertTemp as
                        // source and target.
                        intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        intoldvalue = Convert.ToInt32(objDtgItems.GetItemOldValue("AI1__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        dblLowerSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                        dblUpperSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                        // The variable names do not match their contents here. TempLowLimit
                        // carries the fail-safe value, TempHighLimit the low limit, dblTempBias
                        // the low-low limit, dblTempLowerLimit the high limit and
                        // dblTempUpperLimit the high-high limit.
                        TempLowLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                        TempHighLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempLowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__HI_LIM"), objCurrentCulture.NumberFormat);
                        dblTempUpperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                        // The conversion runs from the old unit index to the new one. Equal
                        // indices still rewrite the values.
                        dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, intoldvalue, intvalue);
                        // The seven values are converted and written one by one. If a conversion
                        // throws, the values written before it stay converted.
                        objDtgItems.PutItemValue("AI1__OUT_SCALE__EU_at_0", dblLowerSensorLimit);
                        dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI1__OUT_SCALE__EU_at_100", dblUpperSensorLimit);
                        TempLowLimit = ConvertTemp(TempLowLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI1__FSAFE_VALUE", TempLowLimit);
                        TempHighLimit = ConvertTemp(TempHighLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI1__LO_LIM", TempHighLimit);
                        dblTempBias = ConvertTemp(dblTempBias, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI1__LO_LO_LIM", dblTempBias);
                        dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI1__HI_LIM", dblTempLowerLimit);
                        dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI1__HI_HI_LIM", dblTempUpperLimit);
                        break;

                    // The same as the AI1 case, with the AI2 items.
                    case "AI2__OUT_SCALE__Units_Index":
                        if ((lStateInfo & 16) != 0)
                            break;
                        intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        intoldvalue = Convert.ToInt32(objDtgItems.GetItemOldValue("AI2__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        dblLowerSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                        dblUpperSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                        TempLowLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                        TempHighLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempLowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__HI_LIM"), objCurrentCulture.NumberFormat);
                        dblTempUpperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                        dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI2__OUT_SCALE__EU_at_0", dblLowerSensorLimit);
                        dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI2__OUT_SCALE__EU_at_100", dblUpperSensorLimit);
                        TempLowLimit = ConvertTemp(TempLowLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI2__FSAFE_VALUE", TempLowLimit);
                        TempHighLimit = ConvertTemp(TempHighLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI2__LO_LIM", TempHighLimit);
                        dblTempBias = ConvertTemp(dblTempBias, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI2__LO_LO_LIM", dblTempBias);
                        dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI2__HI_LIM", dblTempLowerLimit);
                        dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI2__HI_HI_LIM", dblTempUpperLimit);
                        break;


                    // The same as the AI1 case, with the AI3 items.
                    case "AI3__OUT_SCALE__Units_Index":
                        if ((lStateInfo & 16) != 0)
                            break;
                        intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        intoldvalue = Convert.ToInt32(objDtgItems.GetItemOldValue("AI3__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        dblLowerSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                        dblUpperSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                        TempLowLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                        TempHighLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempLowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__HI_LIM"), objCurrentCulture.NumberFormat);
                        dblTempUpperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                        dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI3__OUT_SCALE__EU_at_0", dblLowerSensorLimit);
                        dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI3__OUT_SCALE__EU_at_100", dblUpperSensorLimit);
                        TempLowLimit = ConvertTemp(TempLowLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI3__FSAFE_VALUE", TempLowLimit);
                        TempHighLimit = ConvertTemp(TempHighLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI3__LO_LIM", TempHighLimit);
                        dblTempBias = ConvertTemp(dblTempBias, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI3__LO_LO_LIM", dblTempBias);
                        dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI3__HI_LIM", dblTempLowerLimit);
                        dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI3__HI_HI_LIM", dblTempUpperLimit);
                        break;

                    // The same as the AI1 case, with the AI4 items.
                    case "AI4__OUT_SCALE__Units_Index":
                        if ((lStateInfo & 16) != 0)
                            break;
                        intvalue = Convert.ToInt32(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        intoldvalue = Convert.ToInt32(objDtgItems.GetItemOldValue("AI4__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                        dblLowerSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                        dblUpperSensorLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                        TempLowLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                        TempHighLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempBias = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                        dblTempLowerLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__HI_LIM"), objCurrentCulture.NumberFormat);
                        dblTempUpperLimit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                        dblLowerSensorLimit = ConvertTemp(dblLowerSensorLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI4__OUT_SCALE__EU_at_0", dblLowerSensorLimit);
                        dblUpperSensorLimit = ConvertTemp(dblUpperSensorLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI4__OUT_SCALE__EU_at_100", dblUpperSensorLimit);
                        TempLowLimit = ConvertTemp(TempLowLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI4__FSAFE_VALUE", TempLowLimit);
                        TempHighLimit = ConvertTemp(TempHighLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI4__LO_LIM", TempHighLimit);
                        dblTempBias = ConvertTemp(dblTempBias, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI4__LO_LO_LIM", dblTempBias);
                        dblTempLowerLimit = ConvertTemp(dblTempLowerLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI4__HI_LIM", dblTempLowerLimit);
                        dblTempUpperLimit = ConvertTemp(dblTempUpperLimit, intoldvalue, intvalue);
                        objDtgItems.PutItemValue("AI4__HI_HI_LIM", dblTempUpperLimit);
                        break;

                    #endregion

                    // Items not named above are passed to a record or sequence of the same
                    // identifier. Unknown identifiers are ignored.
                    default:
                        // Changes to Records
                        if (objCurrentAppletItem.ItemType == DTGSVItemType.Record && objRecordManager != null)
                        {
                            // get the record
                            objRecord = objRecordManager.GetRecordByIdentifier(objCurrentAppletItem.ItemName);
                            // The item name, value, state bits and shadow flag are passed on
                            // unchanged.
                            if (objRecord != null)
                                objRecord.RaiseEvent(objCurrentAppletItem.ItemName, objValue, lStateInfo, bShadowValue);
                        }

                        // Changes to Sequences
                        if (objCurrentAppletItem.ItemType == DTGSVItemType.Sequence && objSequenceManager != null)
                        {
                            // The current sequence is remembered so that later connection changes
                            // can tell whether a download is running.
                            SeqCurrentSequence = objSequenceManager.GetSequenceByIdentifier(objCurrentAppletItem.ItemName);
                            // SeqCurrentSequence is overwritten even when the lookup returns null.
                            // The download check in the connection case then sees no sequence.
                            if (SeqCurrentSequence != null)
                            {
                                // strSequenceName keeps the identifier of the last sequence found.
                                strSequenceName = SeqCurrentSequence.Identifier;
                                SeqCurrentSequence.RaiseEvent(objCurrentAppletItem.ItemName, objValue, lStateInfo, bShadowValue);
                            }
                        }
                        break;
                }
                #endregion

                // Without bit 8, a change to an item in group handle 4 tells the FDT manager that
                // the item list has changed.
                if ((lStateInfo & 8) == 0)
                {
                    // The group handle must equal 4 exactly, so items in other groups never
                    // trigger the callback.
                    if (objCurrentAppletItem.GroupHandle == 4)
                    {
                        // enumType is passed to the callback unchanged.
                        if (objFDTManagerCallback != null)
                            objFDTManagerCallback.OnItemListChanged(enumType);
                    }
                }
                // Cases that return early, such as the free-type wiring paths, never reach this
                // point.
                return ViewResult.OK;
            }
            catch (Exception)
            {
                // Every exception is reported to the framework as a successful update.
                return ViewResult.OK;
            }
        }

        #endregion
    }
}
