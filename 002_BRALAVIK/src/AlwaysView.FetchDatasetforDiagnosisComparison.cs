/*
 * Fills a fixed-size array of parameter name/value pairs by reading device parameters one at a
 * time through objDtgItems, for a caller reaching it through IDTMStartAlwaysCallback. Every
 * parameter goes through the same cycle: register it with a data type, read its current value,
 * turn that value into text, store the name and text in a fixed slot, then unregister the item
 * after looking it up again by name. A failed registration clears one shared success flag but does
 * not stop the sweep, so the caller gets every value that could be read plus a single pass/fail
 * answer. Octet-typed items take a separate path through objAppletItemManager.fncOctets2Ascii
 * before they are stored, and only a NullReferenceException ends the sweep early.
 */
using System;
using System.Diagnostics;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
		public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback
	{
				/// <summary>
				/// Explicit interface implementation, so it can only be called through an
				/// IDTMStartAlwaysCallback reference. When objDtgItems is null it returns true and
				/// leaves the caller's Dataset untouched. Otherwise it replaces Dataset with a new
				/// 122-slot array and returns false if any registration returned null or a
				/// NullReferenceException stopped the sweep. Slots 0 to 118 are assigned in a fixed
				/// order, so a given index always names the same parameter when two fetched sets
				/// are compared slot by slot. Slots 119 to 121 are never assigned and keep their
				/// default value.
				/// </summary>
				bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset)
		{
			// This early exit runs before Dataset is reassigned, so the caller keeps whatever
			// array it passed in, and the method reports true in this case.
			if (objDtgItems == null)
			{
				DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
				return true;
			}
			// Entry trace, paired with the finishing trace near the end that appends the final
			// flag. A log holding the entry trace without the finishing one or the exception trace
			// shows the sweep never completed.
			DebugTrace.LogError(COMPONENT_NAME, "Inside FetchDatasetforDiagnosisComparison");
			// The size is fixed at 122, while the highest slot written below is 118. A new
			// parameter must take an unused index below 122, or its write throws
			// IndexOutOfRangeException, which the NullReferenceException handler does not catch.
			Dataset = new DatasetItem[122];
			// Starts true and is only ever set to false. One failed registration anywhere in the
			// sweep therefore decides the result, and later successes never restore it.
			bool result = true;
			// Holds the raw element array of the octet-typed items read near the end, before they
			// are converted to text. Each of those reads replaces the whole array.
			int[] Octets = new int[32];
			// Scratch text shared by every block. The numeric and string blocks overwrite it
			// outright, but the octet blocks pass it by ref to fncOctets2Ascii while it still
			// holds the previous block's text.
			string ParameterValue = string.Empty;
			// Only NullReferenceException is caught. An invalid cast of an octet value or an
			// out-of-range slot index leaves the method as an exception to the caller, and Dataset
			// then holds a partly filled array.
			try
			{
				// Every block follows this pattern: a non-null return from Register lets the value
				// be read, formatted with the current culture's number format and stored with its
				// name. AI1 takes slots 0 to 13, and AI2, AI3 and AI4 repeat the same 14 names in
				// the same order from 14, 28 and 42. For example, AI3__HI_LIM is at 28 + 11 = 39.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__PV_SCALE_0", false, DTGSVItemType.PARAMETER) != null)
				{
					// Convert.ToString with a format provider turns a null value into an empty
					// string, and the culture sets the decimal separator. A float 12.5 becomes
					// "12,5" under a comma culture and "12.5" under a point culture, so two sets
					// fetched under different cultures can differ in text for the same value.
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_0"), objCurrentCulture.NumberFormat);
					Dataset[0].Parameter = "AI1__PV_SCALE_0";
					Dataset[0].Value = ParameterValue;
					// The item is found again by name for unregistering. Each item is therefore
					// released right after its single read instead of staying registered for the
					// whole sweep.
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__PV_SCALE_0"));
				}
				else
				{
					// A failed registration leaves slot 0 at its default with no name stored, and
					// control moves on to the next parameter instead of returning.
					result = false;
				}
				// Second scale value of AI1, slot 1. It uses the same Float32t registration and
				// culture formatting as slot 0.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__PV_SCALE_1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__PV_SCALE_1"), objCurrentCulture.NumberFormat);
					Dataset[1].Parameter = "AI1__PV_SCALE_1";
					Dataset[1].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__PV_SCALE_1"));
				}
				else
				{
					result = false;
				}
				// Slots 2 and 3 hold the output-scale end values for AI1. The same pair appears
				// for AI2 at 16 and 17, AI3 at 30 and 31, and AI4 at 44 and 45.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__OUT_SCALE__EU_at_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
					Dataset[2].Parameter = "AI1__OUT_SCALE__EU_at_0";
					Dataset[2].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_SCALE__EU_at_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__OUT_SCALE__EU_at_100", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
					Dataset[3].Parameter = "AI1__OUT_SCALE__EU_at_100";
					Dataset[3].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_SCALE__EU_at_100"));
				}
				else
				{
					result = false;
				}
				// Registered as Uint16v, unlike the Float32t values around it. The stored text is
				// then a whole number with no decimal separator; for example, a value of 7 becomes
				// "7" under any culture.
				if (objDtgItems.Register(DataTypeId.Uint16v, "AI1__OUT_SCALE__Units_Index", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
					Dataset[4].Parameter = "AI1__OUT_SCALE__Units_Index";
					Dataset[4].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_SCALE__Units_Index"));
				}
				else
				{
					result = false;
				}
				// Registered as Float32t and formatted like the scale values, so its text follows
				// the culture's decimal separator. Its counterparts for the other blocks are at
				// 19, 33 and 47.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__FSAFE_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[5].Parameter = "AI1__FSAFE_TYPE";
					Dataset[5].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__FSAFE_TYPE"));
				}
				else
				{
					result = false;
				}
				// VisibleString item. When the value comes back as a string, the number format
				// passed to Convert.ToString has no effect and the device text is stored as read.
				// Counterparts are at 20, 34 and 48.
				if (objDtgItems.Register(DataTypeId.VisibleString, "AI1__OUT_UNIT_TEXT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__OUT_UNIT_TEXT"), objCurrentCulture.NumberFormat);
					Dataset[6].Parameter = "AI1__OUT_UNIT_TEXT";
					Dataset[6].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__OUT_UNIT_TEXT"));
				}
				else
				{
					result = false;
				}
				// AI1 fail-safe value, slot 7. It is kept next to the fail-safe type in slot 5
				// only through the shared block layout, with the unit text in between at slot 6.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__FSAFE_VALUE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
					Dataset[7].Parameter = "AI1__FSAFE_VALUE";
					Dataset[7].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__FSAFE_VALUE"));
				}
				else
				{
					result = false;
				}
				// Slot 8. Within each AI block, this value comes just before the four limits.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__PV_FTIME", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__PV_FTIME"), objCurrentCulture.NumberFormat);
					Dataset[8].Parameter = "AI1__PV_FTIME";
					Dataset[8].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__PV_FTIME"));
				}
				else
				{
					result = false;
				}
				// Slots 9 to 12 hold AI1's limits in the order LO_LO, LO, HI, HI_HI. The other
				// blocks keep that order at 23 to 26, 37 to 40 and 51 to 54.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__LO_LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__LO_LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[9].Parameter = "AI1__LO_LO_LIM";
					Dataset[9].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__LO_LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[10].Parameter = "AI1__LO_LIM";
					Dataset[10].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[11].Parameter = "AI1__HI_LIM";
					Dataset[11].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__HI_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__HI_HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__HI_HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[12].Parameter = "AI1__HI_HI_LIM";
					Dataset[12].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__HI_HI_LIM"));
				}
				else
				{
					result = false;
				}
				// Last entry of the AI1 block, slot 13. The next block starts at 14, so inserting
				// a field here would shift every later index that a comparing caller relies on.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI1__ALARM_HYS", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI1__ALARM_HYS"), objCurrentCulture.NumberFormat);
					Dataset[13].Parameter = "AI1__ALARM_HYS";
					Dataset[13].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI1__ALARM_HYS"));
				}
				else
				{
					result = false;
				}
				// The AI2 block starts at slot 14 = 1 × 14 and mirrors AI1 entry for entry, so
				// slots n and n + 14 hold the same field for two different blocks.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__PV_SCALE_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_0"), objCurrentCulture.NumberFormat);
					Dataset[14].Parameter = "AI2__PV_SCALE_0";
					Dataset[14].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__PV_SCALE_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__PV_SCALE_1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__PV_SCALE_1"), objCurrentCulture.NumberFormat);
					Dataset[15].Parameter = "AI2__PV_SCALE_1";
					Dataset[15].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__PV_SCALE_1"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__OUT_SCALE__EU_at_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
					Dataset[16].Parameter = "AI2__OUT_SCALE__EU_at_0";
					Dataset[16].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_SCALE__EU_at_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__OUT_SCALE__EU_at_100", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
					Dataset[17].Parameter = "AI2__OUT_SCALE__EU_at_100";
					Dataset[17].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_SCALE__EU_at_100"));
				}
				else
				{
					result = false;
				}
				// AI2 units index, slot 18 = 4 + 14. Like the AI1 entry, it is registered as
				// Uint16v and stored as whole-number text.
				if (objDtgItems.Register(DataTypeId.Uint16v, "AI2__OUT_SCALE__Units_Index", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
					Dataset[18].Parameter = "AI2__OUT_SCALE__Units_Index";
					Dataset[18].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_SCALE__Units_Index"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__FSAFE_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[19].Parameter = "AI2__FSAFE_TYPE";
					Dataset[19].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__FSAFE_TYPE"));
				}
				else
				{
					result = false;
				}
				// AI2 unit text, slot 20. When the registration fails, this slot stays at its
				// default, as in every block.
				if (objDtgItems.Register(DataTypeId.VisibleString, "AI2__OUT_UNIT_TEXT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__OUT_UNIT_TEXT"), objCurrentCulture.NumberFormat);
					Dataset[20].Parameter = "AI2__OUT_UNIT_TEXT";
					Dataset[20].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__OUT_UNIT_TEXT"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__FSAFE_VALUE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
					Dataset[21].Parameter = "AI2__FSAFE_VALUE";
					Dataset[21].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__FSAFE_VALUE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__PV_FTIME", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__PV_FTIME"), objCurrentCulture.NumberFormat);
					Dataset[22].Parameter = "AI2__PV_FTIME";
					Dataset[22].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__PV_FTIME"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__LO_LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__LO_LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[23].Parameter = "AI2__LO_LO_LIM";
					Dataset[23].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__LO_LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[24].Parameter = "AI2__LO_LIM";
					Dataset[24].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[25].Parameter = "AI2__HI_LIM";
					Dataset[25].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__HI_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__HI_HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__HI_HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[26].Parameter = "AI2__HI_HI_LIM";
					Dataset[26].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__HI_HI_LIM"));
				}
				else
				{
					result = false;
				}
				// Slot 27 closes the AI2 block; AI3 begins at 28.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI2__ALARM_HYS", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI2__ALARM_HYS"), objCurrentCulture.NumberFormat);
					Dataset[27].Parameter = "AI2__ALARM_HYS";
					Dataset[27].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI2__ALARM_HYS"));
				}
				else
				{
					result = false;
				}
				// The AI3 block starts at slot 28 = 2 × 14, with the same 14 names and data types
				// as AI1.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__PV_SCALE_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_0"), objCurrentCulture.NumberFormat);
					Dataset[28].Parameter = "AI3__PV_SCALE_0";
					Dataset[28].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__PV_SCALE_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__PV_SCALE_1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__PV_SCALE_1"), objCurrentCulture.NumberFormat);
					Dataset[29].Parameter = "AI3__PV_SCALE_1";
					Dataset[29].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__PV_SCALE_1"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__OUT_SCALE__EU_at_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
					Dataset[30].Parameter = "AI3__OUT_SCALE__EU_at_0";
					Dataset[30].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_SCALE__EU_at_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__OUT_SCALE__EU_at_100", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
					Dataset[31].Parameter = "AI3__OUT_SCALE__EU_at_100";
					Dataset[31].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_SCALE__EU_at_100"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "AI3__OUT_SCALE__Units_Index", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
					Dataset[32].Parameter = "AI3__OUT_SCALE__Units_Index";
					Dataset[32].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_SCALE__Units_Index"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__FSAFE_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[33].Parameter = "AI3__FSAFE_TYPE";
					Dataset[33].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__FSAFE_TYPE"));
				}
				else
				{
					result = false;
				}
				// AI3 unit text, slot 34 = 6 + 28. It is read as VisibleString, so the culture
				// formatting leaves a string value unchanged.
				if (objDtgItems.Register(DataTypeId.VisibleString, "AI3__OUT_UNIT_TEXT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__OUT_UNIT_TEXT"), objCurrentCulture.NumberFormat);
					Dataset[34].Parameter = "AI3__OUT_UNIT_TEXT";
					Dataset[34].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__OUT_UNIT_TEXT"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__FSAFE_VALUE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
					Dataset[35].Parameter = "AI3__FSAFE_VALUE";
					Dataset[35].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__FSAFE_VALUE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__PV_FTIME", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__PV_FTIME"), objCurrentCulture.NumberFormat);
					Dataset[36].Parameter = "AI3__PV_FTIME";
					Dataset[36].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__PV_FTIME"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__LO_LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__LO_LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[37].Parameter = "AI3__LO_LO_LIM";
					Dataset[37].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__LO_LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[38].Parameter = "AI3__LO_LIM";
					Dataset[38].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[39].Parameter = "AI3__HI_LIM";
					Dataset[39].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__HI_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__HI_HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__HI_HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[40].Parameter = "AI3__HI_HI_LIM";
					Dataset[40].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__HI_HI_LIM"));
				}
				else
				{
					result = false;
				}
				// Slot 41 closes the AI3 block.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI3__ALARM_HYS", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI3__ALARM_HYS"), objCurrentCulture.NumberFormat);
					Dataset[41].Parameter = "AI3__ALARM_HYS";
					Dataset[41].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI3__ALARM_HYS"));
				}
				else
				{
					result = false;
				}
				// The AI4 block starts at slot 42 = 3 × 14. Its last entry, ALARM_HYS, lands at 42
				// + 13 = 55, the final slot of the four AI groups.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__PV_SCALE_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__PV_SCALE_0"), objCurrentCulture.NumberFormat);
					Dataset[42].Parameter = "AI4__PV_SCALE_0";
					Dataset[42].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__PV_SCALE_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__PV_SCALE_1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__PV_SCALE_1"), objCurrentCulture.NumberFormat);
					Dataset[43].Parameter = "AI4__PV_SCALE_1";
					Dataset[43].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__PV_SCALE_1"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__OUT_SCALE__EU_at_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_0"), objCurrentCulture.NumberFormat);
					Dataset[44].Parameter = "AI4__OUT_SCALE__EU_at_0";
					Dataset[44].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_SCALE__EU_at_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__OUT_SCALE__EU_at_100", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__EU_at_100"), objCurrentCulture.NumberFormat);
					Dataset[45].Parameter = "AI4__OUT_SCALE__EU_at_100";
					Dataset[45].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_SCALE__EU_at_100"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "AI4__OUT_SCALE__Units_Index", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__OUT_SCALE__Units_Index"), objCurrentCulture.NumberFormat);
					Dataset[46].Parameter = "AI4__OUT_SCALE__Units_Index";
					Dataset[46].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_SCALE__Units_Index"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__FSAFE_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__FSAFE_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[47].Parameter = "AI4__FSAFE_TYPE";
					Dataset[47].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__FSAFE_TYPE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.VisibleString, "AI4__OUT_UNIT_TEXT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__OUT_UNIT_TEXT"), objCurrentCulture.NumberFormat);
					Dataset[48].Parameter = "AI4__OUT_UNIT_TEXT";
					Dataset[48].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__OUT_UNIT_TEXT"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__FSAFE_VALUE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__FSAFE_VALUE"), objCurrentCulture.NumberFormat);
					Dataset[49].Parameter = "AI4__FSAFE_VALUE";
					Dataset[49].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__FSAFE_VALUE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__PV_FTIME", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__PV_FTIME"), objCurrentCulture.NumberFormat);
					Dataset[50].Parameter = "AI4__PV_FTIME";
					Dataset[50].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__PV_FTIME"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__LO_LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__LO_LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[51].Parameter = "AI4__LO_LO_LIM";
					Dataset[51].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__LO_LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__LO_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__LO_LIM"), objCurrentCulture.NumberFormat);
					Dataset[52].Parameter = "AI4__LO_LIM";
					Dataset[52].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__LO_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[53].Parameter = "AI4__HI_LIM";
					Dataset[53].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__HI_LIM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__HI_HI_LIM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__HI_HI_LIM"), objCurrentCulture.NumberFormat);
					Dataset[54].Parameter = "AI4__HI_HI_LIM";
					Dataset[54].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__HI_HI_LIM"));
				}
				else
				{
					result = false;
				}
				// Slot 55 ends the repeated AI layout. From slot 56 onward, each slot is listed
				// individually, with no fixed stride.
				if (objDtgItems.Register(DataTypeId.Float32t, "AI4__ALARM_HYS", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AI4__ALARM_HYS"), objCurrentCulture.NumberFormat);
					Dataset[55].Parameter = "AI4__ALARM_HYS";
					Dataset[55].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AI4__ALARM_HYS"));
				}
				else
				{
					result = false;
				}
				// The TB1 group starts at slot 56. Slots 56 to 61 and 62 to 67 follow the same
				// sequence for two sets of names, the second set carrying a 2 suffix, so slot n
				// and n + 6 correspond. For example, COMP_WIRE1 is at 59 and COMP_WIRE2 at 65.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__LIN_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[56].Parameter = "TB1__LIN_TYPE";
					Dataset[56].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LIN_TYPE"));
				}
				else
				{
					result = false;
				}
				// Reads TB1__LIN_TYPE a second time into slot 57 with its own
				// register/read/unregister cycle. Slots 56 and 57 therefore carry the same name,
				// and their text matches unless the value changed between the two reads.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__LIN_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[57].Parameter = "TB1__LIN_TYPE";
					Dataset[57].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LIN_TYPE"));
				}
				else
				{
					result = false;
				}
				// Registered as Uint16v, so the stored text is a whole number; the second-set
				// counterpart is at 64.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__SENSOR_CONNECTION", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION"), objCurrentCulture.NumberFormat);
					Dataset[58].Parameter = "TB1__SENSOR_CONNECTION";
					Dataset[58].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__SENSOR_CONNECTION"));
				}
				else
				{
					result = false;
				}
				// Float32t value in slot 59, formatted with the culture's decimal separator.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__COMP_WIRE1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE1"), objCurrentCulture.NumberFormat);
					Dataset[59].Parameter = "TB1__COMP_WIRE1";
					Dataset[59].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__COMP_WIRE1"));
				}
				else
				{
					result = false;
				}
				// Slots 60 and 61 hold the lower and upper limits of the first set; slots 66 and
				// 67 hold the suffixed pair.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__LOWER_SENSOR_LIMIT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
					Dataset[60].Parameter = "TB1__LOWER_SENSOR_LIMIT";
					Dataset[60].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LOWER_SENSOR_LIMIT"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__UPPER_SENSOR_LIMIT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT"), objCurrentCulture.NumberFormat);
					Dataset[61].Parameter = "TB1__UPPER_SENSOR_LIMIT";
					Dataset[61].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__UPPER_SENSOR_LIMIT"));
				}
				else
				{
					result = false;
				}
				// The first of two reads of TB1__LIN_TYPE2, stored in slot 62.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__LIN_TYPE2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
					Dataset[62].Parameter = "TB1__LIN_TYPE2";
					Dataset[62].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LIN_TYPE2"));
				}
				else
				{
					result = false;
				}
				// Reads TB1__LIN_TYPE2 again into slot 63, just as slots 56 and 57 both hold
				// TB1__LIN_TYPE. This keeps the 6-slot offset between the two sets.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__LIN_TYPE2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__LIN_TYPE2"), objCurrentCulture.NumberFormat);
					Dataset[63].Parameter = "TB1__LIN_TYPE2";
					Dataset[63].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LIN_TYPE2"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__SENSOR_CONNECTION2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__SENSOR_CONNECTION2"), objCurrentCulture.NumberFormat);
					Dataset[64].Parameter = "TB1__SENSOR_CONNECTION2";
					Dataset[64].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__SENSOR_CONNECTION2"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__COMP_WIRE2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__COMP_WIRE2"), objCurrentCulture.NumberFormat);
					Dataset[65].Parameter = "TB1__COMP_WIRE2";
					Dataset[65].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__COMP_WIRE2"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__LOWER_SENSOR_LIMIT_2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__LOWER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
					Dataset[66].Parameter = "TB1__LOWER_SENSOR_LIMIT_2";
					Dataset[66].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__LOWER_SENSOR_LIMIT_2"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__UPPER_SENSOR_LIMIT_2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__UPPER_SENSOR_LIMIT_2"), objCurrentCulture.NumberFormat);
					Dataset[67].Parameter = "TB1__UPPER_SENSOR_LIMIT_2";
					Dataset[67].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__UPPER_SENSOR_LIMIT_2"));
				}
				else
				{
					result = false;
				}
				// Slot 68 follows the two mirrored sets and has no suffixed counterpart.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__NOISE_FILTER_SELECTION", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__NOISE_FILTER_SELECTION"), objCurrentCulture.NumberFormat);
					Dataset[68].Parameter = "TB1__NOISE_FILTER_SELECTION";
					Dataset[68].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__NOISE_FILTER_SELECTION"));
				}
				else
				{
					result = false;
				}
				// Float32t, slot 69. Its suffixed counterpart TB1__BIAS_2 is not adjacent and sits
				// at slot 77.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__BIAS_1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__BIAS_1"), objCurrentCulture.NumberFormat);
					Dataset[69].Parameter = "TB1__BIAS_1";
					Dataset[69].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__BIAS_1"));
				}
				else
				{
					result = false;
				}
				// Slots 70 and 71 hold the plain and suffixed names side by side, unlike the
				// 6-slot offset used for slots 56 to 67.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__RJ_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[70].Parameter = "TB1__RJ_TYPE";
					Dataset[70].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__RJ_TYPE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__RJ_TYPE2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__RJ_TYPE2"), objCurrentCulture.NumberFormat);
					Dataset[71].Parameter = "TB1__RJ_TYPE2";
					Dataset[71].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__RJ_TYPE2"));
				}
				else
				{
					result = false;
				}
				// Slots 72 and 73 hold the plain and suffixed Float32t values, again as an
				// adjacent pair.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__EXTERNAL_RJ_VALUE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE"), objCurrentCulture.NumberFormat);
					Dataset[72].Parameter = "TB1__EXTERNAL_RJ_VALUE";
					Dataset[72].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__EXTERNAL_RJ_VALUE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__EXTERNAL_RJ_VALUE2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__EXTERNAL_RJ_VALUE2"), objCurrentCulture.NumberFormat);
					Dataset[73].Parameter = "TB1__EXTERNAL_RJ_VALUE2";
					Dataset[73].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__EXTERNAL_RJ_VALUE2"));
				}
				else
				{
					result = false;
				}
				// Uint16v read into slot 74; slots 74 to 76 are all whole-number text.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__SENSOR_MEAS_TYPE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__SENSOR_MEAS_TYPE"), objCurrentCulture.NumberFormat);
					Dataset[74].Parameter = "TB1__SENSOR_MEAS_TYPE";
					Dataset[74].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__SENSOR_MEAS_TYPE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__PRIMARY_VALUE_UNIT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__PRIMARY_VALUE_UNIT"), objCurrentCulture.NumberFormat);
					Dataset[75].Parameter = "TB1__PRIMARY_VALUE_UNIT";
					Dataset[75].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__PRIMARY_VALUE_UNIT"));
				}
				else
				{
					result = false;
				}
				// Uint16v, slot 76. The related Float32t TB1__MAX_DRIFT is stored two slots later,
				// at 78, after TB1__BIAS_2.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB1__MAX_DRIFT_TIME", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__MAX_DRIFT_TIME"), objCurrentCulture.NumberFormat);
					Dataset[76].Parameter = "TB1__MAX_DRIFT_TIME";
					Dataset[76].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__MAX_DRIFT_TIME"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__BIAS_2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__BIAS_2"), objCurrentCulture.NumberFormat);
					Dataset[77].Parameter = "TB1__BIAS_2";
					Dataset[77].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__BIAS_2"));
				}
				else
				{
					result = false;
				}
				// Slot 78 is the last TB1 entry before the CVD values at 93.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__MAX_DRIFT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__MAX_DRIFT"), objCurrentCulture.NumberFormat);
					Dataset[78].Parameter = "TB1__MAX_DRIFT";
					Dataset[78].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__MAX_DRIFT"));
				}
				else
				{
					result = false;
				}
				// Slot 79 has no group prefix and is registered as Uint32v. Because its type is
				// whole-number, the culture only affects the formatting in ways that whole numbers
				// ignore.
				if (objDtgItems.Register(DataTypeId.Uint32v, "ACTIVE_CHECK", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("ACTIVE_CHECK"), objCurrentCulture.NumberFormat);
					Dataset[79].Parameter = "ACTIVE_CHECK";
					Dataset[79].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("ACTIVE_CHECK"));
				}
				else
				{
					result = false;
				}
				// The TB2 group fills slots 80 to 87. The first two entries are Uint32v and the
				// rest Uint16v, so all eight are stored as whole-number text.
				if (objDtgItems.Register(DataTypeId.Uint32v, "TB2__DISPLAY_MODE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__DISPLAY_MODE"), objCurrentCulture.NumberFormat);
					Dataset[80].Parameter = "TB2__DISPLAY_MODE";
					Dataset[80].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__DISPLAY_MODE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint32v, "TB2__AUTOSCROLL", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__AUTOSCROLL"), objCurrentCulture.NumberFormat);
					Dataset[81].Parameter = "TB2__AUTOSCROLL";
					Dataset[81].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__AUTOSCROLL"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB2__CONTRAST", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__CONTRAST"), objCurrentCulture.NumberFormat);
					Dataset[82].Parameter = "TB2__CONTRAST";
					Dataset[82].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__CONTRAST"));
				}
				else
				{
					result = false;
				}
				// The first of two reads of TB2__LANGUAGE, stored in slot 83.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB2__LANGUAGE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__LANGUAGE"), objCurrentCulture.NumberFormat);
					Dataset[83].Parameter = "TB2__LANGUAGE";
					Dataset[83].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__LANGUAGE"));
				}
				else
				{
					result = false;
				}
				// Reads TB2__LANGUAGE again into slot 84 with its own cycle, so both slots carry
				// the same name.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB2__LANGUAGE", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__LANGUAGE"), objCurrentCulture.NumberFormat);
					Dataset[84].Parameter = "TB2__LANGUAGE";
					Dataset[84].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__LANGUAGE"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB2__SELECT_VIEW1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW1"), objCurrentCulture.NumberFormat);
					Dataset[85].Parameter = "TB2__SELECT_VIEW1";
					Dataset[85].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__SELECT_VIEW1"));
				}
				else
				{
					result = false;
				}
				// Slots 86 and 87 hold the two sub-entries of the second view selection.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB2__SELECT_VIEW2_LINE1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW2_LINE1"), objCurrentCulture.NumberFormat);
					Dataset[86].Parameter = "TB2__SELECT_VIEW2_LINE1";
					Dataset[86].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__SELECT_VIEW2_LINE1"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB2__SELECT_VIEW2_LINE2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB2__SELECT_VIEW2_LINE2"), objCurrentCulture.NumberFormat);
					Dataset[87].Parameter = "TB2__SELECT_VIEW2_LINE2";
					Dataset[87].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB2__SELECT_VIEW2_LINE2"));
				}
				else
				{
					result = false;
				}
				// Slots 88 and 89 are VisibleString reads stored as text without numeric
				// formatting.
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__FEATURE__Supported", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__FEATURE__Supported"), objCurrentCulture.NumberFormat);
					Dataset[88].Parameter = "PB__FEATURE__Supported";
					Dataset[88].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__FEATURE__Supported"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__FEATURE__Enabled", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__FEATURE__Enabled"), objCurrentCulture.NumberFormat);
					Dataset[89].Parameter = "PB__FEATURE__Enabled";
					Dataset[89].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__FEATURE__Enabled"));
				}
				else
				{
					result = false;
				}
				// Uint32v value in slot 90, between the PB__FEATURE strings and the TB3 values.
				if (objDtgItems.Register(DataTypeId.Uint32v, "DP_ENABLED_FEATURES_PROT", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("DP_ENABLED_FEATURES_PROT"), objCurrentCulture.NumberFormat);
					Dataset[90].Parameter = "DP_ENABLED_FEATURES_PROT";
					Dataset[90].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("DP_ENABLED_FEATURES_PROT"));
				}
				else
				{
					result = false;
				}
				// Slots 91 and 92 hold the two TB3 values as Uint16v whole-number text.
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB3__PV_D__Value", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB3__PV_D__Value"), objCurrentCulture.NumberFormat);
					Dataset[91].Parameter = "TB3__PV_D__Value";
					Dataset[91].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB3__PV_D__Value"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Uint16v, "TB3__SV_D__Value", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB3__SV_D__Value"), objCurrentCulture.NumberFormat);
					Dataset[92].Parameter = "TB3__SV_D__Value";
					Dataset[92].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB3__SV_D__Value"));
				}
				else
				{
					result = false;
				}
				// Eight Float32t values in two sets of four. The name TB1__CVD_a_b lands at 93 + 4
				// × (a − 1) + b; for example, TB1__CVD_2_1 is at 93 + 4 + 1 = 98.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_1_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_1_0"), objCurrentCulture.NumberFormat);
					Dataset[93].Parameter = "TB1__CVD_1_0";
					Dataset[93].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_1_1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_1_1"), objCurrentCulture.NumberFormat);
					Dataset[94].Parameter = "TB1__CVD_1_1";
					Dataset[94].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_1"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_1_2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_1_2"), objCurrentCulture.NumberFormat);
					Dataset[95].Parameter = "TB1__CVD_1_2";
					Dataset[95].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_2"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_1_3", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_1_3"), objCurrentCulture.NumberFormat);
					Dataset[96].Parameter = "TB1__CVD_1_3";
					Dataset[96].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_1_3"));
				}
				else
				{
					result = false;
				}
				// The second set starts at 97 = 93 + 4 and ends at 100.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_2_0", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_2_0"), objCurrentCulture.NumberFormat);
					Dataset[97].Parameter = "TB1__CVD_2_0";
					Dataset[97].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_0"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_2_1", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_2_1"), objCurrentCulture.NumberFormat);
					Dataset[98].Parameter = "TB1__CVD_2_1";
					Dataset[98].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_1"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_2_2", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_2_2"), objCurrentCulture.NumberFormat);
					Dataset[99].Parameter = "TB1__CVD_2_2";
					Dataset[99].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_2"));
				}
				else
				{
					result = false;
				}
				// Slot 100 is the last CVD value; the PB device entries start at 101.
				if (objDtgItems.Register(DataTypeId.Float32t, "TB1__CVD_2_3", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TB1__CVD_2_3"), objCurrentCulture.NumberFormat);
					Dataset[100].Parameter = "TB1__CVD_2_3";
					Dataset[100].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TB1__CVD_2_3"));
				}
				else
				{
					result = false;
				}
				// The PB device data fills slots 101 to 118 and mixes Uint16v, VisibleString and
				// octet reads.
				if (objDtgItems.Register(DataTypeId.Uint16v, "PB__DEVICE_MAN_ID", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_MAN_ID"), objCurrentCulture.NumberFormat);
					Dataset[101].Parameter = "PB__DEVICE_MAN_ID";
					Dataset[101].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_MAN_ID"));
				}
				else
				{
					result = false;
				}
				// The first of two reads of PB__DEVICE_ID, stored in slot 102.
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__DEVICE_ID", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_ID"), objCurrentCulture.NumberFormat);
					Dataset[102].Parameter = "PB__DEVICE_ID";
					Dataset[102].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_ID"));
				}
				else
				{
					result = false;
				}
				// Reads PB__DEVICE_ID again into slot 103, so both slots carry the same name.
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__DEVICE_ID", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_ID"), objCurrentCulture.NumberFormat);
					Dataset[103].Parameter = "PB__DEVICE_ID";
					Dataset[103].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_ID"));
				}
				else
				{
					result = false;
				}
				// The first of two reads of PB__DEVICE_SER_NUM, stored in slot 104.
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__DEVICE_SER_NUM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_SER_NUM"), objCurrentCulture.NumberFormat);
					Dataset[104].Parameter = "PB__DEVICE_SER_NUM";
					Dataset[104].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_SER_NUM"));
				}
				else
				{
					result = false;
				}
				// Reads PB__DEVICE_SER_NUM again into slot 105 with a separate
				// register/read/unregister cycle.
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__DEVICE_SER_NUM", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_SER_NUM"), objCurrentCulture.NumberFormat);
					Dataset[105].Parameter = "PB__DEVICE_SER_NUM";
					Dataset[105].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_SER_NUM"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__HARDWARE_REVISION", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__HARDWARE_REVISION"), objCurrentCulture.NumberFormat);
					Dataset[106].Parameter = "PB__HARDWARE_REVISION";
					Dataset[106].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__HARDWARE_REVISION"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__SOFTWARE_REVISION", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__SOFTWARE_REVISION"), objCurrentCulture.NumberFormat);
					Dataset[107].Parameter = "PB__SOFTWARE_REVISION";
					Dataset[107].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__SOFTWARE_REVISION"));
				}
				else
				{
					result = false;
				}
				// Uint16v value in slot 108. Its text is still in ParameterValue when the octet
				// block that follows passes ParameterValue to fncOctets2Ascii.
				if (objDtgItems.Register(DataTypeId.Uint16v, "PB__WRITE_LOCKING", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__WRITE_LOCKING"), objCurrentCulture.NumberFormat);
					Dataset[108].Parameter = "PB__WRITE_LOCKING";
					Dataset[108].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__WRITE_LOCKING"));
				}
				else
				{
					result = false;
				}
				// Uint8 items take the octet path. The value is cast to int[], which throws an
				// uncaught InvalidCastException if the value has another type; it is then
				// converted to text by fncOctets2Ascii and cut at the first backslash. If the cast
				// or the conversion leaves a null, Split throws NullReferenceException, the
				// handler ends the sweep, and slots 109 to 118 stay unassigned.
				if (objDtgItems.Register(DataTypeId.Uint8, "PB__DEVICE_INSTAL_DATE", false, DTGSVItemType.PARAMETER) != null)
				{
					Octets = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_INSTAL_DATE");
					// ParameterValue goes in holding the text from slot 108. Only what the call
					// leaves in ParameterValue after it returns is used.
					objAppletItemManager.fncOctets2Ascii(ref Octets, ref ParameterValue);
					// Split('\\')[0] keeps the text before the first backslash and returns the
					// whole string when there is none. "ABC" stays "ABC", while ABC followed by a
					// backslash and more characters becomes "ABC".
					ParameterValue = ParameterValue.Split('\\')[0];
					Dataset[109].Parameter = "PB__DEVICE_INSTAL_DATE";
					Dataset[109].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_INSTAL_DATE"));
				}
				else
				{
					result = false;
				}
				// Octet path for slot 110. As in every octet block, the value is read into Octets,
				// converted, then trimmed at the first backslash.
				if (objDtgItems.Register(DataTypeId.Uint8, "TAG", false, DTGSVItemType.PARAMETER) != null)
				{
					Octets = (int[])objDtgItems.GetItemCurrentValue("TAG");
					objAppletItemManager.fncOctets2Ascii(ref Octets, ref ParameterValue);
					ParameterValue = ParameterValue.Split('\\')[0];
					Dataset[110].Parameter = "TAG";
					Dataset[110].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TAG"));
				}
				else
				{
					result = false;
				}
				// Octet path for slot 111. ParameterValue enters the conversion holding the TAG
				// text from slot 110.
				if (objDtgItems.Register(DataTypeId.Uint8, "PB__DESCRIPTOR", false, DTGSVItemType.PARAMETER) != null)
				{
					Octets = (int[])objDtgItems.GetItemCurrentValue("PB__DESCRIPTOR");
					objAppletItemManager.fncOctets2Ascii(ref Octets, ref ParameterValue);
					ParameterValue = ParameterValue.Split('\\')[0];
					Dataset[111].Parameter = "PB__DESCRIPTOR";
					Dataset[111].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DESCRIPTOR"));
				}
				else
				{
					result = false;
				}
				// Slots 112 and 113 are VisibleString reads, not octets, so no backslash trimming
				// applies to them.
				if (objDtgItems.Register(DataTypeId.VisibleString, "TIMESTAMP_UPLOAD", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TIMESTAMP_UPLOAD"), objCurrentCulture.NumberFormat);
					Dataset[112].Parameter = "TIMESTAMP_UPLOAD";
					Dataset[112].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TIMESTAMP_UPLOAD"));
				}
				else
				{
					result = false;
				}
				if (objDtgItems.Register(DataTypeId.VisibleString, "TIMESTAMP_DOWNLOAD", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("TIMESTAMP_DOWNLOAD"), objCurrentCulture.NumberFormat);
					Dataset[113].Parameter = "TIMESTAMP_DOWNLOAD";
					Dataset[113].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("TIMESTAMP_DOWNLOAD"));
				}
				else
				{
					result = false;
				}
				// Octet path for slot 114. A failure here leaves slots 115 to 118 unassigned only
				// if it raises a NullReferenceException; a failed registration just clears the
				// flag.
				if (objDtgItems.Register(DataTypeId.Uint8, "PB__DEVICE_MESSAGE", false, DTGSVItemType.PARAMETER) != null)
				{
					Octets = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_MESSAGE");
					objAppletItemManager.fncOctets2Ascii(ref Octets, ref ParameterValue);
					ParameterValue = ParameterValue.Split('\\')[0];
					Dataset[114].Parameter = "PB__DEVICE_MESSAGE";
					Dataset[114].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_MESSAGE"));
				}
				else
				{
					result = false;
				}
				// Uint16v value in slot 115, formatted as a whole number.
				if (objDtgItems.Register(DataTypeId.Uint16v, "PB__IDENT_NUMBER_SELECTOR", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__IDENT_NUMBER_SELECTOR"), objCurrentCulture.NumberFormat);
					Dataset[115].Parameter = "PB__IDENT_NUMBER_SELECTOR";
					Dataset[115].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__IDENT_NUMBER_SELECTOR"));
				}
				else
				{
					result = false;
				}
				// VisibleString value in slot 116, stored as the text read.
				if (objDtgItems.Register(DataTypeId.VisibleString, "PB__DEVICE_CERTIFICATION", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__DEVICE_CERTIFICATION"), objCurrentCulture.NumberFormat);
					Dataset[116].Parameter = "PB__DEVICE_CERTIFICATION";
					Dataset[116].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_CERTIFICATION"));
				}
				else
				{
					result = false;
				}
				// Octet path for slot 117. It is converted and trimmed at the first backslash like
				// the installation date in slot 109.
				if (objDtgItems.Register(DataTypeId.Uint8, "PB__DEVICE_ASSEMBLY_DATE", false, DTGSVItemType.PARAMETER) != null)
				{
					Octets = (int[])objDtgItems.GetItemCurrentValue("PB__DEVICE_ASSEMBLY_DATE");
					objAppletItemManager.fncOctets2Ascii(ref Octets, ref ParameterValue);
					ParameterValue = ParameterValue.Split('\\')[0];
					Dataset[117].Parameter = "PB__DEVICE_ASSEMBLY_DATE";
					Dataset[117].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__DEVICE_ASSEMBLY_DATE"));
				}
				else
				{
					result = false;
				}
				// Slot 118 is the highest index written. Slots 119 to 121 of the 122-slot array
				// are never assigned in this method.
				if (objDtgItems.Register(DataTypeId.Uint16v, "PB__RUNNING_HOURS", false, DTGSVItemType.PARAMETER) != null)
				{
					ParameterValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PB__RUNNING_HOURS"), objCurrentCulture.NumberFormat);
					Dataset[118].Parameter = "PB__RUNNING_HOURS";
					Dataset[118].Value = ParameterValue;
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PB__RUNNING_HOURS"));
				}
				else
				{
					result = false;
				}
				// The flag is appended by string concatenation, so the trace ends in "ResultTrue"
				// or "ResultFalse" with no separator.
				DebugTrace.LogError(COMPONENT_NAME, "Finished FetchDatasetforDiagnosisComparisonResult" + result);
				// Reached only when no NullReferenceException occurred. Slots whose registration
				// failed stay in the returned array at their default value.
				return result;
			}
			catch (NullReferenceException ex)
			{
				// The message and stack trace are joined directly after the fixed text. Dataset
				// already refers to the new array at this point, so the caller sees every slot
				// filled before the exception and default values for the rest.
				DebugTrace.LogError(COMPONENT_NAME, "Exception in FetchDatasetforDiagnosisComparison" + ex.Message + ex.StackTrace);
				// objDtgItems was non-null on entry, so this branch applies only if it became null
				// during the sweep. It then returns the flag as it stood, which is still true if
				// no registration had failed.
				if (objDtgItems == null)
				{
					return result;
				}
			}
			// Every other NullReferenceException ends here with false, whatever the flag held. The
			// caller cannot tell a thrown exception from a failed registration by the return value
			// alone.
			return false;
		}
	}
}
