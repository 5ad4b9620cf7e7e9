// Stand-in for the DTM500 library's enumerations. The DTM's files name one value in several ways
// (one naming family per file); names that play the same role share one value:
// ViewResult: OK = Ok = ViewResultOK = VW_S_OK = vrSuccess = VIEW_SUCCESS = UPDATED_OK;
//   Failed = FAILED = Fail = FALSE = vrFailure = VIEW_FAILURE = ERR_UNSPECIFIED.
// GeneralCodes: OK = giRcOk = Success = RC_OK = DTM_OK; Failed = FAILED = E_FAIL.
// DataTypeId: the value is the kind of value the item holds: 1 bool, 2 integer, 3 float, 4 string, 5 octets (int[]).
// Sequence states: Idle = NOP = DoDefault = SEQ_COMPLETE; Active = STARTED = SEQ_BUSY (write running);
//   ReadActive = FORCED = DoProcess (read running); actions: Release = COMPLETED = DoContinue = SEQ_EVENT_CLOSE.
// SV4USER: OPERATOR = isOPERATOR; maintain = isMAINTENANCE = USR_SV4_MAINTENANCE;
//   engineer = isPLANNINGENGINEER = USER_ENGR = ROLE_ENGINEER = USR_SV4_EXPERT = SUPERVISOR;
//   USER_SERVICE = ROLE_SERVICE = OPERATOR_OR_SERVICE (OEM service).
// ConnectState: Online = DTG_CONNECTED = CONNECT_ONLINE; Offline = CONNECT_DISCONNECTED.
// DTGSVItemType: the sequence kind Sequence = DTGeDS = DTG_SVI_TYPE_ITEM_EVENTS; an item the runtime keeps read from the
//   device (its notification raises the item's ValueChanged) Device = FdtSrv; the others are plain items.
// DataState: DATA_UNCHANGED = DataUpToDate; DATA_MODIFIED = DataModified = DATA_DIRTY.
// Field icons: no icon None = NoIcon = NoneIconView = NoneIconEdit; a value the user changed (not yet applied)
//   DEFAULT_PARAM = PARAMETER_FIELD_DEFAULT = Default = CHK_DEFAULT_PARAM; an editable field Normal = Writable.
// DeviceDiagnosisStatus: DiagOk = e_DIAG_OKAY = DeviceDiagnosisOK; DiagFailure = e_DIAG_FAILURE;
//   DiagFuncCheck = e_DIAG_FUNCTION_CHECK; DiagOutOfSpecification = e_DIAG_OUT_OF_SPEC; DiagMaintReqd = e_DIAG_MAINTENANCE_REQUEST.
namespace DRAVEVIO.DTM500.Library
{
    public enum ViewResult
    {
        OK = 0, Ok = 0, ViewResultOK = 0, VW_S_OK = 0, vrSuccess = 0, VIEW_SUCCESS = 0, UPDATED_OK = 0,
        Failed = 1, FAILED = 1, Fail = 1, FALSE = 1, vrFailure = 1, VIEW_FAILURE = 1, ERR_UNSPECIFIED = 1,
        INVALID_PARAMETERS = 2,
        DTMCreationFailed = 3
    }

    public enum GeneralCodes
    {
        OK = 0, giRcOk = 0, Success = 0, RC_OK = 0, DTM_OK = 0,
        Failed = 1, FAILED = 1, E_FAIL = 1,
        DTM_S_SEQNOTSTARTED = 2
    }

    public enum DataTypeId
    {
        DataUnknown = 0,
        DataBoolean = 1, doSVTbool = 1, BOOLEAN = 1,
        DataInteger = 2, UNSIGNED = 2, UNSIGNED8 = 2, UNSIGNED16 = 2, Uint8 = 2, Uint16v = 2, Uint32v = 2, UInt16 = 2,
        VarUnsigned8 = 2, VarUnsigned32 = 2, BIT_ENUMERATED = 2, INT8 = 2, INT16 = 2, INT32 = 2, Int1 = 2,
        DTM_Enum = 2, CP_DL_UINT8 = 2, DataTypeDeviceDin = 2, DataType_UnideviatedPTR = 2, doSVTFdtGeneralResult = 2,
        DataFloat = 3, FLOATING_POINT = 3, VarFloat = 3, Float32t = 3, DataType_Float = 3, DataType_Double = 3,
        FLOAT = 3, Float = 3, FP = 3, doSVTfloat = 3,
        DataString = 4, STRING = 4, STRNG = 4, VisibleString = 4, VarString = 4, DataType_Ascii = 4, doSVTwstring = 4, CA_CHAR = 4,
        DataType_OctetString = 5, OCTETSTRING = 5, VarBinary = 5, INT32_ARRAY = 5
    }

