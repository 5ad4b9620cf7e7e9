// Stand-in for the FDT frame's DTM runtime: the item store over the simulated transmitter (loaded from
// Device.txt), the DTM's StartAlways object, and the IFDTManagerCallback the DTM calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace Frame
{
    public sealed class Runtime : IFDTManagerCallback, IDtm
    {
        public const string StartAlwaysType = "BRALAVIK.AlwaysView";

        public AppletItemManager Manager { get; } = new AppletItemManager();
        public IDTMStartAlwaysCallback StartAlways { get; private set; }
        private readonly System.Windows.Forms.Timer cyclicRead = new System.Windows.Forms.Timer { Interval = 1000 };

        /// <summary>The transmitter's restart commands (Device.txt [restart]): parameter and the value that restarts it
        /// (null: a setting whose new value restarts it), and those settings' values before the write.</summary>
        private readonly Dictionary<string, object> restarts = new Dictionary<string, object>();
        private Dictionary<string, object> settingsBefore = new Dictionary<string, object>();

        public Runtime(string dataFile = null)
        {
            Load(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.txt"));
            Manager.DeviceWriting += () => settingsBefore = restarts.Keys.Where(Manager.Device.ContainsKey).ToDictionary(k => k, k => Manager.Device[k]);
            Manager.DeviceWritten += Restart;
            Manager.ConnectRequested += Reconnect;
        }

        /// <summary>Creates the DTM's StartAlways object from the DTM assembly, hands it this runtime and the store, and
        /// starts the cyclic read (every second).</summary>
        public void Start()
        {
            Type type = Assembly.Load("002_BRALAVIK").GetType(StartAlwaysType, true);
            IView view = (IView)Activator.CreateInstance(type);
            StartAlways = (IDTMStartAlwaysCallback)view;
            StartAlways.Initialize(this);
            Manager.fncStartFormbyRef(ref view, StartAlwaysType);
            cyclicRead.Tick += (s, e) => Manager.ReadCyclic();
            cyclicRead.Start();
        }

        /// <summary>Goes online as a frame does: language, user, lock, communication set (Connect menu bit 2), then Connect online.</summary>
        public void GoOnline(SV4USER userLevel = SV4USER.engineer)
        {
            Manager.Put("&&private&&CountryCode", 1033.0, 0x01);
            Manager.Put("&&private&&UserLevel", (double)userLevel, 0x01);
            Manager.Put("&&private_Fdt&&Locked", false, 0x01);
            Connect();
        }

        private void Connect()
        {
            Manager.Put("&&Menu_State&&Connect", (double)(MenuBits("Connect") | (int)MenuStates.Enabled), 0x01);
            Manager.Put("&&private&&Connect", (double)ConnectState.Online, 0x01);
        }

        /// <summary>What a frame does when the DTM asks to connect again: offline, then online once the views were told.</summary>
        public void Reconnect()
        {
            GoOffline();
            Manager.Post(Connect);
        }

        /// <summary>A restart command written to the transmitter restarts it: the command reads 0 again and communication drops.
        /// A restart setting written with a new value restarts it too, keeping the value.</summary>
        private void Restart()
        {
            foreach (var command in restarts.Where(c => Manager.Device.ContainsKey(c.Key) && (c.Value == null
                ? !settingsBefore.ContainsKey(c.Key) || !Equals(settingsBefore[c.Key], Manager.Device[c.Key]) : Equals(Manager.Device[c.Key], c.Value))).ToList())
            {
                if (command.Value != null) Manager.Device[command.Key] = 0.0;
                GoOffline();
            }
        }

        public void GoOffline()
        {
            Manager.Put("&&private&&Connect", (double)ConnectState.Offline, 0x01);
            Manager.Put("&&Menu_State&&Connect", (double)(MenuBits("Connect") & ~(int)MenuStates.Enabled), 0x01);
        }

        public int MenuBits(string menu)
        {
            return Convert.ToInt32(Manager.GetValue("&&Menu_State&&" + menu) ?? 0.0, CultureInfo.InvariantCulture);
        }

        /// <summary>The frame's dataset callbacks on the DTM, each one a frame command.</summary>
        public static readonly string[] Callbacks =
        {
            "FetchDatasetforDiagnosisComparison", "CompareOnlineDiagnosisDataset", "GetOnlineDeviceStatus", "VerifyDataset",
            "FetchDatasetforSingleDataAccess", "VerifyDatasetandUpdateforSingleDataAccess"
        };

        private DatasetItem[] singleAccessDataset = new DatasetItem[0];

        /// <summary>Calls a dataset callback on the DTM and tells what came back: entries, status flag, status entries, result.</summary>
        public string Callback(string name)
        {
            var lines = new List<string>();
            DatasetItem[] dataset = null;
            StatusInformation[] info = null;
            bool result;
            switch (name)
            {
                case "FetchDatasetforDiagnosisComparison":
                    result = StartAlways.FetchDatasetforDiagnosisComparison(ref dataset);
                    break;
                case "CompareOnlineDiagnosisDataset":
                    var comparison = DatasetComparisonStatusFlag.DatasetStatus_Compatible;
                    result = StartAlways.CompareOnlineDiagnosisDataset(ref comparison, ref info);
                    lines.Add("Status: " + comparison);
                    break;
                case "GetOnlineDeviceStatus":
                    var status = DeviceStatusFlag.OK;
                    result = StartAlways.GetOnlineDeviceStatus(ref status, ref info);
                    lines.Add("Status: " + status);
                    break;
                case "VerifyDataset":
                    result = StartAlways.VerifyDataset();
                    break;
                case "FetchDatasetforSingleDataAccess":
                    result = StartAlways.FetchDatasetforSingleDataAccess(ref dataset, SingleDataAccessType.Read_Dataset);
                    singleAccessDataset = Entries(dataset);
                    break;
                case "VerifyDatasetandUpdateforSingleDataAccess":
                    dataset = singleAccessDataset;
                    result = StartAlways.VerifyDatasetandUpdateforSingleDataAccess(ref dataset, ref info, SingleDataAccessType.WriteViewData);
                    break;
                default:
                    return "'" + name + "' is not a dataset callback.";
            }
            lines.AddRange(Entries(dataset).Select(d => d.Parameter + " = " + d.Value));
            lines.AddRange((info ?? new StatusInformation[0]).Where(i => i.name != null).Select(i => i.index + ": " + i.name + ": " + i.description));
            lines.Add(name + " returned " + result);
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>A dataset's entries: the slots that hold a parameter (a frame keeps no empty slots).</summary>
        public static DatasetItem[] Entries(DatasetItem[] dataset)
        {
            return (dataset ?? new DatasetItem[0]).Where(d => d.Parameter != null).ToArray();
        }

        /// <summary>Sets device parameters from NAME=value texts (values as in Device.txt); a private item (&&...,
        /// such as &&private&&UserLevel or &&private_Fdt&&Locked) is the frame's own and is put into the store.</summary>
        public void SetDeviceValues(IEnumerable<string> assignments)
        {
            foreach (string text in assignments)
            {
                int eq = text.IndexOf('=');
                string name = text.Substring(0, eq).Trim();
                if (name.StartsWith("&&", StringComparison.Ordinal)) Manager.Put(name, Parse(text.Substring(eq + 1).Trim()), 0x01);
                else Manager.Device[name] = Parse(text.Substring(eq + 1).Trim());
            }
        }

        #region IFDTManagerCallback

        public IDTMStartAlwaysCallback FetchStartAlwaysView() { return StartAlways; }

        public IAppletItemManager FetchAppletItemmanager() { return Manager; }

        public bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall)
        {
            if (view == null) return false;
            Manager.RegisterView(view);
            return true;
        }

        public bool NormalSequenceRequest(string requestId, string sequenceName)
        {
            return Manager.StartSequence(sequenceName) == GeneralCodes.OK;
        }

        public void OnItemListChanged(ItemListtype type)
        {
            Trace.WriteLine("Frame: item list changed (" + type + ")");
        }

        public void ReleaseStartAlwaysViewRef() { StartAlways = null; }

        public void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            Trace.WriteLine("Frame: audit trail: " + parameterName + ": " + changedFrom + " -> " + changedTo);
        }

        #endregion

        /// <summary>Reads the device data file (its format is described at its top).</summary>
        private void Load(string path)
        {
            string section = null;
            List<KeyValuePair<int, string>> enumeration = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
                if (line.StartsWith("[", StringComparison.Ordinal))
                {
                    section = line.Trim('[', ']');
                    if (section.StartsWith("enum ", StringComparison.Ordinal))
                        Manager.Enumerations[section.Substring(5)] = enumeration = new List<KeyValuePair<int, string>>();
                    continue;
                }
                if (section == "records") { Manager.Records.Add(line); continue; }
                int eq = line.IndexOf('=');
                if (eq < 0) throw new FormatException(path + ": " + line);
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (section == "general") Manager.GeneralSection[key] = value;
                else if (section == "items") Manager.ItemEnumerations[key] = value;
                else if (section == "device") Manager.Device[key] = Parse(value);
                else if (section == "restart") restarts[key] = value == "new" ? null : Parse(value);
                else if (enumeration != null) enumeration.Add(new KeyValuePair<int, string>((int)Number(key), value));
            }
        }

        private static object Parse(string value)
        {
            if (value == "true" || value == "false") return value == "true";
            if (value.StartsWith("\"", StringComparison.Ordinal)) return value.Trim('"');
            if (value.StartsWith("octets ", StringComparison.Ordinal)) return value.Substring(7).Trim().Trim('"').Select(c => (int)c).ToArray();
            if (value.StartsWith("[", StringComparison.Ordinal))
                return value.Trim('[', ']').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => (int)Number(v)).ToArray();
            return Number(value);
        }

        private static double Number(string text)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? Convert.ToInt32(text.Substring(2), 16)
                : double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
