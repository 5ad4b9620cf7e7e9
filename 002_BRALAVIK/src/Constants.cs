using System;

namespace BRALAVIK
{
    /// <summary>
    /// Keys, codes and limits shared by the setup, simulation, calibration and diagnosis screens.
    /// Most string values are looked up by name elsewhere, so changing a value here breaks that
    /// lookup.
    /// </summary>
    public static class Constants
    {
        #region Constants

        public const string ResourceNamespace = "DRAVEVIO_DTM_TTX300-PA";

        /// <summary>
        /// The "&amp;&amp;private&amp;&amp;" prefix marks applet items that are not device
        /// parameters, which keeps them apart from the plain parameter keys in the SVD region.
        /// </summary>
        public const string PRIV_APPLETITEM_PA_STATUS_ENCODING = "&&private&&PROFIBUSStatusEncoding";
        public const string PRIV_APPLETITEM_PA_CONDENSED_STATUS = "&&private&&PROFIBUSCondensedStatus";
        public const string PRIV_APPLETITEM_PA_EXPANDED_STATUS = "&&private&&PROFIBUSExpandedStatus";

        /// <summary>
        /// Upload and download sequence states share the "&amp;&amp;Sequence_State&amp;&amp;"
        /// prefix. Only the suffix tells them apart.
        /// </summary>
        public const string SEQUENCE_STATE_UPLOAD = "&&Sequence_State&&UPLOAD";
        public const string SEQUENCE_STATE_DOWNLOAD = "&&Sequence_State&&DOWNLOAD";

        /// <summary>
        /// The set of Menu Actions that are allowed from the 'Connect' menu state.
        /// </summary>
        /// <remarks>Note that we also allow the following parental menus for the submenus.
        /// Network, Debug (also SubConnect) and About
        /// and the following top-level menus: Device Action, Fonts.
        /// </remarks>
        public const string PRIVATE_MENUSTATE_CONNECT = "&&Menu_State&&Connect";

        /// <summary>
        /// The set of Menu Actions that are allowed when the device is NOT connected.
        /// </summary>
        public const string PRIVATE_MENUSTATE_MAINTAINENCE = "&&Menu_State&&Resets";

        /// <summary>
        /// Menu states share the "&amp;&amp;Menu_State&amp;&amp;" prefix. The suffix here matches
        /// MENU_FW_UPDATE.
        /// </summary>
        public const string PRIVATE_MENUSTATE_FWUPDATE = "&&Menu_State&&FirmwareUpdate";

        public const string PRIV_APPLETITEM_PAMODULES = "&&private&&PAModulesDefault";
        public const string PRIV_APPLETITEM_PA_MODULES_SELECTED = "&&private&&PAModulesSelected";
        public const string PRIV_APPLETITEM_PA_MODULES_ARE_MUTUALLY_EXCLUSIVE= "&&private&&PAModulesAreMutuallyExclusive";
        
        /// <summary>
        /// CURRENTMAXLIMIT and CURRENTMINLIMIT are prefixes that end in "&amp;&amp;". A parameter
        /// key is appended directly after them, as CURRENTLIMIT_MAX_DRIFTMONITORING shows.
        /// </summary>
        public const string CURRENTMAXLIMIT = "&&CurrentLimitMax&&";
        public const string CURRENTMINLIMIT = "&&CurrentLimitMin&&";

        #endregion

        #region Menu Constants

        /// Top Level Menus.
        public const string MENU_CONNECT = "Connect";
        public const string MENU_DISCONNECT = "Disconnect";

        //Old menus
        public const string MENU_MAIN_OPERATION = "MainOperation";

        public const string MENU_PARAMETERIZE = "Parameterize";
        public const string MENU_EASY_SETUP = "EasySetUp";

        public const string MENU_OPERATE = "Operate";
        /// <summary>
        /// Menu names must match the page definitions that the menu actions are mapped to.
        /// </summary>
        public const string MENU_SIMULATION = "Simulation";
        public const string MENU_CALIBRATION = "Calibration";
        public const string MENU_CONFIGURATION = "Configuration";
        public const string MENU_DIAGNOSIS = "Diagnosis";
        /// <summary>
        /// The constant is named EXTRAS, but its string is "Reset". Lookups go by the string value.
        /// </summary>
        public const string MENU_EXTRAS = "Reset";
        public const string MENU_FW_UPDATE = "FirmwareUpdate";



        public const string MENU_WRITE_PROT = "WriteProtection";

        public const string MENU_IDENTIFICATION = "Identification";
        public const string MENU_ABOUT = "About";
        
        public const string MENU_PRINT = "Print";

        // Connect menu as defined in DRAVEVIO_DTM_TTX300_PA_pages.xml and the actions that are mapped to the menu items.
        public const string MENU_MENUSETSLAVEADDR = "MenuSetSlaveAddr";
        /// <summary>
        /// These connect-menu items map directly to upload and download actions.
        /// </summary>
        public const string MENU_LOADFROMDEVICE = "LoadFromDevice";
        public const string MENU_SAVETODEVICE = "SaveToDevice";
        public const string MENU_LOADFROMDATABASE = "LoadFromDataBase";
        public const string MENU_SAVETODATABASE = "SaveToDataBase";



        public const string MENU_CONFIGUREMODULES = "ConfigureModules";
        #endregion

        #region SVD constants
        //Calibration
        public const string SVD_CALIB_LOWTRIM1 = "TB1__CAL_POINT_LO1";
        public const string SVD_CALIB_LOWTRIM2 = "TB1__CAL_POINT_LO2";
        public const string SVD_CALIB_HIGHTRIM1 = "TB1__CAL_POINT_HI1";
        public const string SVD_CALIB_HIGHTRIM2 = "TB1__CAL_POINT_HI2";
        public const string SVD_CALIB_SECONDARYVALUE = "TB1__SECONDARY_VALUE_1__Value";

        //Simulate
        //Blocks AI1 and AI2
        public const string SVD_AI1_SIMULATE_ENABLED = "AI1__SIMULATE__Simulate_Enabled";
        public const string SVD_AI2_SIMULATE_ENABLED = "AI2__SIMULATE__Simulate_Enabled";
        public const string SVD_AI3_SIMULATE_ENABLED = "AI3__SIMULATE__Simulate_Enabled";
        public const string SVD_AI4_SIMULATE_ENABLED = "AI4__SIMULATE__Simulate_Enabled";
        public const string SVD_DI1_SIMULATE_ENABLED = "DI1__SIMULATE__Simulate_Enabled";
        public const string SVD_DI2_SIMULATE_ENABLED = "DI2__SIMULATE__Simulate_Enabled";
        public const string SVD_AO_SIMULATE_ENABLED = "AO__SIMULATE__Simulate_Enabled";

        
        
