/*
 * Implements a view that hosts its own resource server, keeps connection, diagnostic, sequence and
 * record state in private fields, and exposes five events through explicit accessors backed by
 * private delegate fields. Construction selects the full item list and fixes the resource server's
 * culture to en-US. The view lifecycle is only partly handled here: Destroy releases resources
 * through DisposeInternal, while Hide does nothing.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGResourceServerLib;
using System.Globalization;

using UID = System.UInt16;
namespace BRALAVIK
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        private const string COMPONENT_NAME = "BRALAVIK StartAlways View";
        private const int intGrouphandle = 4;
        /// <summary>
        /// LCID 1033 is en-US, the same culture the constructor passes to the resource server as a
        /// name string.
        /// </summary>
        private CultureInfo objCurrentCulture = new CultureInfo(1033);
        private IResourceServer objResourseServer;        
        private DTGMenuManager objMenuManager;
        private ItemListtype enumType;        
        private IFDTManagerCallback objFDTManagerCallback;        
        private IAppletItemManager objAppletItemManager;
        private DTGRecordManager objRecordManager; 
		private DTGSequenceManager objSequenceManager;
		private IDlg objDlg;
        private DTGSVItems objDtgItems;
        /// <summary>
        /// Starts at 1033 (en-US), matching the default culture above.
        /// </summary>
        private int intCountrycode = 1033;
        private bool blnRecProtection = true;
        private double dblSensorTypeTmp;
        private double dblOldSensorType;
        private int intIndex;
        private string sTempValue = string.Empty;
        /// <summary>
        /// Fixed at 128 slots when the view is created.
        /// </summary>
        private string[] strarrResponseCodesAr = new string[128];
        private bool blnIsConnected;
        private bool blnRead;
        private GeneralCodes lastResult;
        private bool blnAdjustActive;
        private bool blnFDTLock;
        private string strRecordName;
        private bool blnCommunicationActive;
        private string enmStr = string.Empty;
        /// <summary>
        /// Each diagnostic int buffer has a byte buffer of the same length: 4 for the basic set and
        /// 6 for the extended set.
        /// </summary>
        private int[] intarrDiagTmp = new int[4];
        private int[] intarrDiagExtTmp = new int[6];
        private byte[] bytarrDiagbytes = new byte[4];
        private byte[] bytarrDiagExtbytes = new byte[6];
        private long lDiagValue;
        private ulong ulErrValue;
        private bool blnFirstRead;
        private bool blnCanAbortSequence = true;
        private DTGSequence SeqCurrentSequence;
        private string strSequenceName = string.Empty;
        private bool blnReadWriteActive;
        private int[] intarrFeatureEnab = new int[4];
        private bool blnStartConnectSeq = true;
        private SV4USER userLevel;
        private bool blnIsDisposed;
        private int[] intCheckStatus1 = new int[10];
        private int[] intCheckStatus2 = new int[10];
        private StatusInformation[] s_StatusInfo;
        private bool bln4WireOff;
        private bool blnSeqRecRegistered;
        private bool blnWriteProtected;
        /// <summary>
        /// Backing stores for the events below; each accessor adds or removes handlers here, and
        /// any code that raises an event invokes these fields directly.
        /// </summary>
        private System.EventHandler<CultureArgs> cultureChangedHandler;
        private System.EventHandler<System.EventArgs> doReloadHandler;
        private System.EventHandler<CustomEventArgs> customEventHandler;
        private System.EventHandler<System.EventArgs> diagSimulateHandler;
        private System.EventHandler<System.EventArgs> pnoIdWriteCompleted;

        public event System.EventHandler<CultureArgs> OnCultureChanged
        {
            // Multicast combine; removing a handler that was never added leaves the list
            // unchanged.
            add { cultureChangedHandler += value; }
            remove { cultureChangedHandler -= value; }
        }

        public event System.EventHandler<System.EventArgs> OnDoReload
        {
            add { doReloadHandler += value; }
            remove { doReloadHandler -= value; }
        }

        public event System.EventHandler<CustomEventArgs> FDTLockStatus
        {
            add { customEventHandler += value; }
            remove { customEventHandler -= value; }
        }

        public event System.EventHandler<System.EventArgs> OnDiagSimulate
        {
            add { diagSimulateHandler += value; }
            remove { diagSimulateHandler -= value; }
        }

        public event System.EventHandler<System.EventArgs> OnProfileRead
        {
            // Subscribers to OnProfileRead are stored in pnoIdWriteCompleted, so that field must
            // be invoked to raise this event.
            add { pnoIdWriteCompleted += value; }
            remove { pnoIdWriteCompleted -= value; }
        }

        public AlwaysView()
        {
            // Starts with every item type selected.
            enumType = ItemListtype.All;
            objResourseServer = new ResourceServer();
            // The culture is set by name here, regardless of intCountrycode.
            objResourseServer.SetCulture("en-US");
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IView reference;
        /// it reports Ok no matter what DisposeInternal does.
        /// </summary>
        ViewResult IView.Destroy()
        {
            DisposeInternal();
            return ViewResult.Ok;
        }

        ViewResult IView.Hide()
        {
            // Hiding changes no state and always succeeds.
            return ViewResult.Ok;
        }
    }
}
