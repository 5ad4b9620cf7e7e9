// Stand-in for the DTM500 library's per-view item access (DTGSVItems, DTGSVItem) and its helpers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public partial class DTGSVItem
    {
        public DTGSVItem() { }

        public DTGSVItem(string itemName, DataTypeId dataType, int groupHandle, bool shadow)
        {
            ItemName = itemName;
            DataType = dataType;
            GroupHandle = groupHandle;
            Shadow = shadow;
        }

        public string ItemName { get; set; }
        public int ItemHandle { get; set; }
        public DataTypeId DataType { get; set; }
        public DTGSVItemType ItemType { get; set; }
        public int GroupHandle { get; set; }
        public bool Shadow { get; set; }

        public static implicit operator ulong(DTGSVItem item)
        {
            return item == null ? 0UL : (ulong)item.ItemHandle;
        }
    }

    public partial class DTGSVItems : IDisposable
    {
        private readonly AppletItemManager store;
        private readonly int viewHandle;
        private readonly Dictionary<string, DTGSVItem> items = new Dictionary<string, DTGSVItem>();

        public DTGSVItems(IAppletItemManager appletItemManager, int viewHandle)
        {
            store = (AppletItemManager)appletItemManager;
            this.viewHandle = viewHandle;
        }

        internal AppletItemManager Store { get { return store; } }

        public DTGSVItem Register(DataTypeId type, string name, bool shadow = false, int groupHandle = 0, DTGSVItemType itemType = DTGSVItemType.PARAMETER)
        {
            if (name == null) return null;
            AppletItemManager.Entry e = store.Obtain(name, type);
            if (itemType != DTGSVItemType.PARAMETER) e.ItemType = itemType;
            if (groupHandle != 0) e.Group = groupHandle;
            DTGSVItem item;
            if (!items.TryGetValue(name, out item))
            {
                item = new DTGSVItem(name, type, e.Group, shadow) { ItemHandle = e.Handle, ItemType = e.ItemType };
                items[name] = item;
            }
            item.ItemType = e.ItemType;
            item.GroupHandle = e.Group;
            store.Subscribe(e, viewHandle, shadow);
            return item;
        }

        public DTGSVItem Register(DataTypeId type, string name, bool shadow, DTGSVItemType itemType)
        {
            return Register(type, name, shadow, 0, itemType);
        }

        /// <summary>Takes back one registration; the item stays registered while the view still holds it.</summary>
        public void UnRegister(ulong handle)
        {
            UnRegister(handle, false);
        }

        private void UnRegister(ulong handle, bool all)
        {
            AppletItemManager.Entry e = store.Find((int)handle);
            if (e != null && !store.Unsubscribe(e, viewHandle, all)) items.Remove(e.Name);
        }

        public DTGSVItem GetItemByHandle(int handle)
        {
            AppletItemManager.Entry e = store.Find(handle);
            DTGSVItem item;
            return e != null && items.TryGetValue(e.Name, out item) ? item : null;
        }

        public DTGSVItem GetItemByName(string name)
        {
            DTGSVItem item;
            if (name != null && items.TryGetValue(name, out item)) return item;
            AppletItemManager.Entry e = store.Find(name);
            return e == null ? null : new DTGSVItem(e.Name, e.Type, e.Group, false) { ItemHandle = e.Handle, ItemType = e.ItemType };
        }

        public object GetItemCurrentValue(string name)
        {
            return store.GetValue(name);
        }

        public object GetItemCurrentValue(string name, bool shadow)
        {
            return store.GetValue(name, shadow);
        }

        public object GetItemCurrentValue(ulong handle)
        {
            AppletItemManager.Entry e = store.Find((int)handle);
            return e == null ? null : store.GetValue(e.Name);
        }

        public object GetItemValue(ulong handle)
        {
            return GetItemCurrentValue(handle);
        }

        public object GetItemOldValue(string name)
        {
            AppletItemManager.Entry e = store.Find(name);
            return e == null ? null : e.OldValue;
        }

        public GeneralCodes PutItemValue(string name, object value)
        {
            return store.Put(name, value);
        }

        public string GetGeneralSectionData(string key)
        {
            string value;
            return store.GeneralSection.TryGetValue(key, out value) ? value : string.Empty;
        }

        public GeneralCodes StartSequence(string identifier)
        {
            return store.StartSequence(identifier);
        }

        public GeneralCodes StartAdjust(string identifier)
        {
            return store.Adjust(identifier);
        }

        public int FncEnumValFromPos(string enumName, int position)
        {
            List<KeyValuePair<int, string>> list;
            return store.Enumerations.TryGetValue(enumName, out list) && position >= 0 && position < list.Count ? list[position].Key : -1;
        }

        /// <summary>The enumeration as one string of value=text pairs separated by ';'.</summary>
        public string FncEnumFromDdm2String(string enumName)
        {
            List<KeyValuePair<int, string>> list;
            return store.Enumerations.TryGetValue(enumName, out list) ? string.Join(";", list.Select(p => p.Key + "=" + p.Value)) : string.Empty;
        }

        public void Dispose()
        {
            foreach (DTGSVItem item in items.Values.ToList()) UnRegister(item, true);
        }
    }

    public static partial class DTGHelper
    {
        /// <summary>Text of a value in an enumeration string made by FncEnumFromDdm2String; empty when absent.</summary>
        public static string FncStringValFromEnmString(ref string enumString, int value)
        {
            foreach (string pair in (enumString ?? string.Empty).Split(';'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == value.ToString(CultureInfo.InvariantCulture))
                    return pair.Substring(eq + 1);
            }
            return string.Empty;
        }
    }

    public static class DebugTrace
    {
        public static void LogError(string component, string message)
        {
            Trace.WriteLine(component + ": " + message);
        }
    }
}