        public const string SVD_AI1_SIMULATE_VALUE = "AI1__SIMULATE__Simulate_Value";
        public const string SVD_AI2_SIMULATE_VALUE = "AI2__SIMULATE__Simulate_Value";
        public const string SVD_AI3_SIMULATE_VALUE = "AI3__SIMULATE__Simulate_Value";
        public const string SVD_AI4_SIMULATE_VALUE = "AI4__SIMULATE__Simulate_Value";
        public const string SVD_AO_SIMULATE_VALUE = "AO__SIMULATE__Simulate_Value";
        public const string SVD_DI1_SIMULATE_VALUE = "DI1__SIMULATE__Simulate_Value";
        public const string SVD_DI2_SIMULATE_VALUE = "DI2__SIMULATE__Simulate_Value";

        public const string SVD_AI1_SIMULATE_STATUS = "AI1__SIMULATE__Simulate_Status";
        public const string SVD_AI2_SIMULATE_STATUS = "AI2__SIMULATE__Simulate_Status";
        public const string SVD_AI3_SIMULATE_STATUS = "AI3__SIMULATE__Simulate_Status";
        public const string SVD_AI4_SIMULATE_STATUS = "AI4__SIMULATE__Simulate_Status";
        public const string SVD_AO_SIMULATE_STATUS = "AO__SIMULATE__Simulate_Status";
        public const string SVD_DI1_SIMULATE_STATUS = "DI1__SIMULATE__Simulate_Status";
        public const string SVD_DI2_SIMULATE_STATUS = "DI2__SIMULATE__Simulate_Status";

        /// <summary>
        /// The condensed-status simulation keys end in "_Temp" and exist only for AI1 to AI4. The
        /// DI and AO blocks have no such key.
        /// </summary>
        public const string SVD_AI1_SIMULATE_STATUS_COND = "AI1__SIMULATE__Simulate_Status_Temp";
        public const string SVD_AI2_SIMULATE_STATUS_COND = "AI2__SIMULATE__Simulate_Status_Temp";
        public const string SVD_AI3_SIMULATE_STATUS_COND = "AI3__SIMULATE__Simulate_Status_Temp";
        public const string SVD_AI4_SIMULATE_STATUS_COND = "AI4__SIMULATE__Simulate_Status_Temp";

        /// <summary>
        /// Fail-safe type keys use a double underscore in the constant name for DI and AO, and a
        /// single one for AI. The value strings all use "&lt;block&gt;__FSAFE_TYPE".
        /// </summary>
        public const string SVD_DI1__FSAFE_TYPE = "DI1__FSAFE_TYPE";
        public const string SVD_DI2__FSAFE_TYPE = "DI2__FSAFE_TYPE";
        public const string SVD_AO__FSAFE_TYPE  = "AO__FSAFE_TYPE";

        public const string SVD_SIMLN_ON_OFF = "SIMLN_ON_OFF";
        public const string SVD_AO_OUT_Value = "AO__OUT__value";
        public const string SVD_AO_OUT_Status = "AO__OUT__status";
        public const string SVD_AI1_TARGET_MODE = "AI1__TARGET_MODE";
        public const string SVD_AI2_TARGET_MODE = "AI2__TARGET_MODE";
        public const string SVD_AI3_TARGET_MODE = "AI3__TARGET_MODE";
        public const string SVD_AI4_TARGET_MODE = "AI4__TARGET_MODE";
        public const string SVD_AO_TARGET_MODE = "AO__TARGET_MODE";
        public const string SVD_DI1_TARGET_MODE = "DI1__TARGET_MODE";
        public const string SVD_DI2_TARGET_MODE = "DI2__TARGET_MODE";

        /// <summary>
        /// "Address" and "DTMVersion" have no block prefix, unlike the device parameter keys.
        /// </summary>
        public const string SVD_ADDRESS = "Address";
        public const string SVD_VERSION = "DTMVersion";

        //Diagnosis
        
        public const string SVD_DIAGNOSIS_MASK1 = "TB3__MASK1";
        public const string SVD_DIAGNOSIS_MASK2 = "TB3__MASK2";
        public const string SVD_SV_D_Value = "TB3__SV_D__Value";
        public const string SVD_PV_D_Value = "TB3__PV_D__Value";
        
         
        //Configuration  - SENSOR 1
        public const string SVD_PRIMARY_UNITS           = "TB1__PRIMARY_VALUE_UNIT";
        /// <summary>
        /// The value is the measurement-type key, not a primary-value key. It is compared against
        /// the SMT_* codes below, and OBJECTLIMIT_PRIMARY_VALUE is built from it.
        /// </summary>
        public const string SVD_PRIMARY_VALUE           = "TB1__SENSOR_MEAS_TYPE";
        public const string SVD_BIAS_2                  = "TB1__BIAS_2";
        public const string SVD_BIAS_1                  = "TB1__BIAS_1";
        public const string SVD_NOISE_FILTER_SELECTION  = "TB1__NOISE_FILTER_SELECTION";
        public const string SVD_MAX_DRIFT               = "TB1__MAX_DRIFT";
        public const string SVD_MAX_DRIFT_TIME          = "TB1__MAX_DRIFT_TIME";

        //Configuration  - SENSOR 2
        public const string SVD_LIN_TYPE2 = "TB1__LIN_TYPE2";
        public const string SVD_SECONDARY_SENSOR_HIGH_LIMIT = "TB1__UPPER_SENSOR_LIMIT_2";
        public const string SVD_SECONDARY_SENSOR_LOW_LIMIT = "TB1__LOWER_SENSOR_LIMIT_2";

        //Configuration  - SENSOR 1
        public const string SVD_LIN_TYPE = "TB1__LIN_TYPE";
        public const string SVD_PRIMARY_SENSOR_HIGH_LIMIT = "TB1__UPPER_SENSOR_LIMIT";
        public const string SVD_PRIMARY_SENSOR_LOW_LIMIT = "TB1__LOWER_SENSOR_LIMIT";

        /// <summary>
        /// The connection parameter takes the SC_* codes: 0 is 2 wires, 1 is 3 wires, 2 is 4 wires.
        /// </summary>
        public const string SVD_WIRE_NUMBER2 = "TB1__SENSOR_CONNECTION2";
        public const string SVD_WIRE_RESISTANCE2 = "TB1__COMP_WIRE2";
        public const string SVD_MEASTYPE_CJMODE2 = "TB1__RJ_TYPE2";
        /// <summary>
        /// The value key without a suffix is named VALUE1, and the "2"-suffixed key is named
        /// VALUE2, even though they are listed in the sensor 2 and sensor 1 groups respectively.
        /// </summary>
        public const string SVD_CJCEXT_VALUE1 = "TB1__EXTERNAL_RJ_VALUE";

