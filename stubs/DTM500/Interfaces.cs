// Stand-in for the DTM500 library's interfaces and dataset types (written from the DTM's calls).
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public interface IView
    {
        ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong);
        ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager);
        ViewResult Show();
        ViewResult Hide();
        ViewResult Destroy();
    }

    public interface IResource
    {
        Icon GetIconFromResource(string ResourceId);
        Image GetImageFromResource(string ResourceId);
        string GetTextFromResource(string ResourceId);
        bool IsLaunchedfromMDI { set; }
        void PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo);
        void UpdateParameterDataState(string ObjectName, DataState ParameterState);
        void IsLaunchedFromEasySetUp();
        void NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError);
    }

    public interface IDTMStartAlwaysCallback
    {
        bool Initialize(IFDTManagerCallback fDTManagerCallback);
        bool FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset);
        bool CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool VerifyDataset();
        bool FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type);
        bool VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type);
    }

    public interface IFDTManagerCallback
    {
        IDTMStartAlwaysCallback FetchStartAlwaysView();
        IAppletItemManager FetchAppletItemmanager();
        bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall);
        bool NormalSequenceRequest(string requestId, string sequenceName);
        void OnItemListChanged(ItemListtype type);
        void ReleaseStartAlwaysViewRef();
        void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo);
    }

    public interface IAppletItemManager
    {
        int GetItemHandle(string itemName, out int handle);
        int fncGetBooleanValue(int handle, ref bool value);
        int fncPutBooleanValue(int handle, bool value);
        int fncGetAsString(int handle, ref string value, bool shadow);
        GeneralCodes fncPutValueAsString(int handle, string value);
        int fncOctets2Ascii(ref int[] octets, ref string text);
        void fncUnRegisterView(IView view);
        GeneralCodes fncStartFormbyRef(ref IView view, string formName);
        GeneralCodes fncRegisterView(IView view);
        GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int itemHandle, int reserved1, int reserved2);
        int fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow);
        GeneralCodes fncPutStringValue(int itemHandle, string value);
    }

    public interface IDlg
    {
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFile, int helpId);
        void CleanUp();
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, int options, string caption);
        void DTGErrorMsg(string component, SeverityLevel severity, string message);
        DialogResult DTGInputDlgForOEM();
        string GetInstallationRoot { get; }
        System.Globalization.CultureInfo GetOSCultureInfo { get; }
    }

    public interface IResourceServer
    {
        void SetCulture(string cultureName);
        void SetCulture(int lcid);
        Icon GetIcon(string resourceId);
        string GetString(string resourceId);
        object GetIconFromFile(string resourceId, string resourceSet);
        object GetImageFromFile(string resourceId, string resourceSet);
        string GetStringFromFile(string resourceId, string resourceSet);
    }

    public struct DatasetItem
    {
        public string Parameter;
        public string Value;
    }

    public struct StatusInformation
    {
        public string name;
        public string description;
        public int index;
    }
}
