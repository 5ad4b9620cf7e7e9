// Stand-in for the DTM500 library's services the views call beyond the item store's core: FDT items, view registration, close/connect requests, help file, dialogs, number texts.
// The OEM login is the manufacturer's access check: this stand-in always refuses it, whatever password is given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class AppletItemManager
    {
        /// <summary>Raised with the invoke id when a view asks the frame to close it.</summary>
        public event Action<string> ActiveXCloseRequested;
        /// <summary>Raised when a view asks the frame to connect again; the frame goes offline, then online.</summary>
        public event Action ConnectRequested;

        public GeneralCodes fncRegisterView(IView view)
        {
            if (view == null) return GeneralCodes.Failed;
            int handle = RegisterView(view);
            Run(() => view.SetAppletItemManagRef(handle, this));
            return GeneralCodes.OK;
        }

        public GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int itemHandle, int reserved1, int reserved2)
        {
            if (itemName == null || ViewOf(viewHandle) == null) return GeneralCodes.Failed;
            Entry e = Obtain(itemName);
            Subscribe(e, viewHandle);
            itemHandle = e.Handle;
            return GeneralCodes.OK;
        }

        public int fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow)
        {
            Entry e = Find(itemHandle);
            if (e == null) return (int)GeneralCodes.Failed;
            Unsubscribe(e, viewHandle);
            return (int)GeneralCodes.OK;
        }

        public GeneralCodes fncPutStringValue(int itemHandle, string value)
        {
            Entry e = Find(itemHandle);
            if (e == null) return GeneralCodes.Failed;
            GeneralCodes rc = Put(e.Name, value);
            // The frame opens the view a view asks for with the operation item; the only one it knows is the About box.
            if (e.Name == "&&private_FDT&&FDT_Operation" && value == "IFdtActiveX::OpenActiveXControlRequest"
                && Convert.ToString(GetValue("&&private_FDT&&ActiveX_Viewname")) == typeof(DTGAbout).FullName)
                DTGAbout.Open(this, Convert.ToString(GetValue("&&private_FDT&&FDT_InvokeId")));
            return rc;
        }

        internal void CloseActiveX(string invokeId)
        {
            ActiveXCloseRequested?.Invoke(invokeId);
        }

        internal void RequestConnect()
        {
            ConnectRequested?.Invoke();
        }

        /// <summary>The device parameters that hold a value, by name (what a print view shows).</summary>
        internal List<KeyValuePair<string, object>> ParameterValues()
        {
            return byHandle.Where(e => !IsPrivate(e.Name) && e.ItemType != DTGSVItemType.Sequence && e.ItemType != DTGSVItemType.Record && e.Value != null)
                .OrderBy(e => e.Name, StringComparer.Ordinal).Select(e => new KeyValuePair<string, object>(e.Name, e.Value)).ToList();
        }
    }

    public partial class DTGSVItems
    {
        private static readonly string[] FdtItems = { "&&private_FDT&&FDT_InvokeId", "&&private_FDT&&ActiveX_Viewname", "&&private_FDT&&FDT_Operation" };

        public AppletItemManager AppletItemManager
        {
            get { return store; }
        }

        /// <summary>Registers an item object made by the caller; the view's notifications then find that object.</summary>
        public bool Register(DTGSVItem item)
        {
            if (item == null || item.ItemName == null) return false;
            AppletItemManager.Entry e = store.Obtain(item.ItemName, item.DataType);
            if (item.ItemType != DTGSVItemType.PARAMETER && e.ItemType == DTGSVItemType.PARAMETER) e.ItemType = item.ItemType;
            item.ItemHandle = e.Handle;
            items[item.ItemName] = item;
            store.Subscribe(e, viewHandle);
            return true;
        }

        /// <summary>Registers the frame's private items a view uses to ask for another view (invoke id, view name, operation).</summary>
        public bool RegisterFDTItems()
        {
            return FdtItems.All(name => Register(DataTypeId.DataString, name) != null);
        }

        /// <summary>Asks the frame to close the view opened under this invoke id.</summary>
        public void CloseActivex(string invokeId)
        {
            store.CloseActiveX(invokeId);
        }

        /// <summary>Asks the frame to connect again (after a device restart).</summary>
        public void Connect(string parameter)
        {
            store.RequestConnect();
        }

        /// <summary>The DTM's help file as the general section names it (relative to the installation root).</summary>
        public string FetchHelpFileName()
        {
            return GetGeneralSectionData("HelpFile");
        }
    }

    public partial class DTGSVItem
    {
        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        /// <summary>Called by a view for this item's notification: raises ValueChanged with the value.</summary>
        public void RaiseEvent(object value, int stateInfo, bool shadow)
        {
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(value));
        }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public partial class Dlg
    {
        /// <summary>The folder the DTM is installed in: the program's folder.</summary>
        public string GetInstallationRoot
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public CultureInfo GetOSCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, int options, string caption)
        {
            return DTGMessageBox(text, buttons, icon, defaultButton, (MessageBoxOptions)options, caption, null, 0);
        }

        /// <summary>An error box: the component is the caption, the severity heads the text.</summary>
        public void DTGErrorMsg(string component, SeverityLevel severity, string message)
        {
            Shown.Add(component + ": " + severity + ": " + message);
            if (Answer.HasValue) return;
            MessageBox.Show(severity + ": " + message, component, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>The OEM login: a password box that always refuses; OK answers No (invalid login), Cancel answers Cancel.</summary>
        public DialogResult DTGInputDlgForOEM()
        {
            Shown.Add("OEM login");
            using (Form form = new Form { Text = "OEM login", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new System.Drawing.Size(260, 80), StartPosition = FormStartPosition.CenterScreen })
            {
                TextBox password = new TextBox { UseSystemPasswordChar = true, Bounds = new System.Drawing.Rectangle(10, 10, 240, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new System.Drawing.Rectangle(90, 45, 75, 25) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new System.Drawing.Rectangle(175, 45, 75, 25) };
                form.Controls.AddRange(new Control[] { password, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? DialogResult.No : DialogResult.Cancel;
            }
        }
    }

    public static partial class DTGHelper
    {
        /// <summary>A number text of the given culture written again in that culture with the given decimals; other text comes back unchanged.</summary>
        public static string ConvertToCultureSpecificNumericValue(CultureInfo culture, string value, int decimals)
        {
            double number;
            if (value == null || !double.TryParse(value, NumberStyles.Float, culture, out number)) return value;
            return number.ToString("F" + decimals, culture);
        }
    }
}