        public const string SVD_WIRE_NUMBER1 = "TB1__SENSOR_CONNECTION";
        public const string SVD_WIRE_RESISTANCE1 = "TB1__COMP_WIRE1";
        public const string SVD_MEASTYPE_CJMODE1 = "TB1__RJ_TYPE";
        public const string SVD_CJCEXT_VALUE2 = "TB1__EXTERNAL_RJ_VALUE2";

         /// <summary>
         /// Each fixpoint table has its own input and output unit key. Table 1 keys end in _1 and
         /// table 2 keys end in _2.
         /// </summary>
         public const string SVD_FIXPOINT_OUT_UNIT_1 = "TB1__FIXPOINT_OUT_UNIT_1";
         public const string SVD_FIXPOINT_IN_UNIT_1 = "TB1__FIXPOINT_IN_UNIT_1";
         public const string SVD_FIXPOINT_IN_UNIT_2 = "TB1__FIXPOINT_IN_UNIT_2";
         public const string SVD_FIXPOINT_OUT_UNIT_2 = "TB1__FIXPOINT_OUT_UNIT_2";

         /// <summary>
         /// Only indices 0 and 31 of each Y array have named keys. These bracketed index suffixes
         /// are part of the key string itself.
         /// </summary>
         public const string SVD_FIXEDPOINT_TABLE1_VALUE0_Y = "TB1__FIXPOINT_1_Y[0]";
         public const string SVD_FIXEDPOINT_TABLE2_VALUE0_Y = "TB1__FIXPOINT_2_Y[0]";
         public const string SVD_FIXEDPOINT_TABLE1_VALUE31_Y = "TB1__FIXPOINT_1_Y[31]";
         public const string SVD_FIXEDPOINT_TABLE2_VALUE31_Y = "TB1__FIXPOINT_2_Y[31]";

        public const string SVD_DRIFT_MONITORING = "TB1__DRIFT_DETECTION_ENABLE";


        //Sensor Units for Check First RUIs
        public const string SVD_PRIMARY_SENSOR_UNITS = "PRIMARY_SENSOR_UNITS";
        public const string SVD_SECONDARY_SENSOR_UNITS = "SECONDARY_SENSOR_UNITS";
        public const string SVD_MEASTYPE_RUI1 = "MEASTYPE_SENSOR1";
        public const string SVD_MEASTYPE_RUI2 = "MEASTYPE_SENSOR2";
        public const string SVD_DRIFTLIMITUNIT = "DRIFTLIMIT_UNIT";
        //AI1__OUT_SCALE
        public const string SVD_AI1_OUT_SCALE_Units_Index = "AI1__OUT_SCALE__Units_Index";
        public const string SVD_AI1_FSAFE_TYPE = "AI1__FSAFE_TYPE";
        /// <summary>
        /// The constant name says PV_TIME, but the key string is PV_FTIME. Look the key up by its
        /// value, not by the constant name. The same applies to AI2 to AI4.
        /// </summary>
        public const string SVD_AI1__PV_TIME = "AI1__PV_FTIME";
        public const string SVD_AI1__LO_LO_LIM = "AI1__LO_LO_LIM";
        public const string SVD_AI1__ALARM_HYS = "AI1__ALARM_HYS";
        public const string SVD_AI1__LO_LIM = "AI1__LO_LIM";
        public const string SVD_AI1__HI_LIM = "AI1__HI_LIM";
        public const string SVD_AI1__HI_HI_LIM = "AI1__HI_HI_LIM";
        public const string SVD_AI1__FSAFE_VALUE = "AI1__FSAFE_VALUE";
        
        public const string SVD_AI1__PV_SCALE_0 = "AI1__PV_SCALE_0";
        public const string SVD_AI1__PV_SCALE_1 = "AI1__PV_SCALE_1";

        /// <summary>
        /// The output scale endpoints are keyed at 0 % and 100 % of the range.
        /// </summary>
        public const string SVD_AI1__OUT_SCALE__EU_at_0 = "AI1__OUT_SCALE__EU_at_0";
        public const string SVD_AI1__OUT_SCALE__EU_at_100 = "AI1__OUT_SCALE__EU_at_100";

        public const string SVD_AI1__OUT_UNIT_TEXT = "AI1__OUT_UNIT_TEXT";

        //AI2__OUT_SCALE
        public const string SVD_AI2_OUT_SCALE_Units_Index = "AI2__OUT_SCALE__Units_Index";

        public const string SVD_AI2__PV_SCALE_0 = "AI2__PV_SCALE_0";

        public const string SVD_AI2_FSAFE_TYPE = "AI2__FSAFE_TYPE";
        public const string SVD_AI2__FSAFE_VALUE = "AI2__FSAFE_VALUE";
        
        public const string SVD_AI2_OUT_UNIT_TEXT = "AI2__OUT_UNIT_TEXT";

        public const string SVD_AI2__PV_SCALE_1 = "AI2__PV_SCALE_1";
        public const string SVD_AI2__PV_TIME = "AI2__PV_FTIME";

        public const string SVD_AI2__OUT_SCALE__EU_at_0 = "AI2__OUT_SCALE__EU_at_0";
        public const string SVD_AI2__OUT_SCALE__EU_at_100 = "AI2__OUT_SCALE__EU_at_100";

        public const string SVD_AI2__LO_LO_LIM = "AI2__LO_LO_LIM";
        public const string SVD_AI2__ALARM_HYS = "AI2__ALARM_HYS";
        public const string SVD_AI2__LO_LIM = "AI2__LO_LIM";
        public const string SVD_AI2__HI_LIM = "AI2__HI_LIM";
        public const string SVD_AI2__HI_HI_LIM = "AI2__HI_HI_LIM";

        public const string SVD_AI3_OUT_SCALE_Units_Index = "AI3__OUT_SCALE__Units_Index";
        public const string SVD_AI3__PV_SCALE_0 = "AI3__PV_SCALE_0";
        public const string SVD_AI3_FSAFE_TYPE = "AI3__FSAFE_TYPE";
        public const string SVD_AI3__FSAFE_VALUE = "AI3__FSAFE_VALUE";
        public const string SVD_AI3_OUT_UNIT_TEXT = "AI3__OUT_UNIT_TEXT";
        public const string SVD_AI3__PV_SCALE_1 = "AI3__PV_SCALE_1";
        public const string SVD_AI3__PV_TIME = "AI3__PV_FTIME";
        public const string SVD_AI3__OUT_SCALE__EU_at_0 = "AI3__OUT_SCALE__EU_at_0";
        public const string SVD_AI3__OUT_SCALE__EU_at_100 = "AI3__OUT_SCALE__EU_at_100";
        public const string SVD_AI3__LO_LO_LIM = "AI3__LO_LO_LIM";
        public const string SVD_AI3__ALARM_HYS = "AI3__ALARM_HYS";
        public const string SVD_AI3__LO_LIM = "AI3__LO_LIM";
        public const string SVD_AI3__HI_LIM = "AI3__HI_LIM";
        public const string SVD_AI3__HI_HI_LIM = "AI3__HI_HI_LIM";

