/*
 * Sets up a view's helpers and registers a fixed set of applet items when the host passes in its
 * applet item manager. The explicit IView method stores the manager and wraps it with the view
 * handle in a DTGSVItems instance. It then creates the menu, record and sequence managers on that
 * same instance, fetches objDlg, calls RegisterMenus, and registers items one after another. Each
 * Register result is compared with null; a null is logged and the next registration still runs. A
 * local flag collects failures from the device-side items so that one summary line can be logged
 * at the end. The result handed back to the host is ViewResultOK on every path.
 */
using System;
using System.Globalization;
using DRAVEVIO.DTM500.Library;

namespace BRALAVIK
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
	{
/// <summary>
/// Must run before any code that uses objDtgItems or the three managers, because all of them are
/// created here. A second call rebuilds every one of these fields from the new arguments and
/// registers the whole item list again on the new wrapper.
/// </summary>
ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
{
	objAppletItemManager = clsAppletItemManager;
	// lViewHandle is used only by this constructor; every Register and PutItemValue call below
	// goes through this one wrapper, which is built from both the manager and the handle.
	objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
	DebugTrace.LogError(COMPONENT_NAME,"Inside SetappletItemManager ");
	// Starts true and is cleared only by failed registrations from the object-limit block onward.
	// The private items, the menu-state item and the country code registered before that block log
	// a failure but leave it untouched.
	bool itemRegisterSucceeded = true;
	if(objDtgItems == null)
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to retrieve any items using DTGSVItems SetAppletItemManagRef ");
		// On this path no manager is created, RegisterMenus is not called and no item is
		// registered, yet the host still receives ViewResultOK.
		return ViewResult.ViewResultOK;
	}

	// The menu, record and sequence managers all take the same objDtgItems instance. They must be
	// created after it, because moving these lines above its construction would hand them whatever
	// objDtgItems held before.
	objMenuManager = new DTGMenuManager(objDtgItems);
	// CultureInfo(int) treats intCountrycode as a culture identifier, and an identifier the
	// runtime does not recognise makes the constructor throw. Nothing here catches that, so the
	// method would end before RegisterMenus and before any item is registered. The field's current
	// value is used; the &&private&&CountryCode item is registered only further down and is not
	// read here.
	objCurrentCulture = new CultureInfo(intCountrycode);        
	objRecordManager = new DTGRecordManager(objDtgItems);
	objSequenceManager = new DTGSequenceManager(objDtgItems);
	objDlg=Dlg.GetInstance;	
	// Runs after objMenuManager exists and before any item is registered in this method.
	RegisterMenus();
				
	// The first block registers &&private items with false as the third argument. A null result
	// here only writes an error line. For example, if &&private&&Connect fails, its line is
	// logged, the next Register still runs, and the flag stays true, so no summary line appears
	// unless a later item fails.
	if( null == objDtgItems.Register(DataTypeId.DataBoolean, "&&private_Fdt&&Locked", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register FDT_LOCK");
	}
	if( null == objDtgItems.Register(DataTypeId.DataInteger, "&&private&&Connect", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item connect");
	}
	if( null == objDtgItems.Register(DataTypeId.DataBoolean, "&&private&&PreparetoReleaseComm", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item connect");
	}
	if( null == objDtgItems.Register(DataTypeId.DataBoolean, "&&private&&PreparetoRelease", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item connect");
	}
	if( null == objDtgItems.Register(DataTypeId.DataString, "&&private&&PRINT_FILE", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item PrintFile");
	}
	// The three PBHWI items use different data types: integer for the id type and string for the
	// manufacturer extension and protocol variant.
	if( null == objDtgItems.Register(DataTypeId.DataInteger, "&&private&&PBHWIIdTypeID", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item ID Type");
	}
	if( null == objDtgItems.Register(DataTypeId.DataString, "&&private&&PBHWIManufacturerExtn", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item ManufacturerExtn");
	}
	if( null == objDtgItems.Register(DataTypeId.DataString, "&&private&&PBHWIProtocolVariant", false) )
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item Protocol Variant");
	}
	// This item uses the &&Menu_State&& prefix rather than &&private&&, but it is handled like the
	// private ones: a failure is logged and the flag is not cleared.
	if( null == objDtgItems.Register(DataTypeId.DataInteger, "&&Menu_State&&Connect", false) )
	{ 
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item MenuStateConnect");
	}

	// Called only after every private item and the menu-state item above have been registered, and
	// before the country code and all device items below. Moving it earlier would run it before
	// those registrations.
	SetConnectState();

    // Registered after SetConnectState. Like the private block, a failure here does not clear
    // itemRegisterSucceeded, and no value is written to this item in this method.
    if (null == objDtgItems.Register(DataTypeId.DataInteger, "&&private&&CountryCode", false))	
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register private applet item country code");						
	}



	//***SVD object list for Object Limit	 
	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"&&ObjectLimit&&TB1__SENSOR_MEAS_TYPE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item OBJECTLIMIT_PRIMARY_VALUE" );
		// From this block onward every failed registration clears the flag, so any single later
		// failure leads to the summary line at the end.
		itemRegisterSucceeded = false;
	}

	// The &&ObjectLimit&& items are all registered as DataTypeId.DataUnknown. Several of the same
	// base names, such as TB1__PRIMARY_VALUE_UNIT, are registered again further down without the
	// prefix as DataInteger with a fourth argument of 4. The prefixed and plain names are separate
	// registrations, and each is checked on its own.
	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"&&ObjectLimit&&TB1__PRIMARY_VALUE_UNIT", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item PRIMARY_UNITS");
		itemRegisterSucceeded = false;
	}

    // TB1__RJ_TYPE2 is registered before TB1__RJ_TYPE. The order only changes the order of log
    // lines, because each failure just sets the flag to false.
    if (null == objDtgItems.Register(DataTypeId.DataUnknown, "&&ObjectLimit&&TB1__RJ_TYPE2", false))
    {
        DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item OBJECTLIMIT_RJ_TYPE2");
        itemRegisterSucceeded = false;
    }

    if (null == objDtgItems.Register(DataTypeId.DataUnknown, "&&ObjectLimit&&TB1__RJ_TYPE", false))
    {
        DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item OBJECTLIMIT_RJ_TYPE");
        itemRegisterSucceeded = false;
    }

	// Both sensor-connection limit items are registered here. The plain TB1__SENSOR_CONNECTION and
	// TB1__SENSOR_CONNECTION2 items follow later with the fourth argument 4.
	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"&&ObjectLimit&&TB1__SENSOR_CONNECTION", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item WIRE_NUMBER1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"&&ObjectLimit&&TB1__SENSOR_CONNECTION2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item WIRE_NUMBER2" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"&&ObjectLimit&&TB1__LIN_TYPE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item SENSORTYPE1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"&&ObjectLimit&&TB1__LIN_TYPE2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item SENSORTYPE2" );
		itemRegisterSucceeded = false;
	}			

	//***SVD object list for Current Limit MAX + MIN
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"&&CurrentLimitMax&&TB1__DRIFT_DETECTION_ENABLE", false))
	{
		// TB1__DRIFT_DETECTION_ENABLE gets only a &&CurrentLimitMax&& integer item. Unlike the
		// external-value items further down, no &&CurrentLimitMin&& partner is registered for it.
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register Currnet Limit Object DRIFT MONITORING" );
		itemRegisterSucceeded = false;
	}

	//***SVD objects for Standard Parameters

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"PB__WRITE_LOCKING", true)) 
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD_WRITE_PROTECTION_SOFTWARE" );
		itemRegisterSucceeded = false;
	}

	// PB__WRITE_LOCKING, just above, is one of only three items that pass true as the third
	// argument; the others are PB__FEATURE__Enabled and PB__FEATURE__Supported. This item and
	// several later TB1__ items pass a fourth argument of 4, which every other call leaves out.
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__SENSOR_MEAS_TYPE", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object CFG_PV_SELECT" );
		itemRegisterSucceeded = false;
	}

	// The limit and bias items for both sensors are floats. For the second sensor the upper limit
	// is registered before the lower one, the reverse of the first sensor. This changes nothing
	// but the order of any error lines.
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__LOWER_SENSOR_LIMIT", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__UPPER_SENSOR_LIMIT", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__BIAS_1", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object BIAS_1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__UPPER_SENSOR_LIMIT_2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object SECONDARY_SENSOR_HIGH_LIMIT" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__LOWER_SENSOR_LIMIT_2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object SECONDARY_SENSOR_LOW_LIMIT" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__BIAS_2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object BIAS_2" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__EXTERNAL_RJ_VALUE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object CJCEXT_VALUE1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__EXTERNAL_RJ_VALUE2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object CJCEXT_VALUE2" );
		itemRegisterSucceeded = false;
	}
			
	//***SVD object list for Current Limit MAX + MIN
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE",false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item&&CurrentLimitMax&&TB1__EXTERNAL_RJ_VALUE2" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to register Object Limit Item&&CurrentLimitMin&&TB1__EXTERNAL_RJ_VALUE2" );
		itemRegisterSucceeded = false;
	}

	// AI1, AI2 and AI3 each get a PV_SCALE_0 and a PV_SCALE_1 float item; this method registers no
	// PV scale items for AI4.
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__PV_SCALE_0", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__PV_SCALE_0" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__PV_SCALE_1", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__PV_SCALE_1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__PV_SCALE_0", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__PV_SCALE_0" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__PV_SCALE_1", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__PV_SCALE_1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__PV_SCALE_0", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__PV_SCALE_0" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__PV_SCALE_1", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__PV_SCALE_1" );
		itemRegisterSucceeded = false;
	}

	// limitvalue scenario
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__PRIMARY_VALUE_UNIT",false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object PRIMARY_UNITS" );
		itemRegisterSucceeded = false;
	}
	// reffunction
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"PRIMARY_SENSOR_UNITS", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object PRIMAY_SENSOR_UNITS" );
		itemRegisterSucceeded = false;
	}

	// These unit and measurement-type names carry no block prefix such as TB1__, and none of them
	// passes the fourth argument.
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"SECONDARY_SENSOR_UNITS", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object SECONDARY_SENSOR_UNITS" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"MEASTYPE_SENSOR1", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object MEASTYPE_RUI1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"MEASTYPE_SENSOR2", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object MEASTYPE_RUI2" );
		itemRegisterSucceeded = false;
	}

	// Only indices 0 and 31 of the two fixed-point Y tables are registered. The bracketed index is
	// part of the name string passed to Register, so each index is a separate item name.
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__FIXPOINT_1_Y[0]", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE0_Y" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__FIXPOINT_2_Y[0]", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE0_Y" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat, "TB1__FIXPOINT_1_Y[31]", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE31_Y");
		itemRegisterSucceeded = false;
	}

	if (null == objDtgItems.Register(DataTypeId.DataFloat, "TB1__FIXPOINT_2_Y[31]", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE31_Y");
		itemRegisterSucceeded = false;
	}

	// From here to TB1__LIN_TYPE2, every registration passes the fourth argument 4. This includes
	// both connection items and the four fixed-point unit items.
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__SENSOR_CONNECTION", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object WIRE_NUMBER1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__SENSOR_CONNECTION2", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object WIRE_NUMBER2" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__FIXPOINT_IN_UNIT_1", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__FIXPOINT_IN_UNIT_2", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR2" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__FIXPOINT_OUT_UNIT_1", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__FIXPOINT_OUT_UNIT_2", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object OUPUT_ENG_UNIT_SENSOR2" );
		itemRegisterSucceeded = false;
	}

	// TB1__MAX_DRIFT is the only float item in this method that passes the fourth argument 4;
	// every other call with it registers an integer.
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"TB1__MAX_DRIFT", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object DRIFTMONITORING" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__LIN_TYPE", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object SENSORTYPE1" );
		itemRegisterSucceeded = false;
	}
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"TB1__LIN_TYPE2", false,4))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object SENSORTYPE2" );
		itemRegisterSucceeded = false;
	}

	// AI1__OUT_SCALE__EU_at_0 is registered here, ahead of the _Temp items.
	// AI1__OUT_SCALE__EU_at_100 and the AI2 to AI4 scale items come in the per-block sections
	// further down.
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__OUT_SCALE__EU_at_0", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__OUT_SCALE__EU_at_0" );
		itemRegisterSucceeded = false;
	}
	// Each of AI1 to AI4 gets an EU_at_0_Temp and an EU_at_100_Temp float item. These names are
	// distinct from the EU_at_0 and EU_at_100 items of the same block, so both sets exist side by
	// side.
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__OUT_SCALE__EU_at_0_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__OUT_SCALE__EU_at_0_Temp" );
		itemRegisterSucceeded = false;
	}
	if( null == objDtgItems.Register(DataTypeId.DataFloat, "AI1__OUT_SCALE__EU_at_100_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI1__OUT_SCALE__EU_at_0_Temp");
		itemRegisterSucceeded = false;
	}
	if( null == objDtgItems.Register(DataTypeId.DataFloat, "AI2__OUT_SCALE__EU_at_0_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI2__OUT_SCALE__EU_at_0_Temp");
		itemRegisterSucceeded = false;
	}
	if( null == objDtgItems.Register(DataTypeId.DataFloat, "AI2__OUT_SCALE__EU_at_100_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI2__OUT_SCALE__EU_at_0_Temp");
		itemRegisterSucceeded = false;
	}
	if( null == objDtgItems.Register(DataTypeId.DataFloat, "AI3__OUT_SCALE__EU_at_0_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI3__OUT_SCALE__EU_at_0_Temp");
		itemRegisterSucceeded = false;
	}
	if( null == objDtgItems.Register(DataTypeId.DataFloat, "AI3__OUT_SCALE__EU_at_100_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI3__OUT_SCALE__EU_at_0_Temp");
		itemRegisterSucceeded = false;
	}
	if (null == objDtgItems.Register(DataTypeId.DataFloat, "AI4__OUT_SCALE__EU_at_0_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__OUT_SCALE__EU_at_0_Temp");
		itemRegisterSucceeded = false;
	}
	if (null == objDtgItems.Register(DataTypeId.DataFloat, "AI4__OUT_SCALE__EU_at_100_Temp", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__OUT_SCALE__EU_at_0_Temp");
		itemRegisterSucceeded = false;
	}
			
	//****SVD object for the sensor1
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__OUT_SCALE__EU_at_100", false))
	{
		// Each AI block gets the same floats: the scale ends, FSAFE_VALUE, LO_LIM, LO_LO_LIM,
		// HI_LIM and HI_HI_LIM. For AI1 only the at_100 end is here, because its at_0 end was
		// registered above.
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__OUT_SCALE__EU_at_100" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__FSAFE_VALUE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__FSAFE_VALUE" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__LO_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__LO_LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__LO_LO_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__HI_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI1__HI_HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__HI_HI_LIM" );
		itemRegisterSucceeded = false;
	}
			

	//****SVD object for the sensor2
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__OUT_SCALE__EU_at_0", false))
	{
		// From AI2 on, both scale ends are registered at the start of each block, followed by the
		// same five items as AI1.
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__OUT_SCALE__EU_at_0" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__OUT_SCALE__EU_at_100", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__OUT_SCALE__EU_at_100" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__FSAFE_VALUE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__FSAFE_VALUE" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__LO_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__LO_LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__LO_LO_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__HI_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI2__HI_HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__HI_HI_LIM" );
		itemRegisterSucceeded = false;
	}

	//****SVD object for the sensor3
	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__OUT_SCALE__EU_at_0", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__OUT_SCALE__EU_at_0" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__OUT_SCALE__EU_at_100", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__OUT_SCALE__EU_at_100" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__FSAFE_VALUE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__FSAFE_VALUE" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__LO_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__LO_LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__LO_LO_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__HI_LIM" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataFloat,"AI3__HI_HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__HI_HI_LIM" );
		itemRegisterSucceeded = false;
	}
			
	//****SVD object for the sensor4
	if (null == objDtgItems.Register(DataTypeId.DataFloat,"AI4__OUT_SCALE__EU_at_0", false))
	{
		// The AI4 block has the same shape as AI2 and AI3, and its failures clear the flag in the
		// same way.
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__OUT_SCALE__EU_at_0");
		itemRegisterSucceeded = false;
	}

	if (null == objDtgItems.Register(DataTypeId.DataFloat,"AI4__OUT_SCALE__EU_at_100", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__OUT_SCALE__EU_at_100");
		itemRegisterSucceeded = false;
	}

	if (null == objDtgItems.Register(DataTypeId.DataFloat,"AI4__FSAFE_VALUE", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__FSAFE_VALUE");
		itemRegisterSucceeded = false;
	}

	if (null == objDtgItems.Register(DataTypeId.DataFloat,"AI4__LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__LO_LIM");
		itemRegisterSucceeded = false;
	}

	if (null == objDtgItems.Register(DataTypeId.DataFloat,"AI4__LO_LO_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__LO_LO_LIM");
		itemRegisterSucceeded = false;
	}

	if (null == objDtgItems.Register(DataTypeId.DataFloat,"AI4__HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__HI_LIM");
		itemRegisterSucceeded = false;
	}

	if (null == objDtgItems.Register(DataTypeId.DataFloat,"AI4__HI_HI_LIM", false))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AI4__HI_HI_LIM");
		itemRegisterSucceeded = false;
	}
			
	//****SVD object for the status
	if( null == objDtgItems.Register(DataTypeId.DataInteger,"AI1__OUT_SCALE__Units_Index", false))
	{
		// Each AI block gets an integer Units_Index item and an OUT_UNIT_TEXT item. The text items
		// are registered as DataTypeId.DataUnknown, alternating index and text from AI1 to AI4.
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__OUT_SCALE__Units_Index" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"AI1__OUT_UNIT_TEXT", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI1__OUT_UNIT_TEXT" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"AI2__OUT_SCALE__Units_Index", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2__OUT_SCALE__Units_Index" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"AI2__OUT_UNIT_TEXT", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI2_OUT_UNIT_TEXT" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"AI3__OUT_SCALE__Units_Index", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3__OUT_SCALE__Units_Index" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"AI3__OUT_UNIT_TEXT", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI3_OUT_UNIT_TEXT" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"AI4__OUT_SCALE__Units_Index", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI4__OUT_SCALE__Units_Index" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataUnknown,"AI4__OUT_UNIT_TEXT", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object AI4_OUT_UNIT_TEXT" );
		itemRegisterSucceeded = false;
	}
			
	//***SVD object for the retrieval of profile_Revision_Hex
	if( null == objDtgItems.Register(DataTypeId.DataString,"PB__BLOCK_OBJECT__Profile_Revision_Hex", false))
	{
		// The profile revision is registered under two names: the _Hex name as a string here and
		// the plain name as an integer next.
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register PB__BLOCK_OBJECT__Profile_Revision_Hex" );
		itemRegisterSucceeded = false;
	}

	if( null == objDtgItems.Register(DataTypeId.DataInteger,"PB__BLOCK_OBJECT__Profile_Revision", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register PB__BLOCK_OBJECT__Profile_Revision" );
		itemRegisterSucceeded = false;
	}

	// The two PB__FEATURE items pass true as the third argument, like PB__WRITE_LOCKING.
	// STATUS_SUPPORTED, between them, is a boolean registered with false.
	if( null == objDtgItems.Register(DataTypeId.DataUnknown, "PB__FEATURE__Enabled", true))
	{
		DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectPB__FEATURE__Enabled");
		itemRegisterSucceeded = false;
	}

	if(null == objDtgItems.Register(DataTypeId.DataBoolean ,"STATUS_SUPPORTED" ,false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD ObjectSTATUS_SUPPORTED");
		itemRegisterSucceeded = false;
	}

	if(null == objDtgItems.Register(DataTypeId.DataUnknown ,"PB__FEATURE__Supported" , true ))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD ObjectPB__FEATURE__Supported");
		itemRegisterSucceeded = false;
	}

	// Both timestamp items and Version are registered as strings and are given no value here.
	if(null == objDtgItems.Register(DataTypeId.DataString, "TIMESTAMP_UPLOAD", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object TIMESTAMP_UPLOAD");
		itemRegisterSucceeded = false;
	} 

	if(null == objDtgItems.Register(DataTypeId.DataString, "TIMESTAMP_DOWNLOAD", false))
	{
		DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object TIMESTAMP_DOWNLOAD");
		itemRegisterSucceeded = false;
	}
    if( null == objDtgItems.Register(DataTypeId.DataString,"Version", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object DEVICE_VERSION");
        itemRegisterSucceeded = false;
    }

    // The tag and the descriptor are each registered under two names. One is a &&private_PM&&
    // string item; the other is a DataUnknown item, TAG or PB__DESCRIPTOR.
    if(null == objDtgItems.Register(DataTypeId.DataString,"&&private_PM&&TagName", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object&&private_PM&&TagName");
        itemRegisterSucceeded = false;
    }

    if( null == objDtgItems.Register(DataTypeId.DataUnknown, "TAG",false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD ObjectTAG");
        itemRegisterSucceeded = false;
    }

    if(null == objDtgItems.Register(DataTypeId.DataString,"&&private_PM&&Descriptor", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object&&private_PM&&Descriptor");
        itemRegisterSucceeded = false;
    }

    if( null == objDtgItems.Register(DataTypeId.DataUnknown, "PB__DESCRIPTOR", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object PB__DESCRIPTOR");
        itemRegisterSucceeded = false;
    }

    // From &&private&&CommunicationActive onward, &&private items clear itemRegisterSucceeded on
    // failure, unlike those in the first block. How a failure counts depends on where the call
    // sits, not on the name prefix.
    if(null == objDtgItems.Register(DataTypeId.DataBoolean,"&&private&&CommunicationActive", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object &&private&&CommunicationActive");
        itemRegisterSucceeded = false;
    }

    //Device support
    if( null == objDtgItems.Register(DataTypeId.DataInteger, "&&private&&UserLevel",false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object &&private&&UserLevel");
        itemRegisterSucceeded = false;
    }

    if( null == objDtgItems.Register(DataTypeId.DataString,"&&private&&PAModulesDefault", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object &&private&&PAModulesDefault");
        itemRegisterSucceeded = false;
    }

    if( null == objDtgItems.Register(DataTypeId.DataBoolean,"&&private&&PAModulesAreMutuallyExclusive", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object &&private&&PAModulesAreMutuallyExclusive");
        itemRegisterSucceeded = false;
    }

    if( null == objDtgItems.Register(DataTypeId.DataBoolean,"&&private&&PROFIBUSStatusEncoding", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object &&private&&PROFIBUSStatusEncoding");
        itemRegisterSucceeded = false;
    }

    if( null == objDtgItems.Register(DataTypeId.DataBoolean,"&&private&&PROFIBUSCondensedStatus", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object &&private&&PROFIBUSCondensedStatus");
        itemRegisterSucceeded = false;
    }
    else
    {
        // The value is written only in the else branch, so true reaches the condensed-status item
        // only after its registration returned non-null. The neighbouring encoding and
        // expanded-status items are registered without a value.
        objDtgItems.PutItemValue("&&private&&PROFIBUSCondensedStatus", true);
    }
    if( null == objDtgItems.Register(DataTypeId.DataBoolean,"&&private&&PROFIBUSExpandedStatus", false))
    {
        DebugTrace.LogError(COMPONENT_NAME,"Failed to Register SVD Object &&private&&PROFIBUSExpandedStatus");
        itemRegisterSucceeded = false;
    }

    // Example: if only AI2__HI_LIM fails, its own error line is logged, the flag becomes false,
    // every later registration still runs, and this summary line is logged once. If only a
    // first-block private item fails, the flag stays true and this line is skipped.
    if (itemRegisterSucceeded == false)
    {
        DebugTrace.LogError(COMPONENT_NAME, "Some objects failed to register in AlwaysView");
    }
	// The same result is returned whether or not any registration failed. A caller cannot tell
	// from the return value which items are missing; only the logged lines show that.
	return ViewResult.ViewResultOK;
}

	}
}
