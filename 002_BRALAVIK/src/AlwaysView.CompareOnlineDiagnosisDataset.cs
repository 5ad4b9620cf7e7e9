/// AlwaysView.cs
/// Implements always view's behaviour

#region InterfaceImplementation
using System;

using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region IDTM_START_ALWAYS_CALLBACK_API

        //************************************************************************************
        //* OnlineDiagnosisDatasetCompare
        //* ---------------------------------------------------------------------------------
        //* This function have to be implemented by device developers for DTMs from versions
        //* >= 4.0. Arguments and return values must not be changed. In this function
        //* identification and diagnosis data are compared to check whether the user is
        //* working with the correct device. If one of the diagnosis data is inconsistent
        //* with the online device or one identification parameters differ from the one in
        //* this dataset, the status information is set accordingly for additional information
        //* for an unknown dataset.
        //*
        //* Parameter:
        //*  CompareStatus    : Result of Comparison = True if Data is Matched
        //*  StatusInformation: Contains the Status Information when Data is not matched           
        //*                      
        //* Return value:
        //*   false
        //*       Comparison of both datasets failed
        //*   true
        //*       Comparison of both datasets was successful
        //************************************************************************************
        bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(
            ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            // Overall verdict for the run. It starts true, and every recorded mismatch sets it
            // false. Nothing sets it back to true, so one differing parameter out of all those
            // checked is enough to make the final Status incompatible. The NullReferenceException
            // handler at the end also reads it, which lets a verdict be derived from a run that
            // stopped partway.
            bool TestStatus = true;
            // Numeric scratch values shared by every Double, Float and UnideviatedPTR check below.
            // Each numeric block assigns both before it compares them, so a value from the
            // previous parameter is never compared with the next one; if either conversion throws,
            // control leaves the try block before any comparison.
            double tempA = 0;
            double tempB = 0;
            // Text scratch values shared by the Ascii and OctetString checks. In the octet path
            // they are passed by ref to fncOctets2Ascii and read back afterwards, so whatever that
            // call leaves in them is what gets compared. They are not reset between blocks.
            string tempstrA = string.Empty;
            string tempstrB = string.Empty;
            // Only a starting value. Every octet block replaces this reference with the array cast
            // from GetItemCurrentValue before it is used, so the 32-element size places no limit
            // on the values compared.
            int[] tempoctetA = new int[32];
            // Progress messages also go through LogError. A normal run writes the start line, one
            // 'Checking for' line per parameter and two finish lines into the error trace, so
            // filtering by severity will not separate progress from real failures.
            DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset");
            try
            {
                // The caller's array is replaced before any check runs, because StatusInfo is a
                // ref parameter, so the caller gets this new array even when an exception ends the
                // method later. Mismatches are written from slot 0 upward, so only the first count
                // entries carry data. There are 112 checks below: 14 identification, 14 for each
                // of four analog inputs, 21 temperature, 7 display, 8 curve, 4 advanced and 2
                // extended diagnosis. So count can reach at most 112, below the 122 slots
                // allocated here.
                StatusInfo = new StatusInformation[122];
                // Next free slot in StatusInfo, and also the number of mismatches found so far. It
                // only grows, by one per recorded mismatch. The index field of each entry is
                // copied from it just before the increment.
                int count = 0;
                // Without the item manager nothing can be read, so the method reports the dataset
                // as compatible and returns true instead of failing. StatusInfo has already been
                // replaced with the empty 122-slot array at this point, so the caller gets no
                // mismatch entries.
                if (objDtgItems == null)
                {
                    Status = DatasetComparisonStatusFlag.DatasetStatus_Compatible;
                    DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset");
                    // Returning true here means the call completed. It is the Status value just
                    // set, not this return value, that says whether the datasets agree.
                    return true;
                }

                //Identification
                #region
                if (objDtgItems.Register(DataTypeId.DataType_Double, "PB__DEVICE_MAN_ID", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Every numeric check reads the same parameter name twice. The one-argument
                    // GetItemCurrentValue call fills tempA and the overload with true fills tempB,
                    // and those two values are compared. With the culture's NumberFormat, a value
                    // that arrives as text is parsed with that culture's decimal separator, a
                    // boxed number is converted directly, and null converts to 0.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__DEVICE_MAN_ID"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__DEVICE_MAN_ID", true), objCurrentCulture.NumberFormat);
                    // A mismatch is recorded only when the two doubles differ and neither is NaN.
                    // For example, tempA 4.0 and tempB 5.0 is recorded. tempA NaN and tempB 5.0 is
                    // not, because the final NaN test fails. NaN on both sides is also skipped,
                    // even though NaN != NaN is true. A parameter that reads as NaN on either side
                    // therefore never makes the datasets incompatible.
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        // Clearing TestStatus is what turns the final Status into
                        // DatasetStatus_Incompatible. The StatusInfo entry written next only says
                        // which parameter caused it.
                        TestStatus = false;
                        // This block and the device id block log the failure twice: once with the
                        // literal name before StatusInfo is filled, and once from StatusInfo
                        // afterwards. Later blocks log only the second line.
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + "PB__DEVICE_MAN_ID");
                        // The description is the readable text handed back to the caller and names
                        // the page and field. The name field holds the same identifier passed to
                        // Register, so a caller can match the entry to the item.
                        StatusInfo[count].description = "values mismatch for Manufacturer in 'Indentification'";
                        StatusInfo[count].name = "PB__DEVICE_MAN_ID";
                        // Index equals the slot position. For example, if the manufacturer id is
                        // the first mismatch it goes into slot 0 with index 0. The next mismatch,
                        // from any later parameter, goes into slot 1 with index 1. Indexes
                        // therefore always run consecutively from 0, whichever parameters
                        // differed.
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        // The increment must come after the three field writes. Moving it earlier
                        // would leave slot 0 empty, shift every index by one, and push the last
                        // entry one slot further along.
                        count++;
                    }
                    // The item is released by looking it up by name again, so this string must
                    // match the one passed to Register exactly. Each block has one Register and
                    // one UnRegister, and the UnRegister sits inside the if. A parameter that
                    // failed to register is therefore never unregistered.
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_MAN_ID"));
                }
                // This trace line is written whether or not the parameter registered. Its presence
                // in the log does not prove a comparison happened: a skipped parameter and a
                // matching one leave the same trace.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DEVICE_MAN_ID");

                // Ascii parameters are compared as text, not as numbers. When Register returns
                // null the whole block is skipped. That counts as agreement: nothing is recorded
                // and TestStatus is unchanged.
                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__DEVICE_ID", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Convert.ToString turns a null value into an empty string. A parameter with
                    // no value on one side is therefore compared as empty text against the other
                    // side's text.
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_ID"), objCurrentCulture);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_ID", true), objCurrentCulture);
                    // C# string inequality is ordinal and case-sensitive, with no trimming. ABC
                    // against abc is a mismatch, and so is ABC against ABC followed by a space.
                    // Two empty strings count as a match.
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + "PB__DEVICE_ID");
                        StatusInfo[count].description = "values mismatch for Device type in 'Indentification'";
                        StatusInfo[count].name = "PB__DEVICE_ID";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_ID"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DEVICE_ID");

                // The serial number uses the same text comparison as the device id. Serial numbers
                // that differ only in letter case or in trailing spaces are still reported as
                // different.
                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__DEVICE_SER_NUM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_SER_NUM"), objCurrentCulture);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_SER_NUM", true), objCurrentCulture);
                    // A mismatch here records the next free slot and moves count on. The slot
                    // depends on how many earlier identification items differed, from 0 when none
                    // did up to 2 when both earlier items did.
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Device serial number in 'Indentification'";
                        StatusInfo[count].name = "PB__DEVICE_SER_NUM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_SER_NUM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DEVICE_SER_NUM");

                // The hardware revision is registered as Ascii, so both values are compared only
                // after Convert.ToString. Values that are numerically equal but written
                // differently, such as 1 and 01, are reported as a mismatch.
                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__HARDWARE_REVISION", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__HARDWARE_REVISION"), objCurrentCulture);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__HARDWARE_REVISION", true), objCurrentCulture);
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Hardware revision in 'Indentification'";
                        StatusInfo[count].name = "PB__HARDWARE_REVISION";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__HARDWARE_REVISION"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__HARDWARE_REVISION");

                // The description for this parameter calls it Firmware revision, while the name
                // field carries PB__SOFTWARE_REVISION. Searching the description text for
                // 'software' will not find this entry.
                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__SOFTWARE_REVISION", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__SOFTWARE_REVISION"), objCurrentCulture);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__SOFTWARE_REVISION", true), objCurrentCulture);
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Firmware revision in 'Indentification'";
                        StatusInfo[count].name = "PB__SOFTWARE_REVISION";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__SOFTWARE_REVISION"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__SOFTWARE_REVISION");

                // Write locking is read as Ascii, so its values are compared as strings. A
                // difference in text form alone, for example 0 against 0.0, is enough to make the
                // datasets incompatible.
                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__WRITE_LOCKING", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__WRITE_LOCKING"), objCurrentCulture);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__WRITE_LOCKING", true), objCurrentCulture);
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Write protection in 'Indentification'";
                        StatusInfo[count].name = "PB__WRITE_LOCKING";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__WRITE_LOCKING"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__WRITE_LOCKING");

                // OctetString parameters take a third path. Each side's raw value is cast to
                // int[], turned into text by fncOctets2Ascii, cut at the first backslash, and only
                // then compared. The cast requires GetItemCurrentValue to return an int array or
                // null; any other type throws InvalidCastException, which no handler here catches.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "TAG", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The one-argument value is read and fully decoded into tempstrA before the
                    // second read reuses tempoctetA. Keep the six lines in this order: if the
                    // reads were swapped, the value from the overload with true would end up in
                    // tempstrA.
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("TAG");
                    // fncOctets2Ascii takes both arguments by ref, and the text is read back from
                    // tempstrA afterwards. The decoded result therefore has to come back through
                    // that variable, not through a return value.
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    // Split on a backslash keeps only the text before the first backslash. For
                    // example, ABC\def becomes ABC, text with no backslash is kept whole, and an
                    // empty string stays empty because Split returns one empty element.
                    tempstrA = tempstrA.Split('\\')[0];
                    // The same array variable is reused for the second value. The first value's
                    // text has already been copied into tempstrA, so overwriting the array loses
                    // nothing.
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("TAG", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    // Both sides go through the same decode and cut. A difference after the first
                    // backslash cannot cause a mismatch, but a difference before it always does.
                    tempstrB = tempstrB.Split('\\')[0];
                    // Same ordinal, case-sensitive string test as the Ascii path, applied to the
                    // decoded and shortened text.
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        // The tag entry gets a description of its own, while its name field still
                        // identifies the tag item.
                        StatusInfo[count].description = "values mismatch for Write protection in 'Indentification'";
                        StatusInfo[count].name = "TAG";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TAG"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TAG");

                // The installation date is compared as decoded text, not as a date value. Two
                // encodings of the same date that decode to different characters count as
                // different.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "PB__DEVICE_INSTAL_DATE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_INSTAL_DATE");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    // Cutting at the first backslash applies to dates too. Anything stored after a
                    // backslash in either value is left out of the comparison.
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_INSTAL_DATE", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Date in 'Indentification'";
                        StatusInfo[count].name = "PB__DEVICE_INSTAL_DATE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_INSTAL_DATE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DEVICE_INSTAL_DATE");

                // The descriptor follows the octet path. If both sides decode to text that differs
                // only after the first backslash, this block treats them as equal and records
                // nothing.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "PB__DESCRIPTOR", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DESCRIPTOR");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DESCRIPTOR", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Descriptor in 'Indentification'";
                        StatusInfo[count].name = "PB__DESCRIPTOR";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DESCRIPTOR"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DESCRIPTOR");

                // The device message is compared the same way as the tag and descriptor: decode,
                // cut at the first backslash, then an exact string test.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "PB__DEVICE_MESSAGE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_MESSAGE");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_MESSAGE", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Message in 'Indentification'";
                        StatusInfo[count].name = "PB__DEVICE_MESSAGE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_MESSAGE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DEVICE_MESSAGE");

                // Registered as Double, so it is compared as a number. A value that is 1 on one
                // side and 1.0 on the other counts as equal, unlike the Ascii items above.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "PB__IDENT_NUMBER_SELECTOR", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__IDENT_NUMBER_SELECTOR"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__IDENT_NUMBER_SELECTOR", true), objCurrentCulture.NumberFormat);
                    // The same NaN rule applies. If either side reads as NaN the selector is
                    // treated as matching, whatever the other side holds.
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Ident Number in 'Indentification'";
                        StatusInfo[count].name = "PB__IDENT_NUMBER_SELECTOR";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__IDENT_NUMBER_SELECTOR"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__IDENT_NUMBER_SELECTOR");

                // For values that are already strings, passing objCurrentCulture.NumberFormat
                // instead of objCurrentCulture changes nothing. For a boxed number it decides how
                // the number is formatted into text, and both sides are formatted the same way
                // before the comparison.
                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__DEVICE_CERTIFICATION", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_CERTIFICATION"), objCurrentCulture.NumberFormat);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_CERTIFICATION", true), objCurrentCulture.NumberFormat);
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Certifications in 'Indentification'";
                        StatusInfo[count].name = "PB__DEVICE_CERTIFICATION";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_CERTIFICATION"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DEVICE_CERTIFICATION");

                // The assembly date, like the installation date, is decoded from octets and
                // compared as text after the cut at the first backslash.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "PB__DEVICE_ASSEMBLY_DATE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_ASSEMBLY_DATE");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_ASSEMBLY_DATE", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Device Assembly Date in 'Indentification'";
                        StatusInfo[count].name = "PB__DEVICE_ASSEMBLY_DATE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_ASSEMBLY_DATE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__DEVICE_ASSEMBLY_DATE");

                // Running hours are compared with exact double equality and no tolerance. 1000
                // against 1000.5 is a mismatch, and so is any other difference, however small.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "PB__RUNNING_HOURS", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__RUNNING_HOURS"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__RUNNING_HOURS", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Running Hours in 'Indentification'";
                        StatusInfo[count].name = "PB__RUNNING_HOURS";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__RUNNING_HOURS"));
                }
                // At this point up to 14 identification mismatches can have been recorded, filling
                // slots 0 to 13 at most. Later regions keep counting from wherever count now
                // stands.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__RUNNING_HOURS");

            #endregion
                //Analog Input 1
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__PV_SCALE_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Float parameters are read and converted to double. Both values go through
                    // the same conversion, so a float compares equal to itself, and a difference
                    // in the last float digit still shows up as a mismatch because the test is
                    // exact.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        // The description includes the page path, here Parameterize -> Analog
                        // Input 1, so a caller can show where the differing field lives. The four
                        // analog input regions differ only in the AI1 to AI4 prefix of the names
                        // and the number in this text.
                        StatusInfo[count].description = "values mismatch for In Scale in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__PV_SCALE_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__PV_SCALE_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__PV_SCALE_0");

                // The second input scale point is a separate item from PV_SCALE_0. If only one of
                // the pair differs, only that one gets an entry.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__PV_SCALE_1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_1", true), objCurrentCulture.NumberFormat);
                    // For example, tempA 100 and tempB 100 records nothing. tempA 100 and tempB
                    // 150 records one entry and clears TestStatus.
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for In Scale(TO) in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__PV_SCALE_1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__PV_SCALE_1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__PV_SCALE_1");

                // Registered as Float like the input scale. If this parameter does not register,
                // the check is silently skipped and treated as matching.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__OUT_SCALE__EU_at_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__OUT_SCALE__EU_at_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_SCALE__EU_at_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__OUT_SCALE__EU_at_0");

                // The upper output scale point is compared independently of the lower one at
                // EU_at_0. A shift of both points gives two entries.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__OUT_SCALE__EU_at_100", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale(TO)in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__OUT_SCALE__EU_at_100";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_SCALE__EU_at_100"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__OUT_SCALE__EU_at_100");

                // The unit index is registered as Double, while the neighbouring scale values are
                // Float. The comparison is the same numeric path either way, so the registered
                // type matters only to Register and to what GetItemCurrentValue returns.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI1__OUT_SCALE__Units_Index", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__OUT_SCALE__Units_Index";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_SCALE__Units_Index"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__OUT_SCALE__Units_Index");

                // The failsafe type is also registered as Double and compared numerically, so the
                // two values must be exactly equal to pass.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI1__FSAFE_TYPE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__FSAFE_TYPE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Mode in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__FSAFE_TYPE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__FSAFE_TYPE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__FSAFE_TYPE");

                // The special unit text is the only octet item in each analog input block. It is
                // decoded, cut at the first backslash, and compared as a string.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "AI1__OUT_UNIT_TEXT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI1__OUT_UNIT_TEXT");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    // If the decoded unit text contains a backslash, only the part before it
                    // matters. For example, mA\x and mA\y compare equal.
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI1__OUT_UNIT_TEXT", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit Special in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__OUT_UNIT_TEXT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_UNIT_TEXT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__OUT_UNIT_TEXT");

                // The failsafe value is compared with the exact numeric test. Both sides reading
                // NaN, or one side reading NaN, records nothing.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__FSAFE_VALUE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__FSAFE_VALUE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Value in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__FSAFE_VALUE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__FSAFE_VALUE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__FSAFE_VALUE");

                // The filter time is compared with exact double equality, so 0.5 against 0.50001
                // counts as a mismatch.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__PV_FTIME", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_FTIME"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__PV_FTIME", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Filter in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__PV_FTIME";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__PV_FTIME"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__PV_FTIME");

                // The four alarm limits (LO_LO, LO, HI, HI_HI) are each a separate item, and each
                // can add its own entry. A dataset whose limits all differ adds four entries from
                // this group alone.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__LO_LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__LO_LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO LO Limit in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__LO_LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__LO_LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__LO_LO_LIM");

                // Same numeric path as LO_LO_LIM. An item missing from Register is skipped, so a
                // missing limit is never reported.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO Limit in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__LO_LIM");

                // For example, a high limit of 80 on one side and 85 on the other records the
                // HI_LIM entry in the next free slot, after any earlier mismatch.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Limit in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__HI_LIM");

                // The highest alarm limit for Analog Input 1. Its description keeps the field
                // label shown in the string, which callers may use for display.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__HI_HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__HI_HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Hi Limit in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__HI_HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__HI_HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__HI_HI_LIM");

                // The last Analog Input 1 check. Hysteresis is compared exactly like the limits
                // above it.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI1__ALARM_HYS", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__ALARM_HYS"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI1__ALARM_HYS", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Alarm Hysteresis in 'Parameterize-> Analog Input 1'";
                        StatusInfo[count].name = "AI1__ALARM_HYS";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__ALARM_HYS"));
                }
                // By now count is at most 28: 14 identification entries plus 14 for the first
                // analog input.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI1__ALARM_HYS");
            #endregion
                //Analog Input 2
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__PV_SCALE_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Analog Input 2 repeats the Analog Input 1 sequence with the AI2 prefix. Its
                    // entries continue from the current count, so an AI2 mismatch can sit in slot
                    // 0 if nothing earlier differed.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_0", true), objCurrentCulture.NumberFormat);
                    // Any AI2 check that differs also clears the same shared TestStatus. There is
                    // no separate verdict per analog input.
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for In Scale in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__PV_SCALE_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__PV_SCALE_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__PV_SCALE_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__PV_SCALE_1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The second input scale point for AI2. A value of 100 on one side and 100.0
                    // on the other is equal once converted to double.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for In Scale(TO) in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__PV_SCALE_1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__PV_SCALE_1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__PV_SCALE_1");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__OUT_SCALE__EU_at_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Same numeric path as AI1. When the item does not register on this device,
                    // the block runs neither the conversion nor the UnRegister.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__OUT_SCALE__EU_at_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_SCALE__EU_at_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__OUT_SCALE__EU_at_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__OUT_SCALE__EU_at_100", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale(TO) in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__OUT_SCALE__EU_at_100";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_SCALE__EU_at_100"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__OUT_SCALE__EU_at_100");

                // Registered as Double for the unit index, as in AI1. The choice of type passed to
                // Register must match what the item provides, or Register may return null and the
                // block is skipped.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI2__OUT_SCALE__Units_Index", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__OUT_SCALE__Units_Index";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_SCALE__Units_Index"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__OUT_SCALE__Units_Index");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI2__FSAFE_TYPE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__FSAFE_TYPE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Mode in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__FSAFE_TYPE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__FSAFE_TYPE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__FSAFE_TYPE");

                // The AI2 unit text goes through the same decode and cut. The shared tempoctetA
                // and tempstrA still hold the AI1 values until the cast and decode here replace
                // them.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "AI2__OUT_UNIT_TEXT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI2__OUT_UNIT_TEXT");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI2__OUT_UNIT_TEXT", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit Special in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__OUT_UNIT_TEXT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_UNIT_TEXT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__OUT_UNIT_TEXT");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__FSAFE_VALUE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI2 failsafe value, read with the single-argument call and then the overload
                    // with true, and compared exactly.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__FSAFE_VALUE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Value in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__FSAFE_VALUE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__FSAFE_VALUE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__FSAFE_VALUE");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__PV_FTIME", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_FTIME"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__PV_FTIME", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Filter in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__PV_FTIME";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__PV_FTIME"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__PV_FTIME");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__LO_LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI2 limits are compared one by one. For example, LO_LO at -20 on both sides
                    // records nothing, and -20 against -25 records one entry.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__LO_LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO LO Limit in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__LO_LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__LO_LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__LO_LO_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO Limit in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__LO_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Limit in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__HI_LIM");

                // The highest AI2 alarm limit. The description again names the page so the caller
                // can tell it apart from the AI1 entry with the same field label.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__HI_HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__HI_HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Hi Limit in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__HI_HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__HI_HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__HI_HI_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI2__ALARM_HYS", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The last AI2 check. Entries from AI1 and AI2 can interleave only in code
                    // order, never by value.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__ALARM_HYS"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI2__ALARM_HYS", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Alarm Hysteresis in 'Parameterize-> Analog Input 2'";
                        StatusInfo[count].name = "AI2__ALARM_HYS";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__ALARM_HYS"));
                }
                // By now count is at most 42: 14 identification entries plus 14 each for the first
                // two analog inputs.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI2__ALARM_HYS");
            #endregion
                //Analog Input 3
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__PV_SCALE_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Analog Input 3 repeats the same 14 checks with the AI3 prefix and the Analog
                    // Input 3 page name in each description.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_0", true), objCurrentCulture.NumberFormat);
                    // A single NaN on either side skips the entry here too, so an input whose
                    // scale cannot be read never counts against the dataset.
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for In Scale in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__PV_SCALE_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__PV_SCALE_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__PV_SCALE_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__PV_SCALE_1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for In Scale(TO) in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__PV_SCALE_1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__PV_SCALE_1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__PV_SCALE_1");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__OUT_SCALE__EU_at_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Lower output scale for AI3, compared exactly as a double after conversion
                    // from the Float item.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__OUT_SCALE__EU_at_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_SCALE__EU_at_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__OUT_SCALE__EU_at_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__OUT_SCALE__EU_at_100", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale(TO) in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__OUT_SCALE__EU_at_100";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_SCALE__EU_at_100"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__OUT_SCALE__EU_at_100");

                // Unit index for AI3, registered as Double. An index of 1001 against 1002 records
                // one entry.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI3__OUT_SCALE__Units_Index", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__OUT_SCALE__Units_Index";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_SCALE__Units_Index"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__OUT_SCALE__Units_Index");

                // The AI3 failsafe type is compared numerically. The DataTypeId passed here has to
                // stay in step with the AI1, AI2 and AI4 blocks, or the registered types will
                // differ across the four inputs.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI3__FSAFE_TYPE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__FSAFE_TYPE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Mode in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__FSAFE_TYPE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__FSAFE_TYPE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__FSAFE_TYPE");

                // AI3 unit text uses the octet path. A null value cast to int[] gives a null
                // array, and what fncOctets2Ascii does with that decides what is compared.
                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "AI3__OUT_UNIT_TEXT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI3__OUT_UNIT_TEXT");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI3__OUT_UNIT_TEXT", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit Special in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__OUT_UNIT_TEXT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_UNIT_TEXT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__OUT_UNIT_TEXT");

                // AI3 failsafe value with the same exact numeric test as the other inputs.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__FSAFE_VALUE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__FSAFE_VALUE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Value in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__FSAFE_VALUE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__FSAFE_VALUE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__FSAFE_VALUE");

                // AI3 filter time. Equality is exact, so any difference in the value is reported.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__PV_FTIME", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_FTIME"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__PV_FTIME", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Filter in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__PV_FTIME";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__PV_FTIME"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__PV_FTIME");

                // The four AI3 alarm limits start here and follow the same order as for AI1 and
                // AI2. Entries are appended in this order when they differ.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__LO_LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__LO_LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO LO Limit in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__LO_LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__LO_LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__LO_LO_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO Limit in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__LO_LIM");

                // The AI3 high limit is compared independently of HI_HI_LIM, so a swapped pair of
                // limits yields two entries.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Limit in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__HI_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__HI_HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__HI_HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Hi Limit in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__HI_HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__HI_HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__HI_HI_LIM");

                // The last AI3 check. After it, at most 56 slots can be in use.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI3__ALARM_HYS", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__ALARM_HYS"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI3__ALARM_HYS", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Alarm Hysteresis in 'Parameterize-> Analog Input 3'";
                        StatusInfo[count].name = "AI3__ALARM_HYS";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__ALARM_HYS"));
                }
                // By now count is at most 56: 14 identification entries plus 14 each for three
                // analog inputs.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI3__ALARM_HYS");
            #endregion
                //Analog Input 4
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__PV_SCALE_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The first AI4 value, read from the one-argument call, becomes tempA. The
                    // overload with true gives tempB.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__PV_SCALE_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__PV_SCALE_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for In Scale in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__PV_SCALE_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__PV_SCALE_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__PV_SCALE_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__PV_SCALE_1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 second input scale point. Both sides convert through the same
                    // NumberFormat, so culture affects only values supplied as text.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__PV_SCALE_1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__PV_SCALE_1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for In Scale(TO) in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__PV_SCALE_1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__PV_SCALE_1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__PV_SCALE_1");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__OUT_SCALE__EU_at_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 lower output scale, compared with exact equality.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__OUT_SCALE__EU_at_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_SCALE__EU_at_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__OUT_SCALE__EU_at_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__OUT_SCALE__EU_at_100", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 upper output scale. For example, 100 against 120 records an entry with
                    // the 'Out Scale(TO)' description for Analog Input 4.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_100", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Scale(TO) in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__OUT_SCALE__EU_at_100";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_SCALE__EU_at_100"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__OUT_SCALE__EU_at_100");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI4__OUT_SCALE__Units_Index", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The AI4 unit index is registered as Double. Register returning null skips it
                    // without an entry.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__Units_Index", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__OUT_SCALE__Units_Index";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_SCALE__Units_Index"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__OUT_SCALE__Units_Index");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "AI4__FSAFE_TYPE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 failsafe type, compared numerically like the other three inputs.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__FSAFE_TYPE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Mode in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__FSAFE_TYPE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__FSAFE_TYPE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__FSAFE_TYPE");

                if (objDtgItems.Register(DataTypeId.DataType_OctetString, "AI4__OUT_UNIT_TEXT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 unit text. The decode and backslash cut work as in the earlier inputs,
                    // so only text before the first backslash is compared.
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI4__OUT_UNIT_TEXT");
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrA);
                    tempstrA = tempstrA.Split('\\')[0];
                    tempoctetA = (int[])objDtgItems.GetItemCurrentValue("AI4__OUT_UNIT_TEXT", true);
                    objAppletItemManager.fncOctets2Ascii(ref tempoctetA, ref tempstrB);
                    tempstrB = tempstrB.Split('\\')[0];
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Out Unit Special in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__OUT_UNIT_TEXT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_UNIT_TEXT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__OUT_UNIT_TEXT");


                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__FSAFE_VALUE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 failsafe value. NaN on either side suppresses the entry.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__FSAFE_VALUE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Failsafe Value in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__FSAFE_VALUE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__FSAFE_VALUE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__FSAFE_VALUE");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__PV_FTIME", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 filter time with exact double equality.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__PV_FTIME"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__PV_FTIME", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Filter in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__PV_FTIME";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__PV_FTIME"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__PV_FTIME");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__LO_LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 alarm limits begin here in the same LO_LO, LO, HI, HI_HI order as the
                    // other inputs.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__LO_LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__LO_LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO LO Limit in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__LO_LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__LO_LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__LO_LO_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__LO_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__LO_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__LO_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for LO Limit in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__LO_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__LO_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__LO_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // AI4 high limit, compared independently of the other limits.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Limit in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__HI_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__HI_HI_LIM", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__HI_HI_LIM"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__HI_HI_LIM", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for HI Hi Limit in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__HI_HI_LIM";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__HI_HI_LIM"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__HI_HI_LIM");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "AI4__ALARM_HYS", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The last AI4 check and the end of the analog input groups.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__ALARM_HYS"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AI4__ALARM_HYS", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Alarm Hysteresis in 'Parameterize-> Analog Input 4'";
                        StatusInfo[count].name = "AI4__ALARM_HYS";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__ALARM_HYS"));
                }
                // By now count is at most 70: 14 identification entries plus 14 for each of four
                // analog inputs.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AI4__ALARM_HYS");
                #endregion

                //Transture Temperature/ Transture 1
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__UPPER_SENSOR_LIMIT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Temperature transducer parameters, made up of Float limits and values and
                    // Double selections, all on the numeric path. Names with a 2 suffix are
                    // separate items, compared independently of their unsuffixed partners.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT", true), objCurrentCulture.NumberFormat);
                    // For example, an upper sensor limit of 850 on both sides records nothing, and
                    // 850 against 600 records one entry.
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 1 Range upper limit in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__UPPER_SENSOR_LIMIT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__UPPER_SENSOR_LIMIT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__UPPER_SENSOR_LIMIT");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__LOWER_SENSOR_LIMIT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The lower sensor limit for the first sensor is compared on its own. Changing
                    // both limits adds two entries.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 1 range lower limit in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__LOWER_SENSOR_LIMIT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LOWER_SENSOR_LIMIT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__LOWER_SENSOR_LIMIT");


                // The junction selection is registered as Double and compared numerically, so its
                // values must match exactly.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__RJ_TYPE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 1 Cold Junction Compensation in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__RJ_TYPE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__RJ_TYPE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__RJ_TYPE");

                // The second junction selection, a separate item with its own entry. Its
                // description refers to Sensor 2.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__RJ_TYPE2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 2 Cold Junction Compensation in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__RJ_TYPE2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__RJ_TYPE2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__RJ_TYPE2");

                // Sensor connection selections are compared as doubles. 2 against 3 records one
                // entry.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__SENSOR_CONNECTION", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 1 connection in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__SENSOR_CONNECTION";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__SENSOR_CONNECTION"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__SENSOR_CONNECTION");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__SENSOR_CONNECTION2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 2 connection in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__SENSOR_CONNECTION2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__SENSOR_CONNECTION2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__SENSOR_CONNECTION2");

                // The drift time is registered as Double, while the drift limit further down
                // (TB1__MAX_DRIFT) is registered as Float. Both use the same comparison, but each
                // needs its own DataTypeId for Register.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__MAX_DRIFT_TIME", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__MAX_DRIFT_TIME"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__MAX_DRIFT_TIME", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Drift Time in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__MAX_DRIFT_TIME";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__MAX_DRIFT_TIME"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__MAX_DRIFT_TIME");

                // The noise filter selection is compared numerically. An item that does not
                // register is skipped without a trace of difference.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__NOISE_FILTER_SELECTION", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__NOISE_FILTER_SELECTION"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__NOISE_FILTER_SELECTION", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Noise Filter in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__NOISE_FILTER_SELECTION";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__NOISE_FILTER_SELECTION"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__NOISE_FILTER_SELECTION");

                // The measurement type selection. Its description labels the field PV on the
                // Transducer Temperature page.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__SENSOR_MEAS_TYPE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for PV in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__SENSOR_MEAS_TYPE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__SENSOR_MEAS_TYPE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__SENSOR_MEAS_TYPE");

                // The unit selection for the primary value. A unit difference alone is enough to
                // make the dataset incompatible.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__PRIMARY_VALUE_UNIT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for PV Unit in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__PRIMARY_VALUE_UNIT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__PRIMARY_VALUE_UNIT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__PRIMARY_VALUE_UNIT");

                // The first sensor type selection, compared as a double.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__LIN_TYPE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 1 Type in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__LIN_TYPE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LIN_TYPE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__LIN_TYPE");

                // The second sensor type selection, a separate item with its own entry and a
                // Sensor 2 description.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB1__LIN_TYPE2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 2 Type in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__LIN_TYPE2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LIN_TYPE2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__LIN_TYPE2");

                // A Float value read and compared exactly. For example, 20.0 against 25.0 records
                // one entry.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__EXTERNAL_RJ_VALUE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 1 Temperature fixed CJ in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__EXTERNAL_RJ_VALUE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__EXTERNAL_RJ_VALUE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__EXTERNAL_RJ_VALUE");

                // The second fixed junction value, compared independently of the first.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__EXTERNAL_RJ_VALUE2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 2 Temperature fixed CJ in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__EXTERNAL_RJ_VALUE2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__EXTERNAL_RJ_VALUE2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__EXTERNAL_RJ_VALUE2");

                // The drift limit, registered as Float, unlike the Double drift time above.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__MAX_DRIFT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__MAX_DRIFT"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__MAX_DRIFT", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Drift Limit in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__MAX_DRIFT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__MAX_DRIFT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__MAX_DRIFT");

                // The first bias value. Any difference, however small, is reported because the
                // test has no tolerance.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__BIAS_1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Bias (Offset) 1 in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__BIAS_1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__BIAS_1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__BIAS_1");

                // The second bias value, a separate item compared on its own.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__BIAS_2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__BIAS_2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Bias (Offset) 2 in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__BIAS_2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__BIAS_2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__BIAS_2");

                // Lower range limit for the second sensor, registered as Float.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__LOWER_SENSOR_LIMIT_2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT_2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 2 lower range in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__LOWER_SENSOR_LIMIT_2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LOWER_SENSOR_LIMIT_2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__LOWER_SENSOR_LIMIT_2");

                // The upper limit with the _2 suffix. The name field carries
                // TB1__UPPER_SENSOR_LIMIT_2, which is what identifies the item in the entry.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__UPPER_SENSOR_LIMIT_2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT_2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Sensor 1 higher range in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__UPPER_SENSOR_LIMIT_2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__UPPER_SENSOR_LIMIT_2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__UPPER_SENSOR_LIMIT_2");

                // Line resistance values are compared exactly as doubles. 0 against 0.1 records
                // one entry.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__COMP_WIRE1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Line Resistance 1 in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__COMP_WIRE1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__COMP_WIRE1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__COMP_WIRE1");

                // The second line resistance, the last temperature transducer check.
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__COMP_WIRE2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Line Resistance 2 in 'Parameterize-> Transducer Temperature'";
                        StatusInfo[count].name = "TB1__COMP_WIRE2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__COMP_WIRE2"));
                }
                // By now count is at most 91: 70 from earlier regions plus 21 temperature
                // transducer entries.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__COMP_WIRE2");
            #endregion
                //TransTemp2
            #region
                if (objDtgItems.Register(DataTypeId.DataType_UnideviatedPTR, "TB2__DISPLAY_MODE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__DISPLAY_MODE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__DISPLAY_MODE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Mode in 'Parameterize-> Transducer HMI'";
                        StatusInfo[count].name = "TB2__DISPLAY_MODE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__DISPLAY_MODE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB2__DISPLAY_MODE");

                // Registered with the same type as the display mode and converted to double in the
                // same way, so the same conversion requirement applies.
                if (objDtgItems.Register(DataTypeId.DataType_UnideviatedPTR, "TB2__AUTOSCROLL", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__AUTOSCROLL"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__AUTOSCROLL", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Autoscroll in 'Parameterize-> Transducer HMI'";
                        StatusInfo[count].name = "TB2__AUTOSCROLL";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__AUTOSCROLL"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB2__AUTOSCROLL");

                // The contrast setting is registered as Double and compared exactly. 50 against 60
                // records one entry.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB2__CONTRAST", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__CONTRAST"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__CONTRAST", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Contrast in 'Parameterize-> Transducer HMI'";
                        StatusInfo[count].name = "TB2__CONTRAST";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__CONTRAST"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB2__CONTRAST");

                // The language selection is compared as a number, so two values that would display
                // the same but hold different numbers are reported as different.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB2__LANGUAGE", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__LANGUAGE"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__LANGUAGE", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Language in 'Parameterize-> Transducer HMI'";
                        StatusInfo[count].name = "TB2__LANGUAGE";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__LANGUAGE"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB2__LANGUAGE");

                // View selections are separate items. Each differing view line adds its own entry.
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB2__SELECT_VIEW1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for View1 in 'Parameterize-> Transducer HMI'";
                        StatusInfo[count].name = "TB2__SELECT_VIEW1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__SELECT_VIEW1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB2__SELECT_VIEW1");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB2__SELECT_VIEW2_LINE1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW2_LINE1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW2_LINE1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for View 2 Line 1 in 'Parameterize-> Transducer HMI'";
                        StatusInfo[count].name = "TB2__SELECT_VIEW2_LINE1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__SELECT_VIEW2_LINE1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB2__SELECT_VIEW2_LINE1");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB2__SELECT_VIEW2_LINE2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW2_LINE2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW2_LINE2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for View 2 Line 2 in 'Parameterize-> Transducer HMI'";
                        StatusInfo[count].name = "TB2__SELECT_VIEW2_LINE2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__SELECT_VIEW2_LINE2"));
                }
                // By now count is at most 98: 91 from earlier regions plus 7 display entries.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB2__SELECT_VIEW2_LINE2");
            #endregion
                //User Define Curves
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_1_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The curve coefficients are checked in the order 1_0, 1_1, 1_2, 2_0, 2_1,
                    // 2_2, then 1_3 and 2_3. Slots are filled in that order, so a mismatch in
                    // TB1__CVD_1_3 is listed after any in the second set.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD A in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_1_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_1_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_1_1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The second coefficient of the first set, compared exactly as a double.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD B in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_1_1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_1_1");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_1_2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The third coefficient of the first set. Its description carries the letter
                    // C.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD C in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_1_2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_1_2");


                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_2_0", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The description text for this item is identical to the one used for
                    // TB1__CVD_1_0. Only the name field tells the two entries apart.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_0"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_0", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD A in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_2_0";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_0"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_2_0");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_2_1", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Same description as TB1__CVD_1_1, so the name field is what separates the
                    // two in the results.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_1"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_1", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD B in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_2_1";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_1"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_2_1");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_2_2", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Same description as TB1__CVD_1_2. Use the name field to tell which set
                    // differed.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_2"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_2", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD C in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_2_2";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_2"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_2_2");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_1_3", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The fourth value of the first set, checked after the whole second set.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_3"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_1_3", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD R0 1 in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_1_3";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_3"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_1_3");

                if (objDtgItems.Register(DataTypeId.DataType_Float, "TB1__CVD_2_3", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The fourth value of the second set, the last curve check.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_3"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB1__CVD_2_3", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for CvD R0 2 in 'Parameterize-> User Defined Curves'";
                        StatusInfo[count].name = "TB1__CVD_2_3";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_3"));
                }
                // By now count is at most 106: 98 from earlier regions plus 8 curve entries.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB1__CVD_2_3");
            #endregion
                //Advance Setting
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Float, "DP_ENABLED_FEATURES_PROT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // This item is registered as Float and compared with the numeric path. For
                    // example, 3 against 1 records one entry.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DP_ENABLED_FEATURES_PROT"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DP_ENABLED_FEATURES_PROT", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for DP Enabled Features 2 in 'Parameterize-> Windows Advance Settings'";
                        StatusInfo[count].name = "DP_ENABLED_FEATURES_PROT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("DP_ENABLED_FEATURES_PROT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for DP_ENABLED_FEATURES_PROT");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "PB__ID_PROFILE_SELECT", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The profile selector is registered as Double, so stored values must be
                    // numerically identical to pass.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__ID_PROFILE_SELECT"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PB__ID_PROFILE_SELECT", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Profile ID Selector in 'Parameterize-> Windows Advance Settings'";
                        StatusInfo[count].name = "PB__ID_PROFILE_SELECT";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__ID_PROFILE_SELECT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__ID_PROFILE_SELECT");

                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__FEATURE__Supported", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Registered as Ascii and compared as text after Convert.ToString with the
                    // culture's NumberFormat. A difference only in letter case still counts as a
                    // mismatch.
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__FEATURE__Supported"), objCurrentCulture.NumberFormat);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__FEATURE__Supported", true), objCurrentCulture.NumberFormat);
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Features Supported in 'Parameterize-> Windows Advance Settings'";
                        StatusInfo[count].name = "PB__FEATURE__Supported";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__FEATURE__Supported"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__FEATURE__Supported");

                if (objDtgItems.Register(DataTypeId.DataType_Ascii, "PB__FEATURE__Enabled", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Compared like the supported features item: an exact, case-sensitive string
                    // test.
                    tempstrA = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__FEATURE__Enabled"), objCurrentCulture.NumberFormat);
                    tempstrB = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__FEATURE__Enabled", true), objCurrentCulture.NumberFormat);
                    if (tempstrB != tempstrA)
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for Features Enabled in 'Parameterize-> Windows Advance Settings'";
                        StatusInfo[count].name = "PB__FEATURE__Enabled";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__FEATURE__Enabled"));
                }
                // By now count is at most 110: 106 from earlier regions plus 4 advanced setting
                // entries.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PB__FEATURE__Enabled");
            #endregion

                //Extended Diagnostics
            #region
                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB3__SV_D__Value", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // Extended diagnosis items are registered as Double and compared numerically.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB3__SV_D__Value"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB3__SV_D__Value", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        // The description uses the raw item name instead of a field label, so this
                        // entry reads the same in both the description and name fields.
                        StatusInfo[count].description = "values mismatch for TB3__SV_D__Value in 'Parameterize-> Extended Diagnosis'";
                        StatusInfo[count].name = "TB3__SV_D__Value";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB3__SV_D__Value"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB3__SV_D__Value");

                if (objDtgItems.Register(DataTypeId.DataType_Double, "TB3__PV_D__Value", false, DTGSVItemType.ItemType_Monitor) != null)
                {
                    // The second extended diagnosis item and the last comparison of the run.
                    tempA = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB3__PV_D__Value"), objCurrentCulture.NumberFormat);
                    tempB = Convert.ToDouble(objDtgItems.GetItemCurrentValue("TB3__PV_D__Value", true), objCurrentCulture.NumberFormat);
                    if (tempB != tempA && !double.IsNaN(tempB) && !double.IsNaN(tempA))
                    {// only two case is possible. or may be identifier is diffrent, corrupted or may not present
                        TestStatus = false;
                        StatusInfo[count].description = "values mismatch for TB3__PV_D__Value in 'Parameterize-> Extended Diagnosis'";
                        StatusInfo[count].name = "TB3__PV_D__Value";
                        StatusInfo[count].index = count;
                        DebugTrace.LogError(COMPONENT_NAME, "Comparision failed for-- " + StatusInfo[count].name);
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("TB3__PV_D__Value"));
                }
                // Every check has now run. count is at most 112 and the slots from count upward
                // are untouched.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for TB3__PV_D__Value");
            #endregion
                // On the normal path Status is assigned only here, after every check has run. The
                // return value below stays true whatever the verdict.
                if (TestStatus)
                    Status = DatasetComparisonStatusFlag.DatasetStatus_Compatible;
                else
                    Status = DatasetComparisonStatusFlag.DatasetStatus_Incompatible;
                // count now points one past the last recorded mismatch, so this line logs the name
                // field of the first slot no mismatch has written. With 112 checks in all, that
                // slot always lies inside the 122-element array.
                DebugTrace.LogError(COMPONENT_NAME, "Finished CompareOnlineDiagnosisDatasetStatusInfo" + StatusInfo[count].name);
                // Logs the overall verdict as True or False next to the slot name logged above.
                DebugTrace.LogError(COMPONENT_NAME, "Finished CompareOnlineDiagnosisDatasetResult" + TestStatus);
                // True reports that the comparison finished. The caller reads Status for the
                // verdict and the first count entries of StatusInfo for the details.
                return true;
            }
            catch (IndexOutOfRangeException e)
            {
                // This path returns false without assigning Status, so the caller keeps whatever
                // value it passed in by ref. StatusInfo still holds the new array with any entries
                // recorded before the exception.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset :" + e.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + e.StackTrace);
                return false;
            }
            catch (NullReferenceException e)
            {
                // Unlike the handler above, this one still derives Status from TestStatus as it
                // stood when the exception occurred. Mismatches found before the failure are
                // reported as incompatible, while parameters after it were never checked.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in CompareOnlineDiagnosisDataset" + e.Message + e.StackTrace);
                if (TestStatus)
                    Status = DatasetComparisonStatusFlag.DatasetStatus_Compatible;
                else
                    Status = DatasetComparisonStatusFlag.DatasetStatus_Incompatible;
                // The return value depends on objDtgItems at this moment: true only when it is
                // null, false otherwise. A failure with the item manager present is therefore
                // reported as a failed comparison even though Status was set just above.
                if (objDtgItems == null)
                    return true;
                else
                    return false;
            }
        }
        #endregion
    }
    #endregion
}