        public const string SVD_AI4_OUT_SCALE_Units_Index = "AI4__OUT_SCALE__Units_Index";
        public const string SVD_AI4_FSAFE_TYPE = "AI4__FSAFE_TYPE";
        public const string SVD_AI4_OUT_UNIT_TEXT = "AI4__OUT_UNIT_TEXT";
        public const string SVD_AI4__PV_SCALE_0 = "AI4__PV_SCALE_0";
        public const string SVD_AI4__FSAFE_VALUE = "AI4__FSAFE_VALUE";
        public const string SVD_AI4__PV_SCALE_1 = "AI4__PV_SCALE_1";
        public const string SVD_AI4__PV_TIME = "AI4__PV_FTIME";
        public const string SVD_AI4__OUT_SCALE__EU_at_0 = "AI4__OUT_SCALE__EU_at_0";
        public const string SVD_AI4__OUT_SCALE__EU_at_100 = "AI4__OUT_SCALE__EU_at_100";
        public const string SVD_AI4__LO_LO_LIM = "AI4__LO_LO_LIM";
        public const string SVD_AI4__ALARM_HYS = "AI4__ALARM_HYS";
        public const string SVD_AI4__LO_LIM = "AI4__LO_LIM";
        public const string SVD_AI4__HI_LIM = "AI4__HI_LIM";
        public const string SVD_AI4__HI_HI_LIM = "AI4__HI_HI_LIM";

        /// <summary>
        /// This is used to determine whether the device is active when loaded as a template.
        /// </summary>
        public const string SVD_ACTIVE_CHECK = "ACTIVE_CHECK";//Used to determine if the device is active when loaded as template
        public const string SVD_DP_ENABLED_FEATURES_PROT = "DP_ENABLED_FEATURES_PROT";

        public const string SVD_PB_COND_STATUS_DIAG = "PB__COND_STATUS_DIAG";
        public const string SVD_PB_IDENT_NUMBER_SELECTOR = "PB__IDENT_NUMBER_SELECTOR";
        //Operation
        public const string SVD_TB2__DISPLAY_MODE = "TB2__DISPLAY_MODE";
        public const string SVD_TB2__AUTOSCROLL = "TB2__AUTOSCROLL";
        public const string SVD_TB2__CONTRAST = "TB2__CONTRAST";
        public const string SVD_TB2__LANGUAGE = "TB2__LANGUAGE";
        public const string SVD_TB2__SELECT_VIEW1 = "TB2__SELECT_VIEW1";
        public const string SVD_TB2__SELECT_VIEW2_LINE1 = "TB2__SELECT_VIEW2_LINE1";
        public const string SVD_TB2__SELECT_VIEW2_LINE2 = "TB2__SELECT_VIEW2_LINE2";

        /// <summary>
        /// The CVD keys for each sensor are indexed 0 to 3. Index 3 is declared separately below,
        /// so search both places when adding or removing a coefficient.
        /// </summary>
        public const string SVD_TB1__CVD_1_0 = "TB1__CVD_1_0";
        public const string SVD_TB1__CVD_1_1 = "TB1__CVD_1_1";
        public const string SVD_TB1__CVD_1_2 = "TB1__CVD_1_2";

        public const string SVD_TB1__CVD_2_0 = "TB1__CVD_2_0";
        public const string SVD_TB1__CVD_2_1 = "TB1__CVD_2_1";
        public const string SVD_TB1__CVD_2_2 = "TB1__CVD_2_2";

        public const string SVD_TB1__CVD_1_3 = "TB1__CVD_1_3";
        public const string SVD_TB1__CVD_2_3 = "TB1__CVD_2_3";

        public const string SVD_PB__ID_PROFILE_SELECT = "PB__ID_PROFILE_SELECT";
        public const string SVD_PB__HW_WRITE_PROTECTION = "PB__HW_WRITE_PROTECTION";

        public const string SVD_TB1__BIAS_1_TEMP = "TB1__BIAS_1_TEMP";
        public const string SVD_TB1__BIAS_2_TEMP = "TB1__BIAS_2_TEMP";

        //Extras
        public const string SVD_PB__SUPPLY_VOLTAGE = "PB__SUPPLY_VOLTAGE";
        public const string SVD_PB__ELEC_TEMP = "PB__ELEC_TEMP";
        public const string SVD_PB_MIN_MAX_DEVICE_TEMP_1 = "PB_MIN_MAX_DEVICE_TEMP_1";
        public const string SVD_PB__MIN_MAX_DEVICE_TEMP_0 = "PB__MIN_MAX_DEVICE_TEMP_0";
        public const string SVD_CONSTANT_UNIT_DEG_CELSIUS = "CONSTANT_UNIT_DEG_CELSIUS";
        //Identification
        public const string SVD_TB3__ST_REV = "SVD_TB3__ST_REV";
        /// <summary>
        /// This value equals SVD_TAG rather than a TB3-prefixed key, so reading it returns the same
        /// tag as SVD_TAG.
        /// </summary>
        public const string SVD_TB3__TAG_DESC = "TAG";
        public const string SVD_TB2__ST_REV = "TB2__ST_REV";
        public const string SVD_TB2__TAG_DESC = "TB2__TAG_DESC";
        public const string SVD_TB2__LOCAL_OPERATION_ENABLE = "TB2__LOCAL_OPERATION_ENABLE";

        public const string SVD_AI1__OUT_SCALE__Decimal_Point = "AI1__OUT_SCALE__Decimal_Point";
        public const string SVD_AI2__OUT_SCALE__Decimal_Point = "AI2__OUT_SCALE__Decimal_Point";
        public const string SVD_AI3__OUT_SCALE__Decimal_Point = "AI3__OUT_SCALE__Decimal_Point";
        public const string SVD_AI4__OUT_SCALE__Decimal_Point = "AI4__OUT_SCALE__Decimal_Point";
        
        /// <summary>
        /// The diagnosis word and its extension are separate keys. The named status keys below have
        /// no prefix and are distinct from both.
        /// </summary>
        public const string SVD_DIAGNOSIS = "PB__DIAGNOSIS";
        public const string SVD_DIAGNOSIS_EXT = "PB__DIAGNOSIS_EXTENSION";

        public const string SVD_SENSOR_DRIFT= "SENSOR_DRIFT";

        public const string SVD_SENSOR1_LINE_RES_HIGH = "SENSOR1_LINE_RES_HIGH";
        public const string SVD_SENSOR1_SHORT_CIRCUIT = "SENSOR1_SHORT_CIRCUIT";
        public const string SVD_SENSOR1_WIRE_BREAK = "SENSOR1_WIRE_BREAK";

