/*
 * Builds the list of device parameters that the AlwaysView class returns through the DTM
 * StartAlways callback for single data access. The one method first checks that the class's
 * objDtgItems field is set. It then decides from the requested access type whether the entries are
 * for writing, allocates a fresh array and passes UpdateDataSetforSingleDataAccess one parameter
 * name, data type and running offset at a time in a fixed order. The calls are chained on a
 * running boolean, so the first failing call stops all later ones. Afterwards the method records
 * the access direction in the class's enumType field and returns whether every call succeeded.
 */
using System;
using System.Resources;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
    /// <summary>
    /// This class manages the StartAlways DLG type of view within the DTM.
    /// </summary>
    public sealed partial class AlwaysView : DRAVEVIO.DTM500.Library.IView, DRAVEVIO.DTM500.Library.IDTMStartAlwaysCallback, IAlwaysView, DRAVEVIO.DTM500.Library.IResource, IDisposable
    {
        #region IDTMStartAlwaysCallback Interfaces
        /// <summary>
        /// Because this is an explicit interface implementation, it can only be called through an
        /// IDTMStartAlwaysCallback reference. Dataset is passed by ref and replaced with a new
        /// array, not filled in place, so the array the caller passed is discarded unless
        /// objDtgItems is null. The method returns true when objDtgItems is null or when all 161
        /// helper calls return true. It returns false as soon as one helper call returns false.
        /// </summary>
        bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type)
        {
            // When objDtgItems is null, the method logs and returns true at once. Dataset keeps
            // the caller's array, no helper is called and enumType is not touched, so the caller
            // sees success with whatever array it passed in.
            if (objDtgItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess");
                return true;
            }
            // This progress line is written with LogError, the same call used for the null case,
            // so it and the closing line appear in the error trace on every run that gets past the
            // guard.
            DebugTrace.LogError(COMPONENT_NAME, "Inside FetchDatasetforSingleDataAccess");
            bool isWriteAccess = false;
            // Only the two write types count as writes. Every other SingleDataAccessType,
            // including both read types, leaves isWriteAccess false. The flag is passed unchanged
            // to every helper call below, so all entries in one dataset share one direction.
            if (Type == SingleDataAccessType.Write_with_No_Checking || Type == SingleDataAccessType.Write_with_Range_Check)
            {
                isWriteAccess = true;
            }
            else
            {
                isWriteAccess = false;
            }

            // The array has 305 slots, but the calls below use offsets 0 through 160, 161 in all,
            // and the remaining slots keep DatasetItem's default value. A call appended at the end
            // would take offset 161, and offsets past 304 lie outside this array.
            Dataset = new DatasetItem[305];
            // result starts true and is combined with each call's return value, so it ends true
            // only if every helper returned true.
            bool result = true;
            // Each call below fills the slot at offset and moves it on to the next one.
            int offset = 0;
            // Because && short-circuits, once any call returns false the later calls are not
            // evaluated at all. Their helpers never run, and the offset++ in their argument lists
            // is skipped too, so offset stops moving and every later slot keeps its default. For
            // example, if the call at offset 3 fails, offsets 4 through 160 are never filled and
            // the method returns false. AI1's block takes offsets 0 through 12, and every call
            // passes the same 4 as its third argument, whatever the data type.
            result = result && UpdateDataSetforSingleDataAccess("AI1__PV_SCALE_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__PV_SCALE_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__OUT_SCALE__EU_at_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__OUT_SCALE__EU_at_100", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // In each analog-input block the units index is the one UNSIGNED entry and the unit
            // text two lines down is the one STRNG entry. All other entries in the block are
            // FLOATING_POINT.
            result = result && UpdateDataSetforSingleDataAccess("AI1__OUT_SCALE__Units_Index", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__FSAFE_TYPE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__OUT_UNIT_TEXT", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__FSAFE_VALUE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__PV_FTIME", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__HI_HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__ALARM_HYS", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // AI2 repeats AI1's thirteen names in the same order and with the same types, taking
            // offsets 13 through 25. AI3 follows the same pattern at offsets 26 through 38.
            result = result && UpdateDataSetforSingleDataAccess("AI2__PV_SCALE_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__PV_SCALE_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__OUT_SCALE__EU_at_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__OUT_SCALE__EU_at_100", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__OUT_SCALE__Units_Index", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__FSAFE_TYPE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__OUT_UNIT_TEXT", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__FSAFE_VALUE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__PV_FTIME", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__HI_HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__ALARM_HYS", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__PV_SCALE_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__PV_SCALE_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__OUT_SCALE__EU_at_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__OUT_SCALE__EU_at_100", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__OUT_SCALE__Units_Index", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__FSAFE_TYPE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__OUT_UNIT_TEXT", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__FSAFE_VALUE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__PV_FTIME", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__HI_HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__ALARM_HYS", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // AI4 starts like the other blocks, at offset 39, but it breaks off after LO_LIM at
            // offset 48. The next four calls put the LO_LO_LIM entries for AI4, AI3, AI2 and AI1
            // at offsets 49 to 52. AI4's HI_LIM, HI_HI_LIM and ALARM_HYS then follow at offsets 53
            // to 55.
            result = result && UpdateDataSetforSingleDataAccess("AI4__PV_SCALE_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__PV_SCALE_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__OUT_SCALE__EU_at_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__OUT_SCALE__EU_at_100", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__OUT_SCALE__Units_Index", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__FSAFE_TYPE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__OUT_UNIT_TEXT", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__FSAFE_VALUE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__PV_FTIME", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // Slots follow call order, not block or name, which is why the LO_LO_LIM entries for
            // AI1 to AI3 sit here rather than inside their own blocks. Any code that reads Dataset
            // by position depends on this order. Inserting, removing or moving a call shifts the
            // offset of every call after it by one.
            result = result && UpdateDataSetforSingleDataAccess("AI4__LO_LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__LO_LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__LO_LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__LO_LO_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__HI_HI_LIM", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__ALARM_HYS", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // The TB1 entries run from offset 56 to offset 78 and mix UNSIGNED and FLOATING_POINT
            // types, so each call's type has to be kept with its name when lines are moved.
            result = result && UpdateDataSetforSingleDataAccess("TB1__LIN_TYPE", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__DRIFT_DETECTION_ENABLE", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__SENSOR_CONNECTION", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__LIN_TYPE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__FIXPOINT_OUT_UNIT_1", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__FIXPOINT_OUT_UNIT_2", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__LIN_TYPE2", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__MAX_DRIFT", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__SENSOR_CONNECTION2", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__COMP_WIRE2", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__FIXPOINT_IN_UNIT_1", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__FIXPOINT_IN_UNIT_2", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__NOISE_FILTER_SELECTION", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__BIAS_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__RJ_TYPE", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__RJ_TYPE2", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__EXTERNAL_RJ_VALUE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__EXTERNAL_RJ_VALUE2", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__SENSOR_MEAS_TYPE", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__PRIMARY_VALUE_UNIT", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__MAX_DRIFT_TIME", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__BIAS_2", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__MAX_DRIFT", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // Offsets 79 to 88 interleave two TB3 mask strings with the TB2 entries. TB3__MASK1
            // comes before the first TB2 entry, and TB3__MASK2 sits between the view selections
            // and the tag description. TB2__DISPLAY_MODE is the only BIT_ENUMERATED entry in this
            // group.
            result = result && UpdateDataSetforSingleDataAccess("TB3__MASK1", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__DISPLAY_MODE", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__CONTRAST", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__LANGUAGE", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__SELECT_VIEW1", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__SELECT_VIEW2_LINE1", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__SELECT_VIEW2_LINE2", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB3__MASK2", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__TAG_DESC", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB2__LOCAL_OPERATION_ENABLE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // PB__FEATURE__Supported, at offset 89, is separated from PB__FEATURE__Enabled, at
            // offset 100, by the eight CVD entries and the first two PB identity entries.
            result = result && UpdateDataSetforSingleDataAccess("PB__FEATURE__Supported", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            // The CVD entries form two sets of four, all FLOATING_POINT: _1_0 to _1_3 at offsets
            // 90 to 93 and _2_0 to _2_3 at offsets 94 to 97.
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_1_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_1_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_1_2", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_1_3", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_2_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_2_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_2_2", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__CVD_2_3", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);

            // The blank line above does not affect the numbering: this call takes offset 98,
            // directly after the last CVD entry.
            result = result && UpdateDataSetforSingleDataAccess("PB__DEVICE_MAN_ID", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DEVICE_ID", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__FEATURE__Enabled", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DEVICE_SER_NUM", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__RUNNING_HOURS", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__HARDWARE_REVISION", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__SOFTWARE_REVISION", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__WRITE_LOCKING", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            // From here on several entries use DataTypeId.STRING, while other string entries such
            // as PB__DEVICE_ID use DataTypeId.STRNG. Each call hands its value to the helper
            // unchanged, so switching an entry from one to the other changes what the helper
            // receives.
            result = result && UpdateDataSetforSingleDataAccess("PB__DEVICE_INSTAL_DATE", DataTypeId.STRING, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TAG", DataTypeId.STRING, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DESCRIPTOR", DataTypeId.STRING, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DEVICE_MESSAGE", DataTypeId.STRING, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__IDENT_NUMBER_SELECTOR", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DEVICE_CERTIFICATION", DataTypeId.STRNG, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DEVICE_ASSEMBLY_DATE", DataTypeId.STRING, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DIAGNOSIS", DataTypeId.STRING, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__DIAGNOSIS_EXTENSION", DataTypeId.STRING, 4, offset++, ref Dataset, isWriteAccess);
            // The supply voltage, the two device-temperature entries and the four TB1 sensor
            // maximum and minimum entries take offsets 115 to 121, all as FLOATING_POINT.
            result = result && UpdateDataSetforSingleDataAccess("PB__SUPPLY_VOLTAGE", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB__MIN_MAX_DEVICE_TEMP_0", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("PB_MIN_MAX_DEVICE_TEMP_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__MAX_SENSOR_VALUE_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__MAX_SENSOR_VALUE_2", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__MIN_SENSOR_VALUE_1", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("TB1__MIN_SENSOR_VALUE_2", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // The OUT entries come in status and value pairs, with status as UNSIGNED and value as
            // FLOATING_POINT. They cover AI1 to AI4 and then DI1 and DI2, occupying offsets 122 to
            // 133.
            result = result && UpdateDataSetforSingleDataAccess("AI1__OUT__status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__OUT__value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__OUT__status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__OUT__value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__OUT__status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__OUT__value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__OUT__status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__OUT__value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI1__OUT__status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI1__OUT__value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI2__OUT__status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI2__OUT__value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            // The decimal-point entries for the four analog inputs take offsets 134 to 137, all
            // UNSIGNED.
            result = result && UpdateDataSetforSingleDataAccess("AI1__OUT_SCALE__Decimal_Point", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__OUT_SCALE__Decimal_Point", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__OUT_SCALE__Decimal_Point", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__OUT_SCALE__Decimal_Point", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            // The simulation entries are grouped by field rather than by block. The seven
            // Simulate_Enabled entries (BIT_ENUMERATED) take offsets 138 to 144, the seven
            // Simulate_Value entries take 145 to 151 and the seven Simulate_Status entries take
            // 152 to 158. Each set runs AI1 to AI4, then DI1, DI2 and AO.
            result = result && UpdateDataSetforSingleDataAccess("AI1__SIMULATE__Simulate_Enabled", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__SIMULATE__Simulate_Enabled", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__SIMULATE__Simulate_Enabled", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__SIMULATE__Simulate_Enabled", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI1__SIMULATE__Simulate_Enabled", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI2__SIMULATE__Simulate_Enabled", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AO__SIMULATE__Simulate_Enabled", DataTypeId.BIT_ENUMERATED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__SIMULATE__Simulate_Value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__SIMULATE__Simulate_Value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__SIMULATE__Simulate_Value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__SIMULATE__Simulate_Value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI1__SIMULATE__Simulate_Value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI2__SIMULATE__Simulate_Value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AO__SIMULATE__Simulate_Value", DataTypeId.FLOATING_POINT, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI1__SIMULATE__Simulate_Status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI2__SIMULATE__Simulate_Status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI3__SIMULATE__Simulate_Status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AI4__SIMULATE__Simulate_Status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI1__SIMULATE__Simulate_Status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("DI2__SIMULATE__Simulate_Status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            result = result && UpdateDataSetforSingleDataAccess("AO__SIMULATE__Simulate_Status", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            // PB__IDENT_NUMBER_SELECTOR was already passed at offset 110. This call is a separate
            // one, so the same name is handed to the helper again at offset 159.
            result = result && UpdateDataSetforSingleDataAccess("PB__IDENT_NUMBER_SELECTOR", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
            // This is the last entry, at offset 160, so a fully successful run fills 161 of the
            // 305 slots.
            result = result && UpdateDataSetforSingleDataAccess("PB__ID_PROFILE_SELECT", DataTypeId.UNSIGNED, 4, offset++, ref Dataset, isWriteAccess);
          

            // The direction is stored in the class-level enumType field after the dataset is built
            // and whatever the value of result, so a failed build still updates it. The two write
            // types map to E_ITEMLIST_WRITEONLY, the same two that set isWriteAccess above.
            if (Type == DRAVEVIO.DTM500.Library.SingleDataAccessType.Write_with_No_Checking || Type == DRAVEVIO.DTM500.Library.SingleDataAccessType.Write_with_Range_Check)
            {
                enumType = DRAVEVIO.DTM500.Library.ItemListtype.E_ITEMLIST_WRITEONLY;
            }
            else if (Type == DRAVEVIO.DTM500.Library.SingleDataAccessType.Read_Dataset || Type == DRAVEVIO.DTM500.Library.SingleDataAccessType.Read_Dataset_With_Scaling_Info)
            {
                // Only Read_Dataset and Read_Dataset_With_Scaling_Info map to E_ITEMLIST_READONLY.
                // Any other access type matches neither branch and leaves enumType with the value
                // an earlier call or other code set, even though its entries were built with
                // isWriteAccess false.
                enumType = DRAVEVIO.DTM500.Library.ItemListtype.E_ITEMLIST_READONLY;
            }

            // The bool is appended in its ToString form right after the text with no separator, so
            // a successful run logs "Finished FetchDatasetforSingleDataAccessResultTrue" and a
            // failed one ends in "False".
            DebugTrace.LogError(COMPONENT_NAME, "Finished FetchDatasetforSingleDataAccessResult" + result);
            // The value is true only when every helper call succeeded. The null-guard return at
            // the top is the only other path that reports true.
            return result;
        }
        #endregion

    }
}
