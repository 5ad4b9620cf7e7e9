/*
 * Checks each parameter name in a single-data-access dataset against a fixed table of known names,
 * each with its own data type id, and reports through its bool result whether every recognised
 * name passed. A new 305-slot StatusInformation array replaces the caller's array through the ref
 * parameter. The s_StatusInfo field also points to that array while the items are checked, and it
 * is cleared before returning. Each recognised name goes to SingleDataAccessCheckValidity together
 * with a running index that moves only when a check fails. Unrecognised names are skipped, except
 * TB1__FIXPOINT X and Y table entries, which are matched by building candidate names in nested
 * loops. After the loop, the access type decides whether the enumType field becomes read-only or
 * read-write.
 */
using System;
using DRAVEVIO.DTM500.Library;


namespace BRALAVIK
{
    #region Interface AlwaysView
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        /// <summary>
        /// Returns true when objDtgItems is null or when no recognised item failed its check.
        /// Returns false once any recognised item's check has failed, although the loop still
        /// visits every remaining item. Dataset is only read here. StatusInfo is overwritten with a
        /// new array on every path except the early null return, where the caller's array is left
        /// as it was. Because this is an explicit interface implementation, it can only be called
        /// through an IDTMStartAlwaysCallback reference.
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type)
        {
            // This guard runs before any state is touched. On this path StatusInfo, s_StatusInfo
            // and enumType keep whatever they held, and no item in Dataset is examined.
            if (objDtgItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                // This true is the same value a fully passing dataset returns, so the caller
                // cannot tell from the return alone that nothing was checked.
                return true;
            }

            // Entry marker logged at error level. Together with the closing log line, it brackets
            // each call that gets past the null guard.
            DebugTrace.LogError(COMPONENT_NAME, "Inside VerifyDatasetandUpdateforSingleDataAccess");
            // Starts true and can only move to false. Every later update combines it with a value
            // that is false on the paths that reach it, so one failing item fixes the result for
            // the whole call. An empty Dataset leaves it true.
            bool SingleDataAccessResult = true;
            // Holds only the latest check. Every case and the fixpoint search assign it before
            // reading it, so no value carries over from one item to the next.
            bool isResultValid;
            // Counts the items that have failed so far and is passed as the index argument to each
            // check. Example: items A (passes), B (fails), C (fails), D (passes) are checked with
            // indices 0, 0, 1 and 2, and the loop ends with datasetIndex at 2. Passing items never
            // move it, so the index given to a check is not the item's position in Dataset.
            int datasetIndex = 0;

            // Replaces the caller's array through the ref parameter. Whatever the caller passed in
            // is dropped, and it gets this new array of 305 default elements, indices 0 to 304.
            // The size is fixed and does not depend on Dataset's length. datasetIndex, the only
            // index this method hands out, reaches at most the number of failed items.
            StatusInfo = new StatusInformation[305];
            // The field gets the same array reference, not a copy, so anything written through
            // s_StatusInfo during the loop shows up in the caller's StatusInfo. It must be set
            // before the loop because the checks run inside it. It is cleared again once the loop
            // and the enumType update are done.
            s_StatusInfo = StatusInfo;

            // Visits every item in order. A foreach over a null Dataset throws
            // NullReferenceException before any check runs. No item ends the loop early: the
            // continue on a pass and the break on a failure both lead straight to the next item,
            // because the switch is the last statement in the body.
            foreach (DatasetItem ds in Dataset)
            {
                // A string switch is exact and case-sensitive, so a name must match a label
                // character for character, and any differently cased or padded name falls to
                // default. A null Parameter also lands in default, where calling Contains on it
                // throws NullReferenceException.
                switch (ds.Parameter)
                {
                    // The AI1 group has 13 labels. Eleven are checked as VarFloat, Units_Index as
                    // VarUnsigned32 and OUT_UNIT_TEXT as VarString. The AI2, AI3 and AI4 groups
                    // repeat the same 13 suffixes with the same type ids, so a new suffix added to
                    // one group needs matching cases in the other three to be handled the same
                    // way.
                    case "AI1__PV_SCALE_0":
                        // Passes the name from the dataset item, which equals the label here, plus
                        // the current failure count as the index. Only this label chooses the type
                        // id; nothing in the item itself selects it.
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        // A passing item takes continue, which skips both the result update and
                        // the index step below. A pass therefore leaves SingleDataAccessResult and
                        // datasetIndex exactly as they were.
                        if (isResultValid)
                            continue;

                        // Reached only when the check failed, so this sets the result to false.
                        // The AND form keeps the move from true to false one-way, even if later
                        // items pass.
                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        // After a failure, the next failing item gets the next index. The first
                        // failure in a call uses 0, the second uses 1, and so on, and passing
                        // items in between do not use up a number.
                        datasetIndex++;
                        // Leaves the switch. Nothing follows it in the loop body, so control
                        // returns to foreach for the next item, just as with continue.
                        break;
                    // Every case body repeats the same five steps and only the label and type id
                    // change. Changing how a pass or failure is handled therefore means editing
                    // every case and also both fixpoint branches in default.
                    case "AI1__PV_SCALE_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Underscores and letter case in labels are literal. OUT_SCALE__EU_at_0 has a
                    // double underscore before EU and a lower-case "at", and only that exact
                    // spelling reaches this case. Any variant falls to default and is skipped
                    // without a check.
                    case "AI1__OUT_SCALE__EU_at_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI1__OUT_SCALE__EU_at_100":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // The only integer label in the AI1 group, checked as VarUnsigned32. The
                    // Units_Index labels of AI2, AI3 and AI4 use the same type id.
                    case "AI1__OUT_SCALE__Units_Index":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI1__FSAFE_TYPE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // The only VarString label in each AI group, so the check for this item
                    // receives a different type id from its float neighbours.
                    case "AI1__OUT_UNIT_TEXT":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI1__FSAFE_VALUE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Example: Dataset {AI1__PV_FTIME passes, AI1__LO_LIM fails, AI1__HI_LIM
                    // passes}. PV_FTIME is checked with index 0 and changes nothing. LO_LIM is
                    // checked with 0, which turns the result false and sets datasetIndex to 1.
                    // HI_LIM is checked with 1, and the call returns false.
                    case "AI1__PV_FTIME":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI1__LO_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI1__HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // HI_HI_LIM and HI_LIM are separate labels. As whole-string matches they never
                    // catch each other, unlike the substring test used in default.
                    case "AI1__HI_HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // ALARM_HYS closes the AI1 group. The groups that follow share the same
                    // failure counter, so there is no index range per group, and a failure in AI1
                    // shifts the index given to later AI2 items.
                    case "AI1__ALARM_HYS":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;

                    // Same shape as AI1, differing only in the prefix, and each label maps to the
                    // same type id as its AI1 counterpart. A dataset holding both AI1__PV_SCALE_0
                    // and AI2__PV_SCALE_0 gets two separate checks.
                    case "AI2__PV_SCALE_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__PV_SCALE_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__OUT_SCALE__EU_at_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__OUT_SCALE__EU_at_100":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Integer label of the AI2 group, checked as VarUnsigned32 like the
                    // Units_Index labels of the other AI groups.
                    case "AI2__OUT_SCALE__Units_Index":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__FSAFE_TYPE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Text label of the AI2 group, checked as VarString. It is the only non-float,
                    // non-integer suffix among the AI groups.
                    case "AI2__OUT_UNIT_TEXT":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__FSAFE_VALUE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Example: Dataset {AI1__LO_LIM fails, AI2__PV_FTIME fails}. LO_LIM is checked
                    // with index 0 and moves the count to 1, so AI2__PV_FTIME is checked with
                    // index 1 and leaves datasetIndex at 2.
                    case "AI2__PV_FTIME":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__LO_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__HI_HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__ALARM_HYS":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;

                    // The AI3 group repeats the AI1 table. A name that appears twice in Dataset is
                    // checked once for each occurrence, and if both fail, datasetIndex moves
                    // twice.
                    case "AI3__PV_SCALE_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__PV_SCALE_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__OUT_SCALE__EU_at_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__OUT_SCALE__EU_at_100":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Integer label of the AI3 group, VarUnsigned32, matching the other AI groups.
                    case "AI3__OUT_SCALE__Units_Index":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__FSAFE_TYPE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Text label of the AI3 group, VarString, matching the other AI groups.
                    case "AI3__OUT_UNIT_TEXT":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__FSAFE_VALUE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__PV_FTIME":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__LO_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__HI_HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__ALARM_HYS":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;

                    // The AI4 group, the last of the four analog-input groups, uses the same 13
                    // suffixes and type ids as AI1.
                    case "AI4__PV_SCALE_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__PV_SCALE_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__OUT_SCALE__EU_at_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__OUT_SCALE__EU_at_100":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Integer label of the AI4 group, VarUnsigned32.
                    case "AI4__OUT_SCALE__Units_Index":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__FSAFE_TYPE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Text label of the AI4 group, VarString.
                    case "AI4__OUT_UNIT_TEXT":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__FSAFE_VALUE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__PV_FTIME":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__LO_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__HI_HI_LIM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__ALARM_HYS":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // The TB1 labels from here to MAX_DRIFT number 22. Fifteen are checked as
                    // VarUnsigned32. Seven are checked as VarFloat: COMP_WIRE1, COMP_WIRE2,
                    // BIAS_1, BIAS_2, EXTERNAL_RJ_VALUE, EXTERNAL_RJ_VALUE2 and MAX_DRIFT.
                    case "TB1__LIN_TYPE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__DRIFT_DETECTION_ENABLE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__SENSOR_CONNECTION":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__COMP_WIRE1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // This name contains TB1__FIXPOINT, but the exact case matches first. It is
                    // checked as VarUnsigned32 and never reaches the fixpoint search in default.
                    // The same holds for FIXPOINT_OUT_UNIT_2 and both FIXPOINT_IN_UNIT labels.
                    case "TB1__FIXPOINT_OUT_UNIT_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__FIXPOINT_OUT_UNIT_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Labels ending in 2 are separate cases with the same type id as their
                    // counterparts without the suffix: LIN_TYPE2 and LIN_TYPE are both
                    // VarUnsigned32, and COMP_WIRE2 matches COMP_WIRE1 as VarFloat.
                    case "TB1__LIN_TYPE2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__SENSOR_CONNECTION2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__COMP_WIRE2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__FIXPOINT_IN_UNIT_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__FIXPOINT_IN_UNIT_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Integer label, VarUnsigned32. A name that differs only in case from it is
                    // skipped, not checked.
                    case "TB1__NOISE_FILTER_SELECTION":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__BIAS_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__RJ_TYPE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__RJ_TYPE2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__EXTERNAL_RJ_VALUE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__EXTERNAL_RJ_VALUE2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__SENSOR_MEAS_TYPE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__PRIMARY_VALUE_UNIT":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // MAX_DRIFT_TIME and MAX_DRIFT are distinct labels with different type ids:
                    // VarUnsigned32 here and VarFloat for MAX_DRIFT. Each reaches only its own
                    // case.
                    case "TB1__MAX_DRIFT_TIME":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__BIAS_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__MAX_DRIFT":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // TB2 and TB3 labels are mixed rather than grouped by prefix. Order among case
                    // labels does not affect matching, because each label is distinct and a string
                    // switch picks the one equal label. The TB3 MASK labels are checked as
                    // VarString.
                    case "TB3__MASK1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Checked as VarUnsigned8. The only other labels using the 8-bit type id are
                    // the seven SIMULATE Simulate_Enabled labels further down.
                    case "TB2__DISPLAY_MODE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "SVD_TB3__ST_REV":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // CONTRAST, LANGUAGE and the three SELECT_VIEW labels are all checked as
                    // VarUnsigned32.
                    case "TB2__CONTRAST":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB2__LANGUAGE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB2__SELECT_VIEW1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB2__SELECT_VIEW2_LINE1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB2__SELECT_VIEW2_LINE2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Second MASK label, VarString like TB3__MASK1. The two are matched
                    // separately.
                    case "TB3__MASK2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB2__ST_REV":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // VarString label. Together with the MASK labels, it makes up the text-typed
                    // entries among the TB2 and TB3 cases.
                    case "TB2__TAG_DESC":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB2__LOCAL_OPERATION_ENABLE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Text-typed PB label. PB__FEATURE__Enabled, further down, is a separate case
                    // with the same VarString type id.
                    case "PB__FEATURE__Supported":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Eight TB1__CVD labels, 1_0 to 1_3 and 2_0 to 2_3, all VarFloat. An index
                    // outside 0 to 3 or a set other than 1 or 2, such as TB1__CVD_1_4, falls to
                    // default. It lacks the TB1__FIXPOINT text, so it is skipped with no check and
                    // no change to the result.
                    case "TB1__CVD_1_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__CVD_1_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__CVD_1_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__CVD_1_3":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__CVD_2_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__CVD_2_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__CVD_2_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__CVD_2_3":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // PB labels use four type ids. VarUnsigned32 covers DEVICE_MAN_ID,
                    // RUNNING_HOURS, WRITE_LOCKING, ST_REV, IDENT_NUMBER_SELECTOR and
                    // ID_PROFILE_SELECT. VarString covers DEVICE_ID, DEVICE_SER_NUM, the revision
                    // labels and the FEATURE labels. VarBinary covers the date, descriptor,
                    // message and diagnosis labels. VarFloat covers SUPPLY_VOLTAGE and the
                    // MIN_MAX_DEVICE_TEMP pair.
                    case "PB__DEVICE_MAN_ID":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__DEVICE_ID":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__FEATURE__Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__DEVICE_SER_NUM":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // RUNNING_HOURS is distinct from the eight RUNNING_HOURS_TEMP labels below.
                    // All of them are VarUnsigned32, but each needs its own exact name.
                    case "PB__RUNNING_HOURS":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__HARDWARE_REVISION":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__SOFTWARE_REVISION":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarString, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__WRITE_LOCKING":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // First VarBinary label. TAG, PB__DESCRIPTOR, PB__DEVICE_MESSAGE,
                    // PB__DEVICE_ASSEMBLY_DATE, PB__DIAGNOSIS and PB__DIAGNOSIS_EXTENSION are the
                    // others, and these seven are the only labels in the switch that use that type
                    // id.
                    case "PB__DEVICE_INSTAL_DATE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarBinary, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // TAG is the one label without a block prefix. Only the exact upper-case word
                    // matches, so "Tag" or TAG with any suffix goes to default and is skipped.
                    case "TAG":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarBinary, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__DESCRIPTOR":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarBinary, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__ST_REV":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__DEVICE_MESSAGE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarBinary, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__IDENT_NUMBER_SELECTOR":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__DEVICE_ASSEMBLY_DATE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarBinary, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__DIAGNOSIS":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarBinary, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__DIAGNOSIS_EXTENSION":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarBinary, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // VarFloat label among mostly integer, text and binary PB entries.
                    case "PB__SUPPLY_VOLTAGE":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__MIN_MAX_DEVICE_TEMP_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB_MIN_MAX_DEVICE_TEMP_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // TB1 sensor extremes sit among the PB labels. Their place in the switch does
                    // not matter, and all four MAX and MIN labels are checked as VarFloat.
                    case "TB1__MAX_SENSOR_VALUE_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__MAX_SENSOR_VALUE_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__MIN_SENSOR_VALUE_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "TB1__MIN_SENSOR_VALUE_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // RUNNING_HOURS_TEMP_0 to _7 are eight VarUnsigned32 labels. A suffix of 8 or
                    // more matches nothing and is skipped in default.
                    case "PB__RUNNING_HOURS_TEMP_0":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__RUNNING_HOURS_TEMP_1":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__RUNNING_HOURS_TEMP_2":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__RUNNING_HOURS_TEMP_3":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__RUNNING_HOURS_TEMP_4":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__RUNNING_HOURS_TEMP_5":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__RUNNING_HOURS_TEMP_6":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "PB__RUNNING_HOURS_TEMP_7":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Each block output is split into a status label checked as VarUnsigned32 and
                    // a value label checked as VarFloat. The two are separate dataset items that
                    // pass or fail on their own, so a failing status with a passing value still
                    // makes the whole result false.
                    case "AI1__OUT__status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Value half of the AI1 output pair. A passing value does not undo a status
                    // failure recorded earlier in the same call.
                    case "AI1__OUT__value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__OUT__status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__OUT__value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // AI3 output pair, same type ids as the AI1 and AI2 pairs.
                    case "AI3__OUT__status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__OUT__value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__OUT__status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__OUT__value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // DI1 and DI2 outputs follow the same status/value split as the AI outputs:
                    // VarUnsigned32 for status, VarFloat for value.
                    case "DI1__OUT__status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI1__OUT__value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI2__OUT__status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI2__OUT__value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // The four Decimal_Point labels, one per AI group, are checked as
                    // VarUnsigned32. They are separate from the 13 per-group labels listed
                    // earlier.
                    case "AI1__OUT_SCALE__Decimal_Point":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__OUT_SCALE__Decimal_Point":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__OUT_SCALE__Decimal_Point":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__OUT_SCALE__Decimal_Point":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // The Simulate_Enabled labels for AI1 to AI4, DI1, DI2 and AO all use
                    // VarUnsigned8, the same 8-bit type id as TB2__DISPLAY_MODE.
                    case "AI1__SIMULATE__Simulate_Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__SIMULATE__Simulate_Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__SIMULATE__Simulate_Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__SIMULATE__Simulate_Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI1__SIMULATE__Simulate_Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI2__SIMULATE__Simulate_Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // AO appears only in the three SIMULATE labels. Any other AO name, such as
                    // AO__OUT__value, matches no label and is skipped in default.
                    case "AO__SIMULATE__Simulate_Enabled":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned8, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // The Simulate_Value labels for the same seven blocks are checked as VarFloat.
                    case "AI1__SIMULATE__Simulate_Value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__SIMULATE__Simulate_Value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__SIMULATE__Simulate_Value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__SIMULATE__Simulate_Value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AO__SIMULATE__Simulate_Value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI1__SIMULATE__Simulate_Value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI2__SIMULATE__Simulate_Value":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // The Simulate_Status labels for the same seven blocks are checked as
                    // VarUnsigned32, matching the OUT status labels.
                    case "AI1__SIMULATE__Simulate_Status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI2__SIMULATE__Simulate_Status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI3__SIMULATE__Simulate_Status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AI4__SIMULATE__Simulate_Status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "AO__SIMULATE__Simulate_Status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI1__SIMULATE__Simulate_Status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    case "DI2__SIMULATE__Simulate_Status":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Last exact label. Every name not matched above reaches default.
                    case "PB__ID_PROFILE_SELECT":
                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarUnsigned32, ds.Parameter, datasetIndex);
                        if (isResultValid)
                            continue;

                        SingleDataAccessResult = SingleDataAccessResult && isResultValid;
                        datasetIndex++;
                        break;
                    // Every name without an exact label ends up here. A name lacking the
                    // TB1__FIXPOINT text leaves through the continue below with no check, no log
                    // and no change to the result or index, so unknown parameters never make the
                    // call fail.
                    default:
                        // Contains is an ordinal, case-sensitive substring test, so a name only
                        // needs TB1__FIXPOINT somewhere inside it to enter the search. The exact
                        // comparisons below then decide whether it is accepted. A name such as
                        // XTB1__FIXPOINT_1_X[0] enters the search, matches nothing and is skipped.
                        if (ds.Parameter.Contains("TB1__FIXPOINT"))   // TB1
                        {
                            // Covers tables 1 and 2 with points 0 to 31, each with X and Y: 2 × 32
                            // × 2 = 128 accepted names, such as TB1__FIXPOINT_1_Y[5]. Point 32 or
                            // table 0 finds no match and is skipped.
                            for (int i = 1; i <= 2; i++)
                            {
                                // Both candidate names are built for each j before any comparison.
                                // Numbers are joined without padding, so TB1__FIXPOINT_2_Y[7]
                                // matches, but TB1__FIXPOINT_2_Y[07] or a space inside the
                                // brackets does not. A name with no match runs all 64 (i, j) pairs
                                // and builds 128 strings.
                                for (int j = 0; j <= 31; j++)
                                {
                                    string fixpointParamNameX = "TB1__FIXPOINT_" + i + "_X[" + j + "]";
                                    string fixpointParamNameY = "TB1__FIXPOINT_" + i + "_Y[" + j + "]";
                                    // The X and Y names differ, so at most one branch fires for a
                                    // given pair, and for a given name at most one (i, j) pair
                                    // matches.
                                    if (ds.Parameter == fixpointParamNameX)
                                    {
                                        // Passes the rebuilt name, which equals ds.Parameter at
                                        // this point, with VarFloat. The X and Y entries of both
                                        // tables share that type id.
                                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, fixpointParamNameX, datasetIndex);
                                        // This break leaves only the j loop. The i loop carries
                                        // on, and when the match was in table 1 it still builds
                                        // and compares all of table 2's names before the switch is
                                        // left. No second match can happen, because each name
                                        // belongs to one table only.
                                        if (isResultValid)
                                            break;

                                        // Same effect as the AND used in the named cases: reached
                                        // only on failure, it sets the result to false.
                                        SingleDataAccessResult = SingleDataAccessResult ? isResultValid : false;
                                        // A failed fixpoint entry is counted exactly like a failed
                                        // named item, so both kinds share one sequence of indices.
                                        // Example: a failing AI1__HI_LIM followed by a failing
                                        // TB1__FIXPOINT_1_X[3] are checked with indices 0 and 1,
                                        // leaving datasetIndex at 2.
                                        datasetIndex++;
                                        // Like the pass branch, this leaves only the inner loop.
                                        // The outer loop finishes its remaining tables without
                                        // another match.
                                        break;
                                    }
                                    else if (ds.Parameter == fixpointParamNameY)
                                    {
                                        // Mirrors the X branch with the Y name. For
                                        // TB1__FIXPOINT_1_Y[5], the match comes at i = 1, j = 5,
                                        // after the X comparison for that same pair has failed.
                                        isResultValid = SingleDataAccessCheckValidity(DataTypeId.VarFloat, fixpointParamNameY, datasetIndex);
                                        if (isResultValid)
                                            break;

                                        SingleDataAccessResult = SingleDataAccessResult ? isResultValid : false;
                                        datasetIndex++;
                                        break;
                                    }
                                }
                            }
                            // Ends the switch once both loops are done, whether or not a match was
                            // found. A name that entered the search and matched nothing leaves the
                            // result and index untouched.
                            break;
                        }
                        // This sits after the if block, so it runs only for names without
                        // TB1__FIXPOINT. C# does not let control fall out of a switch section, so
                        // the section must end in break or continue either way.
                        continue;       // Move to next iteration

                }
            }
            // enumType is set only after every item has been checked, so throughout the loop the
            // field still holds its value from the previous call. The layout and data variants of
            // a read both map to ReadOnly. Any other SingleDataAccessType value matches neither
            // branch and leaves enumType unchanged.
            if (Type == SingleDataAccessType.ReadViewLayout || Type == SingleDataAccessType.ReadViewData)
            {
                enumType = ItemListtype.ReadOnly;
            }
            else if (Type == SingleDataAccessType.WriteViewLayout || Type == SingleDataAccessType.WriteViewData)
            {
                // The layout and data variants of a write both map to ReadWrite, in the same way
                // the read pair maps to ReadOnly.
                enumType = ItemListtype.ReadWrite;
            }
            // Clears the field after enumType is updated. The caller still holds the array through
            // StatusInfo, so anything written into it during the loop survives only there. This
            // line is not reached on the early null return, so there the field keeps whatever it
            // held before the call.
            s_StatusInfo = null;
            // Joining a bool to a string appends True or False, so the log line ends with --True
            // or --False. It is written at error level even when every item passed.
            DebugTrace.LogError(COMPONENT_NAME, "Finished VerifyDatasetandUpdateforSingleDataAccessResult--" + SingleDataAccessResult);
            // Returns false if at least one recognised item failed, and true otherwise, including
            // when every item was unrecognised or Dataset was empty. StatusInfo has already been
            // reassigned and carries the 305-slot array back to the caller.
            return SingleDataAccessResult;
        }
    }
}
#endregion