        public const string SVD_SENSOR2_LINE_RES_HIGH = "SENSOR2_LINE_RES_HIGH";
        public const string SVD_SENSOR2_SHORT_CIRCUIT = "SENSOR2_SHORT_CIRCUIT";
        public const string SVD_SENSOR2_WIRE_BREAK = "SENSOR2_WIRE_BREAK";

        public const string SVD_OVER_MEAS_RANGE_SENSOR1 = "OVER_MEAS_RANGE_SENSOR1";
        public const string SVD_UNDER_MEAS_RANGE_SENSOR1 = "UNDER_MEAS_RANGE_SENSOR1";
        public const string SVD_OVER_MEAS_RANGE_SENSOR2 = "OVER_MEAS_RANGE_SENSOR2";
        public const string SVD_UNDER_MEAS_RANGE_SENSOR2 = "UNDER_MEAS_RANGE_SENSOR2";
        
        public const string SVD_DEV_TEMP_OUT_SPEC = "DEV_TEMP_OUT_SPEC";
        public const string SVD_HW_FAILURE = "HW_FAILURE";
        public const string SVD_DEV_NOT_CALIB = "DEV_NOT_CALIB";
        public const string SVD_DEV_SIMUL = "DEV_SIMUL";
        public const string SVD_CONFIG_FAILURE = "CONFIG_FAILURE";
        
        public const string SVD_REDUN_SENSOR_FAILURE    = "REDUN_SENSOR_FAILURE";
        public const string SVD_REDUN_SENSOR1_SHORT_CIRCUIT = "REDUN_SENSOR1_SHORT_CIRCUIT";
        public const string SVD_REDUN_SENSOR1_WIRE_BREAK    = "REDUN_SENSOR1_WIRE_BREAK";
        
        public const string SVD_REDUN_SENSOR2_SHORT_CIRCUIT = "REDUN_SENSOR2_SHORT_CIRCUIT";
        public const string SVD_REDUN_SENSOR2_WIRE_BREAK = "REDUN_SENSOR2_WIRE_BREAK";

        public const string SVD_WARM_START              = "WARM_START";
        public const string SVD_COLD_START              = "COLD_START";

        public const string SVD_PB_DIAG_SIMUL_STATUS = "PB__DIAG_SIMUL_STATUS";
        public const string SVD_PB_DIAG_SIMUL = "PB__DIAG_SIMUL";

        public const string SVD_TB1__MAX_SENSOR_VALUE_1 = "TB1__MAX_SENSOR_VALUE_1";
        public const string SVD_TB1__MAX_SENSOR_VALUE_2 = "TB1__MAX_SENSOR_VALUE_2";
        public const string SVD_TB1__MIN_SENSOR_VALUE_1 = "TB1__MIN_SENSOR_VALUE_1";
        public const string SVD_TB1__MIN_SENSOR_VALUE_2 = "TB1__MIN_SENSOR_VALUE_2";

        /// <summary>
        /// The running-hours keys are indexed 0 to 7, which gives eight buckets.
        /// </summary>
        public const string SVD_PB__RUNNING_HOURS_TEMP_0 = "PB__RUNNING_HOURS_TEMP_0";
        public const string SVD_PB__RUNNING_HOURS_TEMP_1 = "PB__RUNNING_HOURS_TEMP_1";
        public const string SVD_PB__RUNNING_HOURS_TEMP_2 = "PB__RUNNING_HOURS_TEMP_2";
        public const string SVD_PB__RUNNING_HOURS_TEMP_3 = "PB__RUNNING_HOURS_TEMP_3";
        public const string SVD_PB__RUNNING_HOURS_TEMP_4 = "PB__RUNNING_HOURS_TEMP_4";
        public const string SVD_PB__RUNNING_HOURS_TEMP_5 = "PB__RUNNING_HOURS_TEMP_5";
        public const string SVD_PB__RUNNING_HOURS_TEMP_6 = "PB__RUNNING_HOURS_TEMP_6";
        public const string SVD_PB__RUNNING_HOURS_TEMP_7 = "PB__RUNNING_HOURS_TEMP_7";

        //DEviceactions
        public const string SVD_FACTORY_RESET = "PB__FACTORY_RESET";
        public const string SVD_UNPROTECT_DEVICE = "UNPROTECT_DEVICE";
        public const string SVD_BULK_RW134_PROT = "BULK_RW134_PROT";
        /// <summary>
        /// This holds the same string as SVD_PB__WRITE_LOCKING. Both constants address one
        /// parameter, so a write through either name changes what the other reads.
        /// </summary>
        public const string SVD_WRITE_PROTECTION_SOFTWARE = "PB__WRITE_LOCKING";
        public const string SVD_IDENTIFY_PROFILE_REVISION_HEX = "PB__BLOCK_OBJECT__Profile_Revision_Hex";
        public const string SVD_TIMESTAMP_DOWNLOAD = "TIMESTAMP_DOWNLOAD";
        public const string SVD_TIMESTAMP_UPLOAD = "TIMESTAMP_UPLOAD";

        //Identification
        public const string SVD_TAG                 = "TAG";
        public const string SVD_DEVICE_VERSION      = "Version";
        public const string SVD_MANUFACTURER_ID     = "PB__DEVICE_MAN_ID";
        public const string SVD_MANUFACTURER_DEV_TYPE = "PB__DEVICE_ID";
        public const string SVD_DEVICE_ID           = "PB__DEVICE_DISPLAY_ID";
        public const string SVD_DEVICE_SER_NUM      = "PB__DEVICE_SER_NUM";
        public const string SVD_PB__HARDWARE_REVISION = "PB__HARDWARE_REVISION";
        public const string SVD_PB__SOFTWARE_REVISION = "PB__SOFTWARE_REVISION";
        public const string SVD_PB__WRITE_LOCKING = "PB__WRITE_LOCKING";
        public const string SVD_PB__DEVICE_INSTAL_DATE = "PB__DEVICE_INSTAL_DATE";
        public const string SVD_PB__DESCRIPTOR = "PB__DESCRIPTOR";
        public const string SVD_PB__DEVICE_MESSAGE = "PB__DEVICE_MESSAGE";
        /// <summary>
        /// This is a duplicate of SVD_PB_IDENT_NUMBER_SELECTOR with the same string. Either name
        /// reaches the same parameter.
        /// </summary>
        public const string SVD_PB__IDENT_NUMBER_SELECTOR = "PB__IDENT_NUMBER_SELECTOR";
        public const string SVD_PB__DEVICE_CERTIFICATION = "PB__DEVICE_CERTIFICATION";
        public const string SVD_PB__DEVICE_ASSEMBLY_DATE = "PB__DEVICE_ASSEMBLY_DATE";
        public const string SVD_PB__RUNNING_HOURS ="PB__RUNNING_HOURS";
        public const string SVD_PB__ST_REV = "PB__ST_REV";

