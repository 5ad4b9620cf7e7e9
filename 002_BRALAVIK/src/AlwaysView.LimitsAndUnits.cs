/*
 * Maps sensor type numbers to a display unit code and to low and high sensor limits, and converts
 * temperatures between Kelvin, Celsius, Fahrenheit and Rankine, clamping the result to the float
 * range. Free-style types 240 and 241 do not use fixed values: they read their unit and the ends
 * of their fixpoint curve from device items through objDtgItems, parsing numbers with
 * objCurrentCulture. Small predicates test unit codes and whether a named item is set to
 * free-style. A write-only property sets the drift detection items. A validity check writes each
 * item's current value back to see whether the device accepts it, and records rejects in
 * s_StatusInfo.
 */
using System;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
	{
#region limitFunc

		/// <summary>
		/// Based on the sensor type the display and low limit unit will be decided.
		/// </summary>
		/// <param name="intSensorTypeNumber"></param>
		/// <returns>unit code based on the sensor</returns>
		/// <remarks></remarks>
		private double fncGetSensorLimitUnit(int intSensorTypeNumber)
		{
			double dblReturnEngineeringUnit = 0;
			// The unit follows only from the measurement category of the sensor type, so sensors
			// in the same category share one unit code, except free-style sensors, which read
			// theirs from the device.
			switch (fncGetMeasurmentCategoryFromSensor(intSensorTypeNumber))
			{
				case Constants.EnmMeasurementCategory.MCResistance:
                    dblReturnEngineeringUnit = Constants.UNIT_OHM;
					break;
				case Constants.EnmMeasurementCategory.MCTemperature:
                    dblReturnEngineeringUnit = Constants.UNIT_C;
					break;
				case Constants.EnmMeasurementCategory.MCVoltage:
                    dblReturnEngineeringUnit = Constants.UNIT_MV;
					break;
				case Constants.EnmMeasurementCategory.MCOff:
                    dblReturnEngineeringUnit = Constants.UNIT_NONE;
					break;
				case Constants.EnmMeasurementCategory.MCFree:
					object freeStyleUnit;
					// Type 240 uses the first free-style unit item; every other type in the
					// free-style category reads the second one.
					if (intSensorTypeNumber == 240)
					{
                        freeStyleUnit = this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_1");
					}
					else {
                        freeStyleUnit = this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_OUT_UNIT_2");
					}

					// A null item value falls back to UNIT_SPL. The cast unboxes, so a non-null
					// value must be stored as a boxed double.
					if (freeStyleUnit != null)
					{
                        dblReturnEngineeringUnit = (double)freeStyleUnit;
					}
					else {
                        dblReturnEngineeringUnit = Constants.UNIT_SPL;
					}
					break;
				default:
                    // Categories not listed above, including any new ones, also get UNIT_SPL.
                    dblReturnEngineeringUnit = Constants.UNIT_SPL;
					break;
			}
			return (dblReturnEngineeringUnit);
		}


		/// <summary>
		/// Based on the sensor type the lower sensor limit will be returned.
		/// </summary>
		/// <param name="intSensorTypeNumber"></param>
		/// <returns>Low limit based on the sensor type selection</returns>
		/// <remarks></remarks>
		private double fncGetSensorLowLimit(int intSensorTypeNumber)
		{
			double dblFreeStyleLoTemp = 0;
			double dblFreestyleHiTemp = 0;
			double dblReturnLowTemp = 0;
			// Branches are tested in order and the first match wins, so a type listed in two
			// branches takes the earlier value. For example, type 110 falls in the 109 to 112
			// range and returns -200.
			if (intSensorTypeNumber == 248 || intSensorTypeNumber == 246)
			{
                dblReturnLowTemp = 0;
			}
			else if (intSensorTypeNumber == 242 || intSensorTypeNumber == 243 || (intSensorTypeNumber >= 100 && intSensorTypeNumber <= 105) || (intSensorTypeNumber >= 106 && intSensorTypeNumber <= 108) || (intSensorTypeNumber >= 109 && intSensorTypeNumber <= 112) || intSensorTypeNumber == 114 || intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
			{
                dblReturnLowTemp =- 200;
			}
			else if ((intSensorTypeNumber >= 122 && intSensorTypeNumber <= 125))
			{
                dblReturnLowTemp = -60;
			}
			else if (intSensorTypeNumber == 126 || intSensorTypeNumber == 127 || intSensorTypeNumber == 136 || intSensorTypeNumber == 137)
			{
                dblReturnLowTemp = -50;
			}
			else if (intSensorTypeNumber == 249 || intSensorTypeNumber == 247)
			{
                dblReturnLowTemp = -125;
			}
			else if ((intSensorTypeNumber >= 128 && intSensorTypeNumber <= 130))
			{
                // Types 128 to 130 share a low limit of 0 but get different high limits in
                // fncGetSensorHighLimit: 1820 for type 128 and 2315 for types 129 and 130.
                dblReturnLowTemp = 0;
			}
			else if (intSensorTypeNumber == 131 || intSensorTypeNumber == 133 || intSensorTypeNumber == 134 || intSensorTypeNumber == 135 || intSensorTypeNumber == 138)
			{
                dblReturnLowTemp =-270;
			}
			//free style
			else if (intSensorTypeNumber == 240 || intSensorTypeNumber == 241)
			{
				switch (intSensorTypeNumber)
				{
					case 240:
						dblFreeStyleLoTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_1_Y[0]"), this.objCurrentCulture.NumberFormat);
						dblFreestyleHiTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_1_Y[31]"), this.objCurrentCulture.NumberFormat);
						break;
					case 241:
                        dblFreeStyleLoTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_2_Y[0]"), this.objCurrentCulture.NumberFormat);
                        dblFreestyleHiTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_2_Y[31]"), this.objCurrentCulture.NumberFormat);
						break;
				}
				// The smaller end is taken so a falling curve still gives its minimum: Y[0]=150
				// and Y[31]=-20 return -20.
				if (dblFreestyleHiTemp <= dblFreeStyleLoTemp)
				{
					dblReturnLowTemp = dblFreestyleHiTemp;
				}
				else {
					dblReturnLowTemp = dblFreeStyleLoTemp;
				}

			}
			else {
                // Any type not matched above, such as 200, gets a low limit of 0.
                dblReturnLowTemp = 0;
			}
			return (dblReturnLowTemp);
		}

		/// <summary>
		/// Based on the sensor type the high sensor limit will be returned.
		/// </summary>
		/// <param name="intSensorTypeNumber"></param>
		/// <returns>High Limit of the sensor based on its type</returns>
		/// <remarks></remarks>
		private double fncGetSensorHighLimit(int intSensorTypeNumber)
		{
			double dblFreeStyleLoTemp = 0;
			double dblFreestyleHiTemp = 0;
			double dblReturnHighTemp = 0;
			// Types 139 and 140 share the -200 low limit with this group but are left out here,
			// because they have their own high limits of 900 and 600 further down.
			if (intSensorTypeNumber == 242 || intSensorTypeNumber == 243 || (intSensorTypeNumber >= 100 && intSensorTypeNumber <= 105) || (intSensorTypeNumber >= 106 && intSensorTypeNumber <= 108) || (intSensorTypeNumber >= 109 && intSensorTypeNumber <= 112) || intSensorTypeNumber == 114)
			{
                dblReturnHighTemp = 850;
			}
			else if (intSensorTypeNumber == 126 || intSensorTypeNumber == 127)
			{
                dblReturnHighTemp = 200;
			}
			else if ((intSensorTypeNumber >= 122 && intSensorTypeNumber <= 125))
			{
                dblReturnHighTemp = 250;
			}
			else if (intSensorTypeNumber == 248)
			{
                dblReturnHighTemp = 500;
			}
			else if (intSensorTypeNumber == 246)
			{
                dblReturnHighTemp = 5000;
			}
			else if (intSensorTypeNumber == 249)
			{
                dblReturnHighTemp = 125;
			}
			else if (intSensorTypeNumber == 247)
			{
                dblReturnHighTemp = 1100;
			}
			else if (intSensorTypeNumber == 128)
			{
                dblReturnHighTemp = 1820;
			}
			else if (intSensorTypeNumber == 129 || intSensorTypeNumber == 130)
			{
                dblReturnHighTemp = 2315;
			}
			else if (intSensorTypeNumber == 131)
			{
                dblReturnHighTemp = 1000;
			}
			else if (intSensorTypeNumber == 133)
			{
                dblReturnHighTemp = 1200;
			}
			else if (intSensorTypeNumber == 134)
			{
                dblReturnHighTemp = 1372;
			}
			else if (intSensorTypeNumber == 135)
			{
                dblReturnHighTemp = 1300;
			}
			else if (intSensorTypeNumber == 136 || intSensorTypeNumber == 137)
			{
                dblReturnHighTemp = 1768;
			}
			else if (intSensorTypeNumber == 138)
			{
                dblReturnHighTemp = 400;
			}
			else if (intSensorTypeNumber == 139)
			{
                dblReturnHighTemp = 900;
			}
			else if (intSensorTypeNumber == 140)
			{
                dblReturnHighTemp = 600;
			}
			//free style
			else if (intSensorTypeNumber == 240 || intSensorTypeNumber == 241)
			{
				// This reads the same fixpoint ends as fncGetSensorLowLimit, so the two methods
				// always agree on which table a free-style type uses.
				switch (intSensorTypeNumber)
				{
					case 240:
                        dblFreeStyleLoTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_1_Y[0]"), this.objCurrentCulture.NumberFormat);
                        dblFreestyleHiTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_1_Y[31]"), this.objCurrentCulture.NumberFormat);
						break;
					case 241:
                        dblFreeStyleLoTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_2_Y[0]"), this.objCurrentCulture.NumberFormat);
                        dblFreestyleHiTemp = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("TB1__FIXPOINT_2_Y[31]"), this.objCurrentCulture.NumberFormat);
						break;
				}
				// The larger end is taken, mirroring the low limit. With Y[0]=150 and Y[31]=-20
				// the high limit is 150, so the pair becomes -20 to 150. If both ends are equal,
				// the low and high limits are the same value.
				if (dblFreestyleHiTemp <= dblFreeStyleLoTemp)
				{
					dblReturnHighTemp = dblFreeStyleLoTemp;
				}
				else {
					dblReturnHighTemp = dblFreestyleHiTemp;
				}
			}
			else {
                // Unmatched types return 0 here as well, so a type such as 200 ends up with both
                // limits at 0.
                dblReturnHighTemp = 0;
			}
			return (dblReturnHighTemp);
		}


#endregion

        /// <summary>
        /// Function to check whether unit is Resistive
        /// </summary>
        /// <param name="dblUnit">unit</param>
        /// <returns>Return true/false</returns>
        /// /// <remarks></remarks>
        private static bool isResUnit(double dblUnit)
        {
            // Unit codes are compared exactly as doubles, which works because they are whole codes
            // set from constants and not computed values.
            if (dblUnit == Constants.UNIT_OHM)
                return (true);
            else
                return (false);
        }

        /// <summary>
        /// strObject is the name of a device item that holds a sensor type selection, not the
        /// sensor number itself. The item is looked up by name, its current value is parsed with
        /// the current culture and compared with Constants.FREESTYLE.
        /// </summary>
        private bool isFreeStyle(string  strObject)
        {
            object objSensorType = null;
            ulong rdItem = 0;
            // The starting value is overwritten by the read below before it is compared.
            double selectedSensorType = 2;
            rdItem = this.objDtgItems.GetItemByName(strObject);
            objSensorType = this.objDtgItems.GetItemCurrentValue(rdItem);
            selectedSensorType = Convert.ToDouble(objSensorType, this.objCurrentCulture.NumberFormat);
            if (selectedSensorType == Constants.FREESTYLE)
                return (true);
            else
                return (false);

        }
        /// <summary>
        /// Function to check whether unit is Voltage
        /// </summary>
        /// <param name="dblUnit">unit</param>
        /// <returns>Return true/false</returns>
        /// /// <remarks></remarks>
        private static bool isVolUnit(double dblUnit)
        {
            // Only the millivolt code counts as voltage; any other voltage unit code returns
            // false.
            if (dblUnit == Constants.UNIT_MV)
                return (true);
            else
                return (false);
        }

		/// <summary>
		/// Used to controll the drift detection
		/// </summary>
		/// <value>True/false</value>
		/// <returns></returns>
		/// <remarks></remarks>
		internal bool allowDriftDetection
		{
			// The property is write-only. lastResult keeps only the return code of the last write,
			// so a failure of the first write when disabling is overwritten.
			set
			{
				// Disabling clears both the plain item and the "&&CurrentLimitMax&&" prefixed
				// item. Enabling sets only the prefixed item, so the plain item keeps whatever
				// value it had before.
				if (!value)
				{
                    this.lastResult = this.objDtgItems.PutItemValue("TB1__DRIFT_DETECTION_ENABLE", 0);
                    this.lastResult = this.objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__DRIFT_DETECTION_ENABLE", 0);
				}
				else {
                    this.lastResult = this.objDtgItems.PutItemValue("&&CurrentLimitMax&&TB1__DRIFT_DETECTION_ENABLE", 1);
				}

			}
		}
		#region StatusMembers
		/// <summary>
		/// Used to validate every item in the always view
		/// </summary>
		/// <param name="dataTypeID"></param>
		/// <param name="strSVDObjectName"></param>
		/// <param name="intCount"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool SingleDataAccessCheckValidity(DataTypeId dataTypeID, string strSVDObjectName, int intCount)
		{
			// The check registers the item, reads its current value and writes that same value
			// back. The device's return code for that write decides validity, so a value the
			// device rejects marks the item invalid.
			GeneralCodes rc = default(GeneralCodes);
			bool IsValid = true;
			object currentValue = null;
            int[] intcurrentValue = new int[32];

			//  Obtain item information.
            if (this.objDtgItems.Register(dataTypeID, strSVDObjectName, false, DTGSVItemType.DI) != null)
			{
                // Array items are read as int[], so an INT32_ARRAY item must hold an int array or
                // the cast throws. The preset array is replaced by the value that is read.
                if (dataTypeID == DataTypeId.INT32_ARRAY)
                {
                    intcurrentValue = (int[])this.objDtgItems.GetItemCurrentValue(strSVDObjectName);
                    rc = this.objDtgItems.PutItemValue(strSVDObjectName, intcurrentValue);
                }
                else
                {
                    currentValue = this.objDtgItems.GetItemCurrentValue(strSVDObjectName);
                    rc = this.objDtgItems.PutItemValue(strSVDObjectName, currentValue);
                }
				
				//  Verify that the return code is valid.
				if (rc != GeneralCodes.OK)
				{
					IsValid = false;
					// On failure the slot at intCount is filled with the description, name and
					// index, so intCount must be a valid index into s_StatusInfo. Valid items
					// leave their slot untouched.
					s_StatusInfo[intCount].description = "Value not valid for '" + strSVDObjectName + "'";
					s_StatusInfo[intCount].name = strSVDObjectName;
					s_StatusInfo[intCount].index = intCount;
				}
                // The item is unregistered after the check whatever the result, so each call
                // registers and unregisters one item. If Register returns null, nothing is checked
                // and the method returns true.
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName(strSVDObjectName));
			}
			return IsValid;
		}
		#endregion

		/// <summary>
		/// Method to convert a temperature between Kelvin, Celsius, Fahrenheit and Rankine.
		/// </summary>
		/// <param name="InitialTemp">Input Temperature</param>
		/// <param name="ConvFrom">Unit code of the input temperature</param>
		/// <param name="ConvTo">Unit code of the result</param>
		/// <returns>Converted Temperature</returns>
		/// <remarks></remarks>
		private double ConvertTemp(double InitialTemp, double ConvFrom, double ConvTo)
		{
			double siTemp = 0;
			// Equal units return the input unchanged and unrounded. Every other path first rounds
			// the input to two decimals.
			if (ConvFrom == ConvTo)
			{
				siTemp = InitialTemp;
			}
			else {
				try
				{
					InitialTemp = Math.Round(InitialTemp, 2);
					// The unit codes are doubles converted to Int32 so they can be switched on. A
					// source unit outside K, C, F and R falls to the default case and returns the
					// rounded input.
					switch (Convert.ToInt32(ConvFrom, this.objCurrentCulture.NumberFormat))
					{
						case Constants.UNIT_K:
							if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_C)
							{
								siTemp = InitialTemp - 273.15;
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_F)
							{
                                // Kelvin to Fahrenheit goes through Celsius first: 300 K gives
                                // 26.85 C, then 26.85 × 1.8 + 32 = 80.33 F.
                                siTemp = (InitialTemp - 273.15) * (9d / 5d) + 32d;
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_R)
							{
                                siTemp = InitialTemp * (9d / 5d);
							}
							else {
								// In every source branch, a target unit that is not one of the
								// other three temperature units returns the rounded input
								// unchanged.
								siTemp = InitialTemp;
							}
							break;
						case Constants.UNIT_C:
							if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_K)
							{
								siTemp = InitialTemp + 273.15;
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_F)
							{
                                // For example, 100 C gives 100 × 1.8 + 32 = 212 F. 491.67 is
                                // 273.15 × 1.8, so C to R equals converting to Kelvin and
                                // multiplying by 9/5.
                                siTemp = InitialTemp * (9d / 5d) + 32;
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_R)
							{
                                siTemp = InitialTemp * (9d / 5d) + 491.67;
							}
							else {
								siTemp = InitialTemp;
							}
							break;

						case Constants.UNIT_F:
							if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_C)
							{
								// The reverse case: 212 F gives (212 − 32) / 1.8 = 100 C.
								siTemp = (InitialTemp - 32) / 1.8;
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_K)
							{
								siTemp = ((InitialTemp - 32) / 1.8) + 273.15;
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_R)
							{
                                siTemp = InitialTemp + 459.67;
							}
							else {
								siTemp = InitialTemp;
							}
							break;

						case Constants.UNIT_R:
							if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_C)
							{
                                siTemp = (InitialTemp - 491.67) * (5d / 9d);
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_K)
							{
                                // Rankine and Kelvin share a zero point, so this is a pure scale:
                                // 540 R gives 300 K.
                                siTemp = InitialTemp * (5d / 9d);
							}
							else if (Convert.ToInt32(ConvTo, this.objCurrentCulture.NumberFormat) == Constants.UNIT_F)
							{
                                siTemp = InitialTemp - 459.67;
							}
							else {
								siTemp = InitialTemp;
							}
							break;
						default:
							siTemp = InitialTemp;
							break;
					}
				}
				catch (NullReferenceException)
				{
					DebugTrace.LogError("AlwaysView", "Conversion Error in ConvertTemp");
                    siTemp = 0;
				}
			}
			//checks current value is less than the value it could able to accept
			if (siTemp > float.MaxValue)
			{
                siTemp = Convert.ToDouble(string.Format(this.objCurrentCulture, "{0:0.00}", float.MaxValue), this.objCurrentCulture);
			}
            //checks current value is greater than the value it could able to accept
			if (siTemp < float.MinValue)
			{
                // The lower clamp works the same way using float.MinValue.
                siTemp = Convert.ToDouble(string.Format(this.objCurrentCulture, "{0:0.00}", float.MinValue), this.objCurrentCulture);
			}
			return (siTemp);
		}

	}
}
