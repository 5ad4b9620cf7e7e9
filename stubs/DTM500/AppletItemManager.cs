// Stand-in for the DTM500 runtime's item store (the IAppletItemManager the framework hands to every view):
// items by name and handle with current and old values, the views registered for each item, notifications,
// the simulated device's parameters, and the device description's enumerations.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class AppletItemManager : IAppletItemManager
    {
        internal sealed class Entry
        {
            public int Handle;
            public string Name;
            public DataTypeId Type;
            public DTGSVItemType ItemType;
            public int Group;
            public object Value;
            public object OldValue;
            /// <summary>A client wrote the value and the device does not hold it yet.</summary>
            public bool Written;
            public readonly List<int> Views = new List<int>();
            public readonly HashSet<int> ShadowViews = new HashSet<int>();
        }

        private readonly Dictionary<string, Entry> byName = new Dictionary<string, Entry>();
        private readonly List<Entry> byHandle = new List<Entry>();
        private readonly Dictionary<int, IView> views = new Dictionary<int, IView>();
        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly List<KeyValuePair<int, Entry>> firstReads = new List<KeyValuePair<int, Entry>>();
        private bool dispatching;
        private int lastView;

        /// <summary>The simulated device: parameter name to value.</summary>
        public Dictionary<string, object> Device { get; } = new Dictionary<string, object>();
        /// <summary>Device description enumerations: name to (value, text) in position order.</summary>
        public Dictionary<string, List<KeyValuePair<int, string>>> Enumerations { get; } = new Dictionary<string, List<KeyValuePair<int, string>>>();
        /// <summary>Which enumeration an item's values come from (item name to enumeration name).</summary>
        public Dictionary<string, string> ItemEnumerations { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> GeneralSection { get; } = new Dictionary<string, string>();

        public int RegisterView(IView view)
        {
            int handle = ++lastView;
            views[handle] = view;
            return handle;
        }

        internal IView ViewOf(int viewHandle)
        {
            IView view;
            return views.TryGetValue(viewHandle, out view) ? view : null;
        }

        internal Entry Find(string name)
        {
            Entry e;
            return name != null && byName.TryGetValue(name, out e) ? e : null;
        }

        internal Entry Find(int handle)
        {
            return handle > 0 && handle <= byHandle.Count ? byHandle[handle - 1] : null;
        }

        internal Entry Obtain(string name, DataTypeId type = DataTypeId.DataUnknown)
        {
            Entry e = Find(name);
            if (e != null)
            {
                if (e.Type == DataTypeId.DataUnknown) e.Type = type;
                return e;
            }
            e = new Entry { Handle = byHandle.Count + 1, Name = name, Type = type };
            object deviceValue;
            if (!IsPrivate(name) && Device.TryGetValue(name, out deviceValue))
                e.Value = Copy(deviceValue);
            byName[name] = e;
            byHandle.Add(e);
            return e;
        }

        internal static bool IsPrivate(string name)
        {
            return name.StartsWith("&&", StringComparison.Ordinal);
        }

        /// <summary>Registers a view for an item. A device parameter that no view held is first read from the device when online.</summary>
        internal void Subscribe(Entry e, int viewHandle, bool shadow = false)
        {
            object deviceValue;
            if (e.Views.Count == 0 && !IsPrivate(e.Name) && IsOnline && Device.TryGetValue(e.Name, out deviceValue))
                Put(e.Name, Copy(deviceValue), 0x01);
            e.Views.Add(viewHandle);
            if (e.Views.Count(v => v == viewHandle) > 1) return;
            if (shadow) e.ShadowViews.Add(viewHandle);
            if (e.Value != null) firstReads.Add(new KeyValuePair<int, Entry>(viewHandle, e));
        }

        /// <summary>Takes back one registration of a view (all of them with all); true while the view still holds the item.</summary>
        internal bool Unsubscribe(Entry e, int viewHandle, bool all = false)
        {
            e.Views.Remove(viewHandle);
            if (all) e.Views.RemoveAll(v => v == viewHandle);
            if (e.Views.Contains(viewHandle)) return true;
            e.ShadowViews.Remove(viewHandle);
            return false;
        }

        /// <summary>Delivers the first-read notification of every item a view registered that holds a value.</summary>
        public void DeliverFirstReads()
        {
            var pending = firstReads.ToList();
            firstReads.Clear();
            foreach (var p in pending)
                Post(() => NotifyView(p.Key, p.Value, 0x01));
        }

        public object GetValue(string name)
        {
            Entry e = Find(name);
            if (e == null && name != null && name.StartsWith("&&ObjectLimit&&", StringComparison.Ordinal))
                e = Obtain(name, DataTypeId.DataType_OctetString);
            if (e == null) return null;
            if (e.Value == null) e.Value = DefaultOf(e);
            return e.Value;
        }

        /// <summary>The shadow value of a device parameter is the device's own (online) value; other items have one value.</summary>
        public object GetValue(string name, bool shadow)
        {
            object deviceValue;
            if (shadow && name != null && !IsPrivate(name) && Device.TryGetValue(name, out deviceValue))
                return Copy(deviceValue);
            return GetValue(name);
        }

        private object DefaultOf(Entry e)
        {
            if (e.Name.StartsWith("&&ObjectLimit&&", StringComparison.Ordinal))
            {
                string en;
                List<KeyValuePair<int, string>> list;
                if (ItemEnumerations.TryGetValue(e.Name.Substring(15), out en) && Enumerations.TryGetValue(en, out list))
                    return Enumerable.Repeat(0xFF, list.Count).ToArray();
                return new int[0];
            }
            switch (e.Type)
            {
                case DataTypeId.DataBoolean: return false;
                case DataTypeId.DataString: return string.Empty;
                case DataTypeId.DataType_OctetString: return new int[0];
                default: return 0.0;
            }
        }

        /// <summary>Puts a value into the store; a changed value is notified to every view registered for the item.</summary>
        public GeneralCodes Put(string name, object value, int stateInfo = 0x02)
        {
            if (name == null) return GeneralCodes.Failed;
            Entry e = Obtain(name);
            value = Normalize(value);
            if (Same(e.Value, value)) return GeneralCodes.OK;
            e.OldValue = e.Value;
            e.Value = value;
            e.Written = stateInfo == 0x02;
            foreach (int v in e.Views.Distinct().ToList())
                Post(() => NotifyView(v, e, stateInfo));
            return GeneralCodes.OK;
        }

        /// <summary>The runtime's cyclic read while online: the device's values of the Device items views hold, except a
        /// value a client wrote that the device does not hold yet.</summary>
        public void ReadCyclic()
        {
            if (!IsOnline) return;
            foreach (Entry e in byHandle.Where(x => x.ItemType == DTGSVItemType.Device && x.Views.Count > 0 && !IsPrivate(x.Name)).ToList())
            {
                object deviceValue;
                if (!Device.TryGetValue(e.Name, out deviceValue)) continue;
                if (Same(e.Value, deviceValue)) e.Written = false;
                else if (!e.Written) Put(e.Name, Copy(deviceValue), 0x01);
            }
        }

        private void NotifyView(int viewHandle, Entry e, int stateInfo)
        {
            IView view = ViewOf(viewHandle);
            if (view != null && e.Views.Contains(viewHandle))
                view.NotifyChanged(e.Handle, e.ShadowViews.Contains(viewHandle), stateInfo, 0);
        }

        /// <summary>Runs an action now; the notifications it raises are delivered after it ends.</summary>
        public void Run(Action action)
        {
            if (dispatching) action();
            else Post(action);
        }

        /// <summary>Runs an action after every notification already queued; outside a dispatch it runs at once.</summary>
        public void Post(Action action)
        {
            queue.Enqueue(action);
            if (dispatching) return;
            dispatching = true;
            try
            {
                while (queue.Count > 0) queue.Dequeue()();
            }
            finally
            {
                dispatching = false;
            }
        }

        internal static object Normalize(object value)
        {
            if (value == null || value is string || value is bool || value is int[]) return value;
            if (value is double) return value;
            if (value is IConvertible) return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (value is IEnumerable) return ((IEnumerable)value).Cast<object>().Select(o => Convert.ToInt32(o, CultureInfo.InvariantCulture)).ToArray();
            return value;
        }

        internal static object Copy(object value)
        {
            int[] arr = value as int[];
            return arr != null ? (object)arr.ToArray() : value;
        }

        internal static bool Same(object a, object b)
        {
            if (a is int[] && b is int[]) return ((int[])a).SequenceEqual((int[])b);
            return Equals(a, b);
        }

        #region IAppletItemManager

        public int GetItemHandle(string itemName, out int handle)
        {
            handle = 0;
            if (itemName == null) return 1;
            handle = Obtain(itemName).Handle;
            return 0;
        }

        public int fncGetBooleanValue(int handle, ref bool value)
        {
            Entry e = Find(handle);
            if (e == null) return 1;
            object v = GetValue(e.Name);
            value = v is int[] ? false : Convert.ToBoolean(v, CultureInfo.InvariantCulture);
            return 0;
        }

        public int fncPutBooleanValue(int handle, bool value)
        {
            Entry e = Find(handle);
            return e == null ? 1 : (int)Put(e.Name, value);
        }

        public int fncGetAsString(int handle, ref string value, bool shadow)
        {
            Entry e = Find(handle);
            if (e == null) return 1;
            object v = GetValue(e.Name);
            int[] octets = v as int[];
            if (octets != null) fncOctets2Ascii(ref octets, ref value);
            else value = Convert.ToString(v, CultureInfo.InvariantCulture);
            return 0;
        }

        public GeneralCodes fncPutValueAsString(int handle, string value)
        {
            Entry e = Find(handle);
            if (e == null) return GeneralCodes.Failed;
            object current = GetValue(e.Name);
            double number;
            if (current is double && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return Put(e.Name, number);
            if (current is bool) return Put(e.Name, bool.Parse(value));
            if (current is int[]) return Put(e.Name, value.PadRight(((int[])current).Length, '\0').Select(c => (int)c).ToArray());
            return Put(e.Name, value);
        }

        public int fncOctets2Ascii(ref int[] octets, ref string text)
        {
            text = octets == null ? string.Empty : new string(octets.Select(o => (char)o).ToArray()).TrimEnd('\0');
            return 0;
        }

        public void fncUnRegisterView(IView view)
        {
            foreach (var pair in views.Where(p => p.Value == view).ToList())
            {
                foreach (Entry e in byHandle) Unsubscribe(e, pair.Key, true);
                views.Remove(pair.Key);
            }
        }

        /// <summary>Starts a view: hands it this store (its registrations' notifications follow it), then its first reads.</summary>
        public GeneralCodes fncStartFormbyRef(ref IView view, string formName)
        {
            IView form = view;
            if (form == null) return GeneralCodes.Failed;
            int handle = views.FirstOrDefault(p => p.Value == form).Key;
            if (handle == 0) handle = RegisterView(form);
            Run(() => form.SetAppletItemManagRef(handle, this));
            Run(DeliverFirstReads);
            return GeneralCodes.OK;
        }

        #endregion
    }
}