        //OPERATION
        public const string SVD_OPER_PROFILE_REV = "PB__BLOCK_OBJECT__Profile_Revision";
        /// <summary>
        /// Supported and enabled features are separate fields of one feature object. Enabled is
        /// expected to be a subset of supported.
        /// </summary>
        public const string SVD_OPER_FEATURES_SUPPORTED = "PB__FEATURE__Supported";
        public const string SVD_OPER_FEATURES_ENABLED = "PB__FEATURE__Enabled";
        public const string SEQ_OPER_READ_FEATURE = "READ_FEATURE";

        //Status
        public const string SVD_STATUS_SUPPORTED    = "STATUS_SUPPORTED";
        /// <summary>
        /// Each output has a value key and a status key that follow "&lt;block&gt;__OUT__value" and
        /// "&lt;block&gt;__OUT__status".
        /// </summary>
        public const string SVD_AI1__OUT__status    = "AI1__OUT__status";
        public const string SVD_AI1__OUT__value     = "AI1__OUT__value";
        public const string SVD_AI2__OUT__status    = "AI2__OUT__status";
        public const string SVD_AI2__OUT__value     = "AI2__OUT__value";
        public const string SVD_AI3__OUT__status    = "AI3__OUT__status";
        public const string SVD_AI3__OUT__value     = "AI3__OUT__value";
        public const string SVD_AI4__OUT__status    = "AI4__OUT__status";
        public const string SVD_AI4__OUT__value     = "AI4__OUT__value";
        public const string SVD_DI1__OUT__status    = "DI1__OUT__status";
        public const string SVD_DI1__OUT__value     = "DI1__OUT__value";
        public const string SVD_DI2__OUT__status    = "DI2__OUT__status";
        public const string SVD_DI2__OUT__value     = "DI2__OUT__value";

        //Extended diag config
        public const string SVD_EXTENDEDDIAGCONFIG = "ExtendedDiagConfig";

        #endregion

        // Sequence constants
        public const string SEQ_CALIB_RESET_TRIM1           = "CALIBRATION_RESET_TRIM1";
        /// <summary>
        /// Trim sequences come in reset, low and high variants for each of the two sensors. Their
        /// names match the SVD_CALIB_* trim point keys above.
        /// </summary>
        public const string SEQ_CALIB_RESET_TRIM2           = "CALIBRATION_RESET_TRIM2";
        public const string SEQ_CALIB_LO_TRIM1              = "CALIBRATION_LOWTRIM1";
        public const string SEQ_CALIB_HI_TRIM1              = "CALIBRATION_HIGHTRIM1";
        public const string SEQ_CALIB_LO_TRIM2              = "CALIBRATION_LOWTRIM2";
        public const string SEQ_CALIB_HI_TRIM2              = "CALIBRATION_HIGHTRIM2";
        
        public const string SEQ_MASTERRESET                 = "MASTERRESET";
        public const string SEQ_WRITEPROTECTION             = "WRITEPROTECTION";

        // Objecectlimit Constants
        public const string OBJECTLIMIT_PRIMARY_VALUE = "&&ObjectLimit&&TB1__SENSOR_MEAS_TYPE";
        public const string OBJECTLIMIT_WIRE_NUMBER1 = "&&ObjectLimit&&TB1__SENSOR_CONNECTION";
        public const string OBJECTLIMIT_WIRE_NUMBER2 = "&&ObjectLimit&&TB1__SENSOR_CONNECTION2";
        public const string OBJECTLIMIT_LIN_TYPE1 = "&&ObjectLimit&&TB1__LIN_TYPE";
        public const string OBJECTLIMIT_LIN_TYPE2 = "&&ObjectLimit&&TB1__LIN_TYPE2";
        public const string OBJECTLIMIT_PRIMARY_UNITS = "&&ObjectLimit&&TB1__PRIMARY_VALUE_UNIT";
        public const string OBJECTLIMIT_RJ_TYPE2 = "&&ObjectLimit&&TB1__RJ_TYPE2";
        public const string OBJECTLIMIT_RJ_TYPE = "&&ObjectLimit&&TB1__RJ_TYPE";

        /// <summary>
        /// This key is CURRENTMAXLIMIT followed by SVD_DRIFT_MONITORING
        /// ("&amp;&amp;CurrentLimitMax&amp;&amp;" + "TB1__DRIFT_DETECTION_ENABLE"). It must stay
        /// equal to that concatenation.
        /// </summary>
        public const string CURRENTLIMIT_MAX_DRIFTMONITORING = "&&CurrentLimitMax&&TB1__DRIFT_DETECTION_ENABLE";

        /// <summary>
        /// The suffix equals both SVD_WRITE_PROTECTION_SOFTWARE and SVD_PB__WRITE_LOCKING, so this
        /// limit applies to whichever of the two names a caller uses.
        /// </summary>
        public const string OBJECTLIMIT_PB__WRITE_LOCKING = "&&ObjectLimit&&PB__WRITE_LOCKING";
        
        //Menu Constants        
        internal enum MENUSTATUSMASKS
        { 
            /// <summary>
            /// These are bit flags with one distinct bit each (1, 2, 4), so they can be OR-ed
            /// together into one status word. For example, visible and checked gives 0x0005.
            /// </summary>
            IsVisible = 0x0001, 
            IsActive  = 0x0002, 
            IsChecked = 0x0004 
        }
        /// <summary>
        /// This identifies which dialog action triggered a close or apply. The values follow
        /// declaration order: Cancel 0, Apply 1, OK 2, CloseGUI 3.
        /// </summary>
        public enum Enum_Caller
        {
            Cancel,
            Apply,
            OK,
            CloseGUI
        }
        #region Unit Constants
        //Constants that the server provides as conversion-ID
        //which do not need to conversion (-> Hex)
        public const int UNIT_K = 1000;
        public const int UNIT_C = 1001;
        public const int UNIT_F = 1002;
        public const int UNIT_R = 1003;

        public const int UNIT_MA = 1211;
        public const int UNIT_MV = 1243;
        public const int UNIT_OHM = 1281;
        /// <summary>
        /// The text, none and special unit codes sit at 1995, 1997 and 1999. They are not
        /// contiguous, so do not iterate over this range.
        /// </summary>
        public const int TEXT_UNIT_DEF = 1995;
        public const int UNIT_NONE = 1997;
        public const int UNIT_SPL = 1999;

        #endregion

        #region Measurements categories

        /// <summary>
        /// Diffrent measurement categories. category should be "temperature", unless
        /// the DTM is a User DTM.
        /// </summary>
        public enum EnmMeasurementCategory
        {
            /// <summary>
            /// Value : Temperature category.
            /// </summary>
            MCTemperature = 0,
            /// <summary>
            /// Value : Voltage category.
            /// </summary>
            MCVoltage = 1,
            /// <summary>
            /// Value : Resistance category.
            /// </summary>
            MCResistance = 2,
            /// <summary>
            /// Value : Free range for user.
            /// </summary>
            MCFree = 3,
            /// <summary>
            /// Value : Other category - should not be used.
            /// </summary>
            MCOther = 4,
            /// <summary>
            /// Value : For user DTMs, AMS will display values using the high/low limits and units supplied by the user
            /// </summary>
            MCUser = 5,
            /// <summary>
            /// Value : Active channel is disabled.
            /// </summary>
            MCOff = 6
        };

