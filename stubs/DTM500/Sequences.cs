// Stand-in for the DTM500 library's sequences, records and menus, and the runtime that runs them against
// the simulated device. A state change is published as a notification of the item named like the
// sequence or record; each view's DTGSequence / DTGRecord raises its event from that notification.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class AppletItemManager
    {
        private readonly HashSet<string> aborted = new HashSet<string>();

        /// <summary>The device's records, and the response code the device gives for a record that fails (a test's own).</summary>
        public List<string> Records { get; } = new List<string>();
        public Dictionary<string, int> RecordErrors { get; } = new Dictionary<string, int>();
        internal readonly Dictionary<string, int[]> ResponseCodes = new Dictionary<string, int[]>();
        /// <summary>The menus the DTM added, in order, with their kind.</summary>
        public List<KeyValuePair<string, MenuType>> Menus { get; } = new List<KeyValuePair<string, MenuType>>();
        /// <summary>Each started sequence in order (for the frame's log).</summary>
        public List<string> SequenceLog { get; } = new List<string>();
        /// <summary>Raised after a write sequence took the store's values to the device (the frame's device acts on them).</summary>
        public event Action DeviceWritten;
        /// <summary>Raised before a write sequence takes the store's values to the device.</summary>
        public event Action DeviceWriting;

        public bool IsOnline
        {
            get
            {
                object v = GetValue("&&private&&Connect");
                return v is double && (ConnectState)(int)(double)v == ConnectState.Online;
            }
        }

        private static bool IsReadSequence(string identifier)
        {
            return identifier.StartsWith("READ", StringComparison.Ordinal) || identifier.Contains("UPLOAD");
        }

        /// <summary>Starts a sequence: its active state, the records' answers, the transfer, then Idle.</summary>
        public GeneralCodes StartSequence(string identifier)
        {
            if (identifier == null || !IsOnline) return GeneralCodes.DTM_S_SEQNOTSTARTED;
            bool read = IsReadSequence(identifier);
            Obtain(identifier, DataTypeId.DataInteger).ItemType = DTGSVItemType.Sequence;
            SequenceLog.Add(identifier);
            Post(() =>
            {
                aborted.Remove(identifier);
                Put(identifier, (double)(read ? Sequence.ReadActive : Sequence.Active));
                Post(() =>
                {
                    var failures = Records.Where(r => RecordErrors.ContainsKey(r) && r.Contains(read ? "_Read" : "_Write")).ToDictionary(r => r, r => RecordErrors[r]);
                    string refused = read || failures.Count > 0 || !WriteLocked() ? null : Records.FirstOrDefault(r => r.Contains("_Write") && Find(r)?.Views.Count > 0);
                    if (refused != null) failures[refused] = 182;
                    foreach (var failure in failures)
                    {
                        ResponseCodes[failure.Key] = new[] { 0, 0, failure.Value };
                        Put(failure.Key, (double)(read ? RecordState.RECORD_READ : RecordState.RECORD_WRITE));
                    }
                    Post(() =>
                    {
                        if (!aborted.Contains(identifier)) Transfer(read);
                        Post(() => Put(identifier, (double)Sequence.Idle));
                    });
                });
            });
            return GeneralCodes.OK;
        }

        /// <summary>The transmitter refuses a write (182, write protection, on the first write record a view holds) while
        /// its write locking is not 0x999 (2457), except a write of the write locking itself.</summary>
        private bool WriteLocked()
        {
            object locking;
            Entry held = Find("PB__WRITE_LOCKING");
            return Device.TryGetValue("PB__WRITE_LOCKING", out locking) && Convert.ToDouble(locking) != 2457 && (held == null || !held.Written);
        }

        /// <summary>The adjust step after a read: AdjustActive, then Idle.</summary>
        public GeneralCodes Adjust(string identifier)
        {
            Post(() =>
            {
                Put(identifier, (double)Sequence.AdjustActive);
                Post(() => Put(identifier, (double)Sequence.Idle));
            });
            return GeneralCodes.OK;
        }

        internal void SequenceAction(string identifier, Sequence action)
        {
            if (action == Sequence.SEQUENCE_STOP) aborted.Add(identifier);
        }

        internal void RecordAction(string identifier, RecordState action)
        {
            if (action == RecordState.RECORD_ABORT)
                foreach (string seq in SequenceLog) aborted.Add(seq);
            if (action == RecordState.RECORD_ABORT || action == RecordState.RECORD_IDLE)
                Put(identifier, (double)RecordState.RECORD_IDLE);
        }

        /// <summary>A read moves the device's values into the store; a write moves the store's parameters to the device.</summary>
        private void Transfer(bool read)
        {
            if (read)
            {
                foreach (var p in Device.ToList()) Put(p.Key, Copy(p.Value), 0x01);
                return;
            }
            DeviceWriting?.Invoke();
            foreach (Entry e in byHandle.Where(x => !IsPrivate(x.Name) && x.ItemType != DTGSVItemType.Sequence && x.ItemType != DTGSVItemType.Record && x.Value != null))
                Device[e.Name] = Copy(e.Value);
            DeviceWritten?.Invoke();
        }
    }

    public class SequenceStateEventArgs : EventArgs
    {
        public Sequence SeqState { get; set; }
    }

    public class RecordStateEventArgs : EventArgs
    {
        public RecordState RecState { get; set; }
    }

    public partial class DTGSequence
    {
        private readonly DTGSVItems items;

        internal DTGSequence(string identifier, DTGSVItems items)
        {
            Identifier = identifier;
            this.items = items;
        }

        public string Identifier { get; private set; }
        public event EventHandler<SequenceStateEventArgs> SequenceStateChanged;

        /// <summary>Called by a view for the notification of the sequence's item: raises SequenceStateChanged.</summary>
        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            SequenceStateChanged?.Invoke(this, new SequenceStateEventArgs { SeqState = (Sequence)Convert.ToInt32(value) });
        }

        public GeneralCodes Start() { return items.Store.StartSequence(Identifier); }
        public GeneralCodes Force() { return items.Store.StartSequence(Identifier); }
        public GeneralCodes Adjust() { return items.Store.Adjust(Identifier); }
        public void DOAction(Sequence action) { items.Store.SequenceAction(Identifier, action); }
    }

    public partial class DTGSequenceManager
    {
        private readonly DTGSVItems items;
        private readonly List<DTGSequence> sequences = new List<DTGSequence>();

        public DTGSequenceManager(DTGSVItems items) { this.items = items; }

        /// <summary>Registers a sequence (once); returns it, or null when its item cannot be registered.</summary>
        public DTGSequence RegisterSequence(string identifier, short mode)
        {
            DTGSequence sequence = GetSequenceByIdentifier(identifier);
            if (sequence != null) return sequence;
            if (items.Register(DataTypeId.DataInteger, identifier, false, DTGSVItemType.Sequence) == null) return null;
            sequence = new DTGSequence(identifier, items);
            sequences.Add(sequence);
            return sequence;
        }

        public DTGSequence GetSequenceByIdentifier(string identifier)
        {
            return sequences.FirstOrDefault(s => s.Identifier == identifier);
        }

        public List<DTGSequence> FetchAllRegisteredSequences() { return sequences.ToList(); }
    }

    public partial class DTGRecord
    {
        private readonly DTGSVItems items;

        internal DTGRecord(string identifier, DTGSVItems items)
        {
            Identifier = identifier;
            this.items = items;
        }

        public string Identifier { get; private set; }
        public event EventHandler<RecordStateEventArgs> RecordStateChanged;

        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            RecordStateChanged?.Invoke(this, new RecordStateEventArgs { RecState = (RecordState)Convert.ToInt32(value) });
        }

        public RecordState FetchRecordState()
        {
            return (RecordState)Convert.ToInt32(items.GetItemCurrentValue(Identifier));
        }

        public int[] GetRecordResponseCode()
        {
            int[] code;
            return items.Store.ResponseCodes.TryGetValue(Identifier, out code) ? code : new int[3];
        }

        public void DoAction(RecordState action) { items.Store.RecordAction(Identifier, action); }
    }

    public partial class DTGRecordManager
    {
        private readonly DTGSVItems items;
        private readonly List<DTGRecord> records = new List<DTGRecord>();

        public DTGRecordManager(DTGSVItems items) { this.items = items; }

        public void RegisterAllRecords()
        {
            foreach (string name in items.Store.Records)
            {
                if (GetRecordByIdentifier(name) != null) continue;
                items.Register(DataTypeId.DataInteger, name, false, DTGSVItemType.Record);
                records.Add(new DTGRecord(name, items));
            }
        }

        public void UnRegisterRecord(string identifier)
        {
            DTGRecord record = GetRecordByIdentifier(identifier);
            if (record == null) return;
            records.Remove(record);
            items.UnRegister(items.GetItemByName(identifier));
        }

        public DTGRecord GetRecordByIdentifier(string identifier)
        {
            return records.FirstOrDefault(r => r.Identifier == identifier);
        }

        public List<DTGRecord> FetchAllRegisteredRecords() { return records.ToList(); }
    }

    public class DTGMenu
    {
        public string Identifier { get; internal set; }
        public MenuType Type { get; internal set; }
    }

    public partial class DTGMenuManager
    {
        private readonly DTGSVItems items;
        private readonly List<DTGMenu> menus = new List<DTGMenu>();

        public DTGMenuManager(DTGSVItems items) { this.items = items; }

        /// <summary>Adds a menu; its state lives in the item &&Menu_State&&id (MenuStates bits).</summary>
        public GeneralCodes AddMenu(string identifier, MenuType type)
        {
            menus.Add(new DTGMenu { Identifier = identifier, Type = type });
            items.Store.Menus.Add(new KeyValuePair<string, MenuType>(identifier, type));
            string state = "&&Menu_State&&" + identifier;
            if (items.Store.Find(state) == null || items.Store.Find(state).Value == null)
                items.PutItemValue(state, (double)(type == MenuType.EXEC ? MenuStates.Visible | MenuStates.Enabled : MenuStates.Visible));
            return GeneralCodes.OK;
        }

        /// <summary>Makes every menu visible; menus that need the device (DOWN) are enabled only online.</summary>
        public void EnableDisableMenus(ConnectState state)
        {
            foreach (DTGMenu menu in menus)
            {
                string name = "&&Menu_State&&" + menu.Identifier;
                int bits = Convert.ToInt32(items.GetItemCurrentValue(name)) | (int)MenuStates.Visible;
                if (menu.Type == MenuType.DOWN)
                    bits = state == ConnectState.Online ? bits | (int)MenuStates.Enabled : bits & ~(int)MenuStates.Enabled;
                items.PutItemValue(name, (double)bits);
            }
        }

        public DTGMenu GetMenu(string identifier)
        {
            return menus.FirstOrDefault(m => m.Identifier == identifier);
        }
    }
}
