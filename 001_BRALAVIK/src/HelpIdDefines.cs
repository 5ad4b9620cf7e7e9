/*
 * Declares a set of named integer help identifiers, each pinned to an explicit value, so code
 * elsewhere in the assembly can refer to a help topic by name instead of by a raw number.
 */
namespace BRALAVIK
{
    /// <summary>
    /// Help Id's defines that would be used for Context Sensitive Help.
    /// </summary>
    enum HelpIdDefines
    { 
        /// <summary>
        /// Each member carries an explicit value, and the values run without gaps from 1000 to
        /// 1082, giving 83 distinct numbers; reordering the lines would therefore not change any
        /// value.
        /// </summary>
        HID_Overview = 1000,
        HID_Introduction = 1001,
        HID_BasicTerms = 1002,
        HID_FDTDTMApplicationsAndComponents = 1003,
        HID_ConnectionModes = 1004,
        HID_DataSources = 1005,
        HID_UploadsAndDownloads = 1006,
        HID_BasicFunctions = 1007,
        HID_OperateGtObserve = 1008,
        HID_OperateGtTrend = 1009,
        HID_Diagnostics = 1010,
        HID_DiagnosticsOverview = 1011,
        HID_DiagnosticsOverviewSimulation = 1012,
        HID_DiagnosticsConfiguration = 1013,
        HID_ConfigurationPROFIBUSOnly = 1014,
        HID_ModuleSelection = 1015,
        HID_PROFIBUSStatusEncoding = 1016,
        HID_StandardDatasets = 1017,
        HID_FunctionsOfAnDRAVEVIODeviceDTM = 1018,
        HID_StandardFunctions = 1019,
        HID_AdditionalFunctions = 1020,
        HID_SingleDTMPagesFunctionsBehavior = 1021,
        HID_IdentificationArea = 1022,
        HID_Toolbar = 1023,
        HID_NavigationArea = 1024,
        HID_ApplicationArea = 1025,
        HID_DeviceAndDTMParameters = 1026,
        HID_FunctionArea = 1027,
        HID_StatusBar = 1028,
        HID_ConnectionStatus = 1029,
        HID_DataSource = 1030,
        HID_UserRole = 1031,
        HID_DTMMainOperMOViewFuncBeha = 1032,
        HID_MainOperationMOToolbar = 1033,
        HID_MainOperationMOMenuBar = 1034,
        HID_DeviceData = 1035,
        HID_Edit = 1036,
        HID_View = 1037,
        HID_Device = 1038,
        HID_Extras = 1039,
        HID_Help = 1040,
        HID_MainOperationMONavigationArea = 1041,
        HID_MainOperationMOApplicationArea = 1042,
        HID_Identify = 1043,
        /// <summary>
        /// C# requires unique member names, so the suffix keeps this apart from HID_Device, which
        /// is 1038 while this one is 1044.
        /// </summary>
        HID_Device2 = 1044,
        HID_MeasuringPoint = 1045,
        HID_AdditionalInformation = 1046,
        HID_Configuration = 1047,
        HID_Sensor1SV1 = 1048,
        HID_Sensor1AndSensor2SV1AndSV2 = 1049,
        HID_CalculatedValuePV = 1050,
        HID_CalcValuPVAndExteDiag = 1051,
        HID_DisplayOnly = 1052,
        HID_MaximumConfiguration = 1053,
        HID_Parameterize = 1054,
        HID_FieldDeviceConnection = 1055,
        HID_BusConnection = 1056,
        HID_RTDResistanceSensors = 1057,
        HID_ThermocouplesVoltages = 1058,
        HID_RTDThermocouplesCombinations = 1059,
        HID_TransducerTemperature = 1060,
        HID_TheTranBlocCorrToPAProf301WithEx = 1061,
        HID_DriftDetection = 1062,
        HID_NoiseSuppression = 1063,
        HID_MeasurementType = 1064,
        HID_Difference = 1065,
        HID_Redundancy = 1066,
        HID_AnalogInputs1To4 = 1067,
        HID_Scaling = 1068,
        HID_Limits = 1069,
        HID_TransducerExtendedDiagnostics = 1070,
        HID_TransducerHMI = 1071,
        HID_UserSpecificCharacteristics = 1072,
        HID_CvDCoefficients = 1073,
        HID_FreestyleCharacteristics = 1074,
        HID_Calibration = 1075,
        HID_ResetTrim = 1076,
        HID_SinglePointTrimmingSensor12 = 1077,
        HID_TwoPointTrimmingSensor12 = 1078,
        HID_Simulation = 1079,
        /// <summary>
        /// Separate from HID_Diagnostics, which is 1010; the two names map to different numbers.
        /// </summary>
        HID_Diagnostics2 = 1080,
        HID_ConfigurationConfigureModules = 1081,
        /// <summary>
        /// Separate from HID_ModuleSelection at 1015. A member appended after this one without an
        /// explicit value would get 1083, and casting an int outside 1000–1082 to this enum gives
        /// an unnamed value rather than an error.
        /// </summary>
        HID_ModuleSelection2 = 1082
    }
}