        #endregion

        #region Measurements types

        /// <summary>
        /// Diffrent measurement types.
        /// </summary>
        public enum EnmMeasurementType
        {
            /// <summary>
            /// Value : Measures temperature by resistance thermometer functions 
            /// such as type PT10 according to DES60751 and type PT50 according to DES60751 (for PT meas. see Annex, part E-3).
            /// user can select between tow measurement methods: 
            /// Sequential method: 2-/3- or 4-wire technology
            /// Parallel method  : 2-wire technology
            /// </summary>
            MTResistor = 0,
            /// <summary>
            /// Value : Measures temperatures by thermo couples functions of type
            /// type C according to ASTM E988, type J according to IEC 584 and more.
            /// This is a voltage measurement
            /// </summary>
            MTVoltage = 1,
            /// <summary>
            /// Value : Measures resistance in the range of 0 to R ohm in the
            /// following step: 0-500(R)ohm.
            /// </summary>
            MTFree = 2,
            /// <summary>
            /// Value : Linear measurement range to user definition.
            /// </summary>
            MTLinear = 3,
            /// <summary>
            /// Disabled channel
            /// Value : Active channel is disabled.
            /// </summary>
            MTOff = 4
        };

        #endregion
        #region lin type constants
        /// <summary>
        /// LinTypes according to the Bus
        /// Platin 10, PT 10 acc. to IEC 751
        /// </summary>
        public const int LT_PT10IEC751      = 100;
        /// <summary>
        /// Platin 50, PT 50 acc. to IEC 751
        /// </summary>
        public const int LT_PT50IEC751      = 101;
        /// <summary>
        /// Platin 1000, PT 1000 acc. to IEC 751
        /// </summary>
        public const int LT_PT1000IEC751    = 105;

        /// <summary>
        /// Platin 10, PT 10 acc. to JIS C 1604
        /// </summary>
        public const int LT_PT10JISC1604    = 106;
        /// <summary>
        /// Platin 50, PT 50 acc. to JIS C 1604
        /// </summary>
        public const int LT_PT50JISC1604    = 107;
        /// <summary>
        /// Platin 100, PT 100 acc. to JIS C 1604
        /// </summary>
        public const int LT_PT100JISC1604   = 108;

        /// <summary>
        /// Platin 10, PT 10 acc. to MIL-T-24388
        /// </summary>
        public const int LT_PT10MIL24388    = 109;
        /// <summary>
        /// Platin 50, PT 50 acc. to MIL-T-24388
        /// </summary>
        public const int LT_PT50MIL24388    = 110;
        /// <summary>
        /// Platin 100, PT 100 acc. to MIL-T-24388
        /// </summary>
        public const int LT_PT100MIL24388   = 111;
        /// <summary>
        /// Platin 200, PT 200 acc. to MIL-T-24388
        /// </summary>
        public const int LT_PT200MIL24388   = 112;
        /// <summary>
        /// Platin 1000, PT 1000 acc. to MIL-T-24388
        /// </summary>
        public const int LT_PT1000MIL24388  = 114;
        /// <summary>
        /// Nickel, NI 50 acc. to DIN 43760
        /// </summary>
        public const int LT_NI50DIN43760    = 122;
        /// <summary>
        /// Nickel, NI 1000 acc. to DIN 43760
        /// </summary>
        public const int LT_NI1000DIN43760  = 125;
        /// <summary>
        /// Cuprum, CU 10 acc. to Spec=A EN 60 751 and E1512
        /// </summary>
        public const int LT_CU10A_4270      = 126;
        /// <summary>
        /// Cuprum, CU 100 acc. to Spec=A EN 60 751 and E1512
        /// </summary>
        public const int LT_CU100A_4270     = 127;

        /// <summary>
        /// Thermocouple Type B acc. to IEC 584; E1517
        /// </summary>
        public const int LT_TYPEB_IEC584            = 128;
        /// <summary>
        /// Thermocouple Type C acc. to ASTM E988
        /// </summary>
        public const int LT_TYPEC_ASTME988          = 129;
        /// <summary>
        /// Thermocouple Type D acc. to ASTM E988
        /// </summary>
        public const int LT_TYPED_ASTME988          = 130;

        /// <summary>
        /// Thermocouple Type E acc. to IEC 584; E1517
        /// </summary>
        public const int LT_TYPEE_IEC584            = 131;
        /// <summary>
        /// Thermocouple Type J acc. to IEC 584; E1517
        /// </summary>
        public const int LT_TYPEJ_IEC584            = 133;
        /// <summary>
        /// Thermocouple Type K acc. to IEC 584; E1517
        /// </summary>
        public const int LT_TYPEK_IEC584            = 134;
        /// <summary>
        /// Thermocouple Type N IEC 584; E1517
        /// </summary>
        public const int LT_TYPEN_IEC584            = 135;
        /// <summary>
        /// Thermocouple Type R acc. to IEC 584; E1517
        /// </summary>
        public const int LT_TYPER_IEC584            = 136;
        /// <summary>
        /// Thermocouple Type S acc. to IEC 584; E1517
        /// </summary>
        public const int LT_TYPES_IEC584            = 137;
        /// <summary>
        /// Thermocouple Type T acc. to IEC 584; E1517
        /// </summary>
        public const int LT_TYPET_IEC584            = 138;
        
        /// <summary>
        /// Thermocouple Type L acc. to DIN 43710
        /// </summary>
        public const int LT_TYPEL_DIN43710           = 139;
        /// <summary>
        /// Thermocouple Type U acc. to DIN 43710
        /// </summary>
        public const int LT_TYPEU_DIN43710          = 140;
        //For calibration
        public const int LT_CAL_VANDUSEN1    = 242;
        /// <summary>
        /// The calibration, fixpoint and free-range lin types (240 to 251) lie above the
        /// sensor-standard codes (100 to 140), which lets a range check separate them. The gaps in
        /// both ranges are not assigned here.
        /// </summary>
        public const int LT_CAL_VANDUSEN2    = 243;
        /// <summary>
        /// Fixpoint tables 1 and 2 pair with the TB1__FIXPOINT_1_* and TB1__FIXPOINT_2_* keys
        /// above.
        /// </summary>
        public const int LT_FIXPOINTTABLE1 = 240;
        public const int LT_FIXPOINTTABLE2 = 241;
        /// <summary>
        /// Free 0 - 5000 Ohm
        /// </summary>
        public const int LT_0_5000_OHM  = 246;
        /// <summary>
        /// Free 125 - 1100 mV
        /// </summary>
        public const int LT_125_1100_MV = 247;
        /// <summary>
        /// Free 0 - 500 Ohm
        /// </summary>
        public const int LT_0_500_OHM   = 248;
        /// <summary>
        /// Free 125 - 125 mV
        /// </summary>
        public const int LT_125_125_MV  = 249;
        /// <summary>
        /// No Sensor connected
        /// </summary>
        public const int LT_OFF = 251;
        #endregion