    public enum DTGSVItemType
    {
        PARAMETER = 0, Parameter = 0, NORMAL = 0, ItemType_Monitor = 0, DTG_TYPE_ITEM = 0, DTG_SVI_TYPE_CURRENT_VALUE = 0,
        SVItemTypeVariable = 0, DI = 0,
        dtCyclic = 1,
        Sequence = 2, DTGeDS = 2, DTG_SVI_TYPE_ITEM_EVENTS = 2,
        Record = 3,
        Device = 4, FdtSrv = 4
    }

    public enum ConnectState
    {
        Offline = 0, CONNECT_DISCONNECTED = 0,
        Online = 1, DTG_CONNECTED = 1, CONNECT_ONLINE = 1
    }

    public enum SV4USER
    {
        UNKNOWN = 0,
        OPERATOR = 1, isOPERATOR = 1,
        maintain = 2, isMAINTENANCE = 2, USR_SV4_MAINTENANCE = 2,
        engineer = 3, isPLANNINGENGINEER = 3, USER_ENGR = 3, ROLE_ENGINEER = 3, USR_SV4_EXPERT = 3, SUPERVISOR = 3,
        USER_SERVICE = 4, ROLE_SERVICE = 4, OPERATOR_OR_SERVICE = 4
    }

    public enum ItemListtype
    {
        All = 0,
        ReadOnly = 1, E_ITEMLIST_READONLY = 1,
        ReadWrite = 2,
        E_ITEMLIST_WRITEONLY = 3
    }

    public enum Sequence
    {
        Idle = 0, NOP = 0, DoDefault = 0, SEQ_COMPLETE = 0,
        Active = 1, STARTED = 1, SEQ_BUSY = 1,
        ReadActive = 2, FORCED = 2, DoProcess = 2,
        AdjustActive = 3,
        Release = 10, COMPLETED = 10, DoContinue = 10, SEQ_EVENT_CLOSE = 10,
        SEQUENCE_STOP = 11
    }

    public enum RecordState
    {
        RECORD_IDLE = 0,
        RECORD_READ = 1,
        RECORD_READ_RECVD = 2,
        RECORD_WRITE = 3,
        RECORD_READ_FAIL = 4,
        RECORD_WRITE_FAIL = 5,
        RECORD_ABORT = 6
    }

    public enum MenuType { UP, DOWN, EXEC }

    [System.Flags]
    public enum MenuStates { Visible = 1, Enabled = 2 }

    public enum SingleDataAccessType
    {
        Read_Dataset = 0, ReadViewData = 0,
        Read_Dataset_With_Scaling_Info = 1, ReadViewLayout = 1,
        Write_with_No_Checking = 2, WriteViewData = 2,
        Write_with_Range_Check = 3, WriteViewLayout = 3
    }

    public enum DatasetComparisonStatusFlag { DatasetStatus_Compatible, DatasetStatus_Incompatible }

    public enum DeviceStatusFlag { OK, CRITICAL }

    public enum DataState
    {
        DATA_UNCHANGED = 0, DataUpToDate = 0,
        DATA_MODIFIED = 1, DataModified = 1, DATA_DIRTY = 1,
        DATA_INVALID = 2
    }

    public enum SeverityLevel
    {
        Error = 1, FDT_S_FAIL = 1,
        MajorFault = 2, CRITICAL = 2,
        Fatal = 3, slFatalErr = 3
    }

    public enum ParameterIcon
    {
        None = 0, NoIcon = 0, NoneIconView = 0, NoneIconEdit = 0,
        DEFAULT_PARAM = 1,
        ReadIcon = 2,
        Cyclic = 3,
        Suspend = 4,
        PARAMETER_NOTICE = 5,
        WriteProtected = 6
    }

    public enum ComboParameterIcon
    {
        None = 0, NoneIconView = 0,
        PARAMETER_FIELD_DEFAULT = 1, Default = 1,
        Normal = 2, Writable = 2,
        PARAMETER_FIELD_DISABLED = 3,
        PARAMETER_NOTICE = 5
    }

    public enum ChkParameterIcon
    {
        NoneIconEdit = 0,
        CHK_DEFAULT_PARAM = 1,
        PARAMETER_NOTICE = 5
    }

    public enum DeviceDiagnosisStatus
    {
        DiagOk = 0, e_DIAG_OKAY = 0, DeviceDiagnosisOK = 0,
        DiagFailure = 1, e_DIAG_FAILURE = 1,
        DiagFuncCheck = 2, e_DIAG_FUNCTION_CHECK = 2,
        DiagOutOfSpecification = 3, e_DIAG_OUT_OF_SPEC = 3,
        DiagMaintReqd = 4, e_DIAG_MAINTENANCE_REQUEST = 4,
        DiagUndifined = 5
    }

    public enum ConnectionState { InitialStart, NotLoaded }

    public enum DataSource { None, Database }

    public enum InstanceDataSet { NotSet, GV }

    /// <summary>Bits of a notification's state info beyond those the views list (0x01 ... 0x80).</summary>
    [System.Flags]
    public enum DTG_NOTIFICATIONITEMSTATE { DTG_STATE_FORMATCHANGED = 0x100 }
}
