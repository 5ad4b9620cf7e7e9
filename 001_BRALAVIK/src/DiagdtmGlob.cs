namespace BRALAVIK
{
    /// <summary>
    /// Specifies the type of a node in the Diagnosis tree
    /// </summary>
    public enum DiagNodeType
    {
        /// <summary>
        /// Node to be displayed is null.
        /// </summary>
        None,        

        /// <summary>
        /// Node to be displayed is message node.
        /// </summary>
        MessageNode,

        /// <summary>
        /// Node to be displayed is object node.
        /// </summary>
        ObjectNode
    }


    /// <summary>
    /// Specify state of a node in the Diagnosis tree.
    /// </summary>
    public enum DiagNodeState 
    {
        /// <summary>
        /// Default value of the enum, since it is declared first with value 0; a node in this state
        /// has been marked neither Modified nor NotModified.
        /// </summary>
        None,        
        /// <summary>
        /// Modified and NotModified are declared in the reverse order of ImageListIconIndex, so
        /// their numeric values differ (Modified is 1 here and also 1 there, but NotModified is 2
        /// here and 0 there). Map between the two enums by name rather than by casting.
        /// </summary>
        Modified, 
        /// <summary>
        /// The value is 2. A cast to ImageListIconIndex would give Ok, not NotModified.
        /// </summary>
        NotModified 
    }


    /// <summary>
    /// Specifies the type of the Diagnosis user control
    /// </summary>
    public enum DiagnosisControlType
    {
        /// <summary>
        /// User control to be displayed is null.
        /// </summary>
        None,

        /// <summary>
        /// User control to be displayed is Overview User control.
        /// </summary>
        Overview,

        /// <summary>
        /// User control to be displayed is Overview simulation User control.
        /// </summary>
        OverviewSimulation,

        /// <summary>
        /// User control to be displayed is Diagnosis Output1 User control.
        /// </summary>
        DiagOutput1,

        /// <summary>
        /// User control to be displayed is Diagnosis Output2 User control.
        /// </summary>
        DiagOutput2
    }
   

    /// <summary>
    /// This enum specify icon index of Imagelist 
    /// </summary>
    public enum ImageListIconIndex
    {
        /// <summary>
        /// <0> not modified.
        /// </summary>
        NotModified,

        /// <summary>
        /// <1> modified.
        /// </summary>
        Modified,        
        
        /// <summary>
        /// <2> OK.
        /// </summary>
        Ok,        
        
        /// <summary>
        /// <4> out of specs.
        /// </summary>
        OutOfSpecs = 4,

        /// <summary>
        /// <5> Test.
        /// </summary>
        Test,
        
        /// <summary>
        /// <3> Maintainence required.
        /// </summary>
        Maintenance = 3,
        
        /// <summary>
        /// <6> Failed.
        /// </summary>
        Fail = 6
    }

    /// <summary>
    /// This static class provides constants for diagnosis
    /// </summary>
    public static class DiagConstants
    {
        /// <summary>
        /// Node Health node name for identifying nodes in Diagnosis category tree
        /// </summary>
        internal const string NODE_HEALTH = "nodeHealth";

        /// <summary>
        /// Node electronics node name for identifying nodes in Diagnosis category tree
        /// </summary>
        internal const string NODE_ELECTRONICS = "nodeElectronics";

        /// <summary>
        /// Node sensor/actuators node name for identifying nodes in Diagnosis category tree
        /// </summary>
        internal const string NODE_SENSORACTUARORS = "nodeSensor";

        /// <summary>
        /// Node installation node name for identifying nodes in Diagnosis category tree
        /// </summary>
        internal const string NODE_INSTALLATIONSTARTUP = "nodeInstallation";

        /// <summary>
        /// Node process node name for identifying nodes in Diagnosis category tree
        /// </summary>
        internal const string NODE_PROCESS = "nodeProcess";

        /// <summary>
        /// Node Operating conditions node name for identifying nodes in Diagnosis category tree
        /// </summary>
        internal const string NODE_OPERATINGCONDITIONS = "nodeOperatingConditions";

        /// <summary>
        /// Node others node name for identifying nodes in Diagnosis category tree
        /// </summary>
        internal const string NODE_OTHERS = "nodeOthers";

        #region Navigator node constants

        /// <summary>
        /// Resource key for diagnosis node
        /// </summary>
        internal const string RES_DIAGNOSIS = "DIAG_DIAGNOSIS";

        /// <summary>
        /// Resource key for diagnosis overview node
        /// </summary>
        internal const string RES_OVERVIEW = "DIAG_OVERVIEW";

        /// <summary>
        /// Resource key for diagnosis others node
        /// </summary>
        internal const string RES_OTHERS = "DTM_DIAG_OTHERS";

        /// <summary>
        /// Resource key for diagnosis advanced node
        /// </summary>
        internal const string RES_ADVANCED = "DIAG_ADVANCED";

        /// <summary>
        /// Resource key for diagnosis advanced - configuration node
        /// </summary>
        internal const string RES_CONFIGURATION = "CONFIGURATION";

        /// <summary>
        /// Resource key for diagnosis advanced - diagnosis monitoring node
        /// </summary>
        internal const string RES_DIAGNOSISMONITORING = "DIAGNOSISMONITORING";

        /// <summary>
        /// Resource key for diagnosis advanced - diagnosis recording node
        /// </summary>
        internal const string RES_DIAGNOSISRECORDING = "DTM_DIAG_REC";

        /// <summary>
        /// Resource key for diagnosis advanced - diagnosis severity node
        /// </summary>
        internal const string RES_SEVERITY = "DTM_DIAG_SEVERITY";

        /// <summary>
        /// Resource key for diagnosis advanced - Simulation node
        /// </summary>
        internal const string RES_SIMULATION = "SIMULATION";

        /// <summary>
        /// Resource key for diagnosis advanced - Condition node
        /// </summary>
        internal const string RES_CONDITION = "DTM_DIAG_COND";

        /// <summary>
        /// Resource key for diagnosis advanced - PosibleCause node
        /// </summary>
        internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";

        /// <summary>
        /// Resource key for diagnosis advanced - SuggestedAction node
        /// </summary>
        internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";

        /// <summary>
        /// Resource key for diagnosis advanced - TimeStamp node
        /// </summary>
        internal const string RES_TIMESTAMP = "DTM_DIAG_TIMESTAMP";

        /// <summary>
        /// Resource key for diagnosis advanced - GeneralSettings node
        /// </summary>
        internal const string RES_GENERALSETTINGS = "DTM_DIAG_GEN_SETTINGS";
        #endregion

        /// <summary>
        /// Diagnosis XML file name.
        /// </summary>
        internal const string XMLFILENAME = "DRAVEVIO_TTX300-PA DiagnosisConfig.xml" ;

        /// <summary>
        /// Diagnosis OUTPUT1 XML file name.
        /// </summary>
        internal const string OUTPUT1_XMLFILENAME = "DRAVEVIO_TTX300-PA DiagnosisOutput1.xml";

        /// <summary>
        /// Diagnosis OUTPUT2 XML file name.
        /// </summary>
        internal const string OUTPUT2_XMLFILENAME = "DRAVEVIO_TTX300-PA DiagnosisOutput2.xml";

        /// <summary>
        /// Resource key for diagnosis settings node
        /// </summary>
        internal const string RES_DIAGNOSISSETTINGS = "DTM_DIAG_SETTINGS";

        /// <summary>
        /// Resource key for diagnosis device name
        /// </summary>
        internal const string RES_DEV_NAME = "DIAG_DEV_NAME";

        /// <summary>
        /// Resource key for diagnosis advanced - Electronics node
        /// </summary>
        internal const string RES_ELECTRONICS = "DTM_DIAG_ELECTRONICS";

        /// <summary>
        /// Resource key for diagnosis advanced - Sensor/Actuators node
        /// </summary>
        internal const string RES_SENSORACTUATORS = "DTM_DIAG_SENSOR_ACT";

        /// <summary>
        /// Resource key for diagnosis advanced - Installation startup node
        /// </summary>
        internal const string RES_INSTALLATIONSTARTUP = "DTM_DIAG_INSTAL_STARTUP";

        /// <summary>
        /// Resource key for diagnosis advanced - Process ndoe
        /// </summary>
        internal const string RES_PROCESS = "DTM_DIAG_PROCESS";

        /// <summary>
        /// Resource key for diagnosis advanced - Operating conditions node
        /// </summary>
        internal const string RES_OPERATINGCONDITIONS = "DTM_DIAG_OPER_COND";
    }

}