        #region Sensor measurement types
        /// <summary>
        /// Sensor measurement type: PV and SV1 is used
        /// </summary>
        public const int SMT_PV_SV1 = 0;
        /// <summary>
        /// Sensor measurement type: PV and SV2 is used
        /// </summary>
        public const int SMT_PV_SV2 = 1;
        /// <summary>
        /// Sensor measurement type: PV is SV1, SV1 is used
        /// </summary>
        public const int SMT_PV_SV1_SV2 = 128;
        /// <summary>
        /// Sensor measurement type: PV is SV2, SV1 is used
        /// </summary>
        public const int SMT_PV_SV2_SV1 = 129;
        /// <summary>
        /// Sensor measurement type: PV is average of SV1 and SV2
        /// </summary>
        public const int SMT_AVERAGE = 192;
        /// <summary>
        /// Sensor measurement type: PV is redundancy
        /// </summary>
        public const int SMT_REDUNDANCY = 193;
        #endregion

        #region sensor wire measurement types
        /// <summary>
        /// Sensor wire number measurement type: 2 wires used
        /// </summary>
        public const int SC_2WIRES = 0;
        /// <summary>
        /// Sensor wire number measurement type: 3 wires used
        /// </summary>
        public const int SC_3WIRES = 1;
        /// <summary>
        /// Sensor wire number measurement type: 4 wires used
        /// </summary>
        public const int SC_4WIRES = 2;
        #endregion

        #region Physical sensor Type

        /// <summary>
        /// Physical sensor Tpe: Resistance
        /// </summary>
        public const int RESISTANCE = 0;
        /// <summary>
        /// Phisical sensor type: Voltage
        /// </summary>
        public const int VOLTAGE = 1;
        /// <summary>
        /// Physical sensor type: Combisensor
        /// </summary>
        public const int COMBISENSOR = 2;
        /// <summary>
        /// Physical sensor type: Free style
        /// </summary>
        public const int FREESTYLE = 3;
        /// <summary>
        /// Physical sensor type: Linear
        /// </summary>
        public const int LINEAR = 4;
        /// <summary>
        /// Physical type codes run 0 to 5 with no gaps. OFF is the last code.
        /// </summary>
        public const int OFF = 5;

        #endregion
        #region Temperature sensor high limit
        // Temperature sensor high limit
        //computed for each sensor type acording to the low limit a sensor type supports
        public const int TEMP_PT_HIGH_LIMIT    = 850;
        public const int TEMP_CU_HIGH_LIMIT    = 200;
        public const int TEMP_NI_HIGH_LIMIT    = 250;
        public const int TEMP_500_HIGH_LIMIT   = 500;
        public const int TEMP_5000_HIGH_LIMIT  = 5000;
        public const int TEMP_125_HIGH_LIMIT   = 125;
        public const int TEMP_1100_HIGH_LIMIT  = 1100;

        public const int TEMP_TYPEB_HIGH_LIMIT    = 1820;
        /// <summary>
        /// Types C and D share one upper limit, and types R and S share another below. Only one
        /// constant exists for each pair.
        /// </summary>
        public const int TEMP_TYPEC_D_HIGH_LIMIT    = 2315;
        public const int TEMP_TYPEE_HIGH_LIMIT    = 1000;
        public const int TEMP_TYPEJ_HIGH_LIMIT    = 1200;
        public const int TEMP_TYPEK_HIGH_LIMIT    = 1372;
        public const int TEMP_TYPEN_HIGH_LIMIT    = 1300;
        public const int TEMP_TYPERS_HIGH_LIMIT    = 1768;
        public const int TEMP_TYPET_HIGH_LIMIT    = 400;
        public const int TEMP_TYPEL_HIGH_LIMIT    = 900;
        public const int TEMP_TYPEU_HIGH_LIMIT    = 600;
        #endregion

        #region Temperature sensor low limit
        // Temperature sensor low limit
        public const int TEMP_RESISTANT_LOW_LIMIT       = 0;
        /// <summary>
        /// -125 is the lower bound of both free mV ranges, LT_125_125_MV and LT_125_1100_MV.
        /// </summary>
        public const int TEMP_VOLTAGE_LOW_LIMIT         = -125;
        /// <summary>
        /// Types E, J, K, N and T share this lower limit. Other families use the limits that
        /// follow.
        /// </summary>
        public const int TEMP_TYPE_EJKNT_LOW_LIMIT      = -270;

        public const int TEMP_CU_LOW_LIMIT    = -50;
        public const int TEMP_NI_LOW_LIMIT    = -60;
        public const int TEMP_TMPSENSNOR_LOW_LIMIT = -200;

        /// <summary>
        /// These bounds apply to the device electronics temperature, not to a sensor.
        /// </summary>
        public const int PB_TEMP_LOW_LIMIT  = -50;
        public const int PB_TEMP_HIGH_LIMIT = 90;

        /// <summary>
        /// This is the upper bound for the external reference-junction value.
        /// </summary>
        public const int RJ_HIGH_LIMIT = 100;

        /// <summary>
        /// Bias is accepted in the range -10000 to 10000.
        /// </summary>
        public const int TB_BIAS_LOW_LIMIT = -10000;
        public const int TB_BIAS_HIGH_LIMIT = 10000;

        /// <summary>
        /// This lower limit sits one below TB_BIAS_LOW_LIMIT, so an exclusive comparison against it
        /// still admits -10000.
        /// </summary>
        public const int TB1__BIAS_2_LOW_LIMIT = -10001;

        /// <summary>
        /// These form a two-state range, 0 to 1, for on/off parameters.
        /// </summary>
        public const int PB_LOW_LIMIT  = 0;
        public const int PB_HIGH_LIMIT = 1;

        /// <summary>
        /// Hardware write protection allows one more state than PB_HIGH_LIMIT, so it spans 0 to 2.
        /// </summary>
        public const int PB_HW_WRITE_PROTECTION_HIGH_LIMIT = 2;

        /// <summary>
        /// This is the upper bound for wire compensation on sensor 1.
        /// </summary>
        public const int TB_COMP_WIRE1_HIGH_LIMIT = 100;

        /// <summary>
        /// This is the upper bound for the supply voltage reading.
        /// </summary>
        public const int PB_SUPPLY_VOLTAGE_HIGH_LIMIT = 45;
        #endregion

    }
}
