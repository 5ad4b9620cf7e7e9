// Stand-in for the DTM500 library's bound controls (DTGLabelTextUnit, DTGLblCmbUnit, DTGCheckBox) and DTGCtrlItemHandler: each control shows and edits the item its ObjectName* names; an accepted edit goes into the store at once and the control remembers the value before (commit forgets it, discard puts it back).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public interface IRegUnregister
    {
        GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent);
        GeneralCodes UnRegister();
        bool CommitParameterChange();
        bool DiscardParameterChange();
        DataState ControlDataChanged();
        bool RefreshResourceString();
    }

    /// <summary>A control's link to the store: its items (it is notified of them as a view), the values before the user's edits, its texts.</summary>
    internal sealed class ItemBinding : IView
    {
        private readonly Control owner;
        private readonly Action show;
        private readonly Action<bool> markEdited;
        private readonly Dictionary<string, object> before = new Dictionary<string, object>();
        private AppletItemManager store;
        private DTGSVItems items;
        private bool invalid;
        private ToolTip toolTip;

        internal ItemBinding(Control owner, Action show, Action<bool> markEdited)
        {
            this.owner = owner;
            this.show = show;
            this.markEdited = markEdited;
        }

        internal IResource Resource { get; private set; }
        internal bool Showing { get; private set; }
        internal bool Registered { get { return items != null; } }

        internal GeneralCodes Register(IAppletItemManager manager, IResource resource, params string[] names)
        {
            UnRegister();
            Resource = resource;
            store = manager as AppletItemManager;
            string[] bound = names.Where(n => !string.IsNullOrEmpty(n)).ToArray();
            if (store != null && bound.Length > 0)
            {
                items = new DTGSVItems(store, store.RegisterView(this));
                foreach (string name in bound) items.Register(DataTypeId.DataUnknown, name);
            }
            Refresh();
            return GeneralCodes.OK;
        }

        internal GeneralCodes UnRegister()
        {
            if (items == null) return GeneralCodes.OK;
            items.Dispose();
            store.fncUnRegisterView(this);
            items = null;
            return GeneralCodes.OK;
        }

        /// <summary>Shows the values again (on the control's thread).</summary>
        internal void Refresh()
        {
            if (owner.IsDisposed) return;
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke((MethodInvoker)Refresh);
                return;
            }
            Showing = true;
            try { show(); }
            finally { Showing = false; }
        }

        /// <summary>The item's value; an item nobody set gives its type's start value, or null while its type is unknown.</summary>
        internal object Value(string name)
        {
            AppletItemManager.Entry e = store == null || string.IsNullOrEmpty(name) ? null : store.Find(name);
            if (e == null) return null;
            return e.Value != null || e.Type == DataTypeId.DataUnknown ? e.Value : store.GetValue(name);
        }

        /// <summary>The value the item holds; null when it holds none (no start value).</summary>
        internal object Held(string name)
        {
            return store == null ? null : store.Find(name)?.Value;
        }

        /// <summary>An accepted edit: into the store at once; the first value before it is kept.</summary>
        internal void Accept(string name, object value)
        {
            if (items == null || string.IsNullOrEmpty(name)) return;
            object old = Value(name);
            if (!before.ContainsKey(name)) before[name] = old;
            invalid = false;
            items.PutItemValue(name, value);
            if (AppletItemManager.Same(before[name], Value(name))) before.Remove(name);
            markEdited(before.Count > 0);
            if (Resource == null) return;
            Resource.UpdateParameterDataState(name, State);
            Resource.PerformAuditTrailVariableEvent(name, TextOf(old), TextOf(value));
        }

        /// <summary>An edit that does not give a valid value: the store keeps its value.</summary>
        internal void Reject(string name)
        {
            invalid = true;
            Resource?.UpdateParameterDataState(name, DataState.DATA_INVALID);
        }

        internal DataState State
        {
            get { return invalid ? DataState.DATA_INVALID : before.Count > 0 ? DataState.DATA_MODIFIED : DataState.DATA_UNCHANGED; }
        }

        internal bool Commit()
        {
            Forget();
            return true;
        }

        internal bool Discard()
        {
            if (items != null)
                foreach (var p in before.ToList()) items.PutItemValue(p.Key, p.Value);
            Forget();
            Refresh();
            return true;
        }

        private void Forget()
        {
            foreach (string name in before.Keys.ToList()) Resource?.UpdateParameterDataState(name, DataState.DATA_UNCHANGED);
            before.Clear();
            invalid = false;
            markEdited(false);
        }

        /// <summary>The text of a resource id through the parent's IResource; the id itself before registration.</summary>
        internal string Text(string id)
        {
            return string.IsNullOrEmpty(id) || Resource == null ? id : Resource.GetTextFromResource(id);
        }

        internal void SetToolTip(Control control, string id)
        {
            if (string.IsNullOrEmpty(id)) return;
            if (toolTip == null) toolTip = new ToolTip();
            toolTip.SetToolTip(control, Text(id));
        }

        /// <summary>The item's enumeration (value, text), without the entries its &&ObjectLimit&& item marks 0.</summary>
        internal List<KeyValuePair<int, string>> Enumeration(string name, bool limited)
        {
            string enumName;
            List<KeyValuePair<int, string>> list;
            if (store == null || string.IsNullOrEmpty(name) || !store.ItemEnumerations.TryGetValue(name, out enumName) || !store.Enumerations.TryGetValue(enumName, out list))
                return new List<KeyValuePair<int, string>>();
            int[] limit = limited ? Value("&&ObjectLimit&&" + name) as int[] : null;
            return list.Where((p, i) => limit == null || i >= limit.Length || limit[i] != 0).ToList();
        }

        /// <summary>A unit or value text: the enumeration text of the item's value, or its string value; null when there is none.</summary>
        internal string ValueText(string name)
        {
            object value = Value(name);
            if (value is string) return (string)value;
            if (!(value is double)) return null;
            int code = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            return Enumeration(name, false).Where(p => p.Key == code).Select(p => p.Value).FirstOrDefault();
        }

        /// <summary>A number with the given decimals (none given: as it is, e.g. 1 or 3.9083E-03), octets as text, other values as text.</summary>
        internal static string Format(object value, int precision)
        {
            if (value is double) return ((double)value).ToString(precision > 0 ? "F" + precision : "G", CultureInfo.CurrentCulture);
            int[] octets = value as int[];
            if (octets != null) return new string(octets.Where(o => o != 0).Select(o => (char)o).ToArray());
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        /// <summary>The text as a value of the item's kind (its value, else its data type; a bool item takes true/false or a number); false when it is not one.</summary>
        internal bool TryParse(string name, string text, out object value)
        {
            object current = Value(name);
            AppletItemManager.Entry e = store == null ? null : store.Find(name);
            DataTypeId type = e == null ? DataTypeId.DataUnknown : e.Type;
            value = text;
            if (current is string || (current == null && type == DataTypeId.DataString)) return true;
            if (current is int[] || (current == null && type == DataTypeId.DataType_OctetString))
            {
                int length = current == null ? text.Length : Math.Max(text.Length, ((int[])current).Length);
                value = text.PadRight(length, '\0').Select(c => (int)c).ToArray();
                return true;
            }
            double number;
            bool flag;
            if ((current is bool || (current == null && type == DataTypeId.DataBoolean)) && bool.TryParse(text, out flag))
            {
                value = flag;
                return true;
            }
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number)) return false;
            value = number;
            return true;
        }

        private static string TextOf(object value)
        {
            int[] octets = value as int[];
            return octets != null ? string.Join(" ", octets) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            Refresh();
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager) { return ViewResult.OK; }
        ViewResult IView.Show() { return ViewResult.OK; }
        ViewResult IView.Hide() { return ViewResult.OK; }
        ViewResult IView.Destroy() { return ViewResult.OK; }
    }

    /// <summary>Registers the bound controls of its parent (all depths, not inside another bound control or view) and commits or discards their edits together.</summary>
    public class DTGCtrlItemHandler : Control
    {
        private readonly List<IRegUnregister> controls = new List<IRegUnregister>();

        /// <summary>Kept only.</summary>
        public bool RegisterStatus { get; set; }

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            UnRegister();
            if (base.Parent != null) Collect(base.Parent.Controls);
            foreach (IRegUnregister control in controls) control.Register(clsAppletItemManager, Parent);
            return GeneralCodes.OK;
        }

        private void Collect(Control.ControlCollection children)
        {
            foreach (Control child in children)
            {
                IRegUnregister bound = child as IRegUnregister;
                if (bound != null) controls.Add(bound);
                else if (child != this && !(child is IView)) Collect(child.Controls);
            }
        }

        public GeneralCodes UnRegister()
        {
            foreach (IRegUnregister control in controls) control.UnRegister();
            controls.Clear();
            return GeneralCodes.OK;
        }

        /// <summary>DATA_INVALID if any control holds an invalid edit, else DATA_MODIFIED if any holds an edit, else DATA_UNCHANGED.</summary>
        public DataState ControlDataModifiedStatus()
        {
            List<DataState> states = controls.Select(c => c.ControlDataChanged()).ToList();
            if (states.Contains(DataState.DATA_INVALID)) return DataState.DATA_INVALID;
            return states.Contains(DataState.DATA_MODIFIED) ? DataState.DATA_MODIFIED : DataState.DATA_UNCHANGED;
        }

        public bool CommitDataChanges()
        {
            controls.ForEach(c => c.CommitParameterChange());
            return true;
        }

        public bool DiscardDataChanges()
        {
            controls.ForEach(c => c.DiscardParameterChange());
            return true;
        }
    }

    /// <summary>A caption, a text box showing the item ObjectNameText names, and a unit (UnitTextId's text, the unit item's text, or CaptionUnit).</summary>
    public class DTGLabelTextUnit : UserControl, IRegUnregister
    {
        private readonly Label label = new Label();
        private readonly TextBox box = new TextBox();
        private readonly Label unit = new Label();
        private readonly ItemBinding binding;
        private string objectNameText = string.Empty;
        private string objectNameUnit = string.Empty;
        private string captionLabel;
        private string captionUnit;
        private string shown = string.Empty;
        private ParameterIcon iconBeforeEdit;
        private int leftLabel, leftText, leftUnit, widthLabel = 100, textWidth = 100, widthUnit = 40;

        public DTGLabelTextUnit()
        {
            binding = new ItemBinding(this, ShowValue, MarkEdited);
            Controls.AddRange(new Control[] { label, box, unit });
            box.Leave += (s, e) => TakeEdit();
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) TakeEdit(); };
            DoLayout();
        }

        public string ObjectNameText { get { return objectNameText; } set { objectNameText = value ?? string.Empty; } }
        public string ObjectNameUnit { get { return objectNameUnit; } set { objectNameUnit = value ?? string.Empty; } }
        public string CaptionLabel { get { return captionLabel; } set { captionLabel = value; label.Text = value; } }
        public string CaptionUnit { get { return captionUnit; } set { captionUnit = value; ShowUnit(); } }
        public string LabelTextId { get; set; }
        public string UnitTextId { get; set; }
        public string ToolTipText { get; set; }
        public Image ToolTipIcon { get; set; }
        public ParameterIcon SetIcon { get; set; }
        public bool ShowIcon { get; set; }
        public int SetPrecision { get; set; }
        public string MinLimt { get; set; }
        public string MaxLimt { get; set; }
        /// <summary>Kept only.</summary>
        public string ObjectNameDispVal { get; set; }
        public short CycleTimeText { get; set; }
        public short CycleTimeUnit { get; set; }
        public bool RegisterStatusText { get; set; }
        public bool RegisterStatusUnit { get; set; }
        public bool SuppressResize { get; set; }

        public int LeftLabel { get { return leftLabel; } set { leftLabel = value; DoLayout(); } }
        public int LeftText { get { return leftText; } set { leftText = value; DoLayout(); } }
        public int LeftUnit { get { return leftUnit; } set { leftUnit = value; DoLayout(); } }
        public int WidthLabel { get { return widthLabel; } set { widthLabel = value; DoLayout(); } }
        /// <summary>The text box's width; a unit that sat right behind the text (the designers' 6 px gap) follows it.</summary>
        public int TextWidth { get { return textWidth; } set { if (leftUnit == leftText + textWidth + 6) leftUnit = leftText + value + 6; textWidth = value; DoLayout(); } }
        public int WidthUnit { get { return widthUnit; } set { widthUnit = value; DoLayout(); } }
        public bool VisibleLabel { get { return label.Visible; } set { label.Visible = value; } }
        public bool VisibleUnit { get { return unit.Visible; } set { unit.Visible = value; } }
        public ContentAlignment AlignmentLabel { get { return label.TextAlign; } set { label.TextAlign = value; } }
        public ContentAlignment AlignmentUnit { get { return unit.TextAlign; } set { unit.TextAlign = value; } }
        public Color BackColorControl { get { return box.BackColor; } set { box.BackColor = value; } }

        public bool AcceptsReturn { get { return box.AcceptsReturn; } set { box.AcceptsReturn = value; } }
        public bool AcceptsTab { get { return box.AcceptsTab; } set { box.AcceptsTab = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return box.AutoCompleteMode; } set { box.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return box.AutoCompleteSource; } set { box.AutoCompleteSource = value; } }
        public new BorderStyle BorderStyle { get { return box.BorderStyle; } set { box.BorderStyle = value; } }
        public CharacterCasing CharacterCasing { get { return box.CharacterCasing; } set { box.CharacterCasing = value; } }
        public bool HideSelection { get { return box.HideSelection; } set { box.HideSelection = value; } }
        public string[] Lines { get { return box.Lines; } set { box.Lines = value; } }
        public int MaxLength { get { return box.MaxLength; } set { box.MaxLength = value; } }
        public bool Multiline { get { return box.Multiline; } set { box.Multiline = value; } }
        public char PasswordChar { get { return box.PasswordChar; } set { box.PasswordChar = value; } }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public ScrollBars ScrollBars { get { return box.ScrollBars; } set { box.ScrollBars = value; } }
        public HorizontalAlignment TextAlign { get { return box.TextAlign; } set { box.TextAlign = value; } }
        public bool UseSystemPasswordChar { get { return box.UseSystemPasswordChar; } set { box.UseSystemPasswordChar = value; } }
        public bool WordWrap { get { return box.WordWrap; } set { box.WordWrap = value; } }

        private void DoLayout()
        {
            label.SetBounds(leftLabel, 0, widthLabel, 20);
            box.SetBounds(leftText, 0, textWidth, 20);
            unit.SetBounds(leftUnit, 0, widthUnit, 20);
        }

        private void ShowValue()
        {
            if (binding.Registered && objectNameText.Length > 0)
            {
                object value = binding.Value(objectNameText);
                shown = value == null ? string.Empty : binding.ValueText(objectNameText) ?? ItemBinding.Format(value, SetPrecision);
                box.Text = shown;
            }
            ShowUnit();
        }

        private void ShowUnit()
        {
            string text = !string.IsNullOrEmpty(UnitTextId) ? binding.Text(UnitTextId) : objectNameUnit.Length > 0 ? binding.ValueText(objectNameUnit) : null;
            unit.Text = text ?? captionUnit ?? string.Empty;
        }

        /// <summary>The typed text: a valid value (of the item's kind, within MinLimt..MaxLimt and the current limits its &&CurrentLimitMin&& / &&CurrentLimitMax&& items hold) goes to the store, any other is invalid.</summary>
        private void TakeEdit()
        {
            if (binding.Showing || ReadOnly || !binding.Registered || objectNameText.Length == 0 || box.Text == shown) return;
            object value;
            if (!binding.TryParse(objectNameText, box.Text, out value) || !WithinLimits(value))
            {
                binding.Reject(objectNameText);
                return;
            }
            shown = box.Text;
            binding.Accept(objectNameText, value);
        }

        private bool WithinLimits(object value)
        {
            if (!(value is double)) return true;
            double limit, number = (double)value;
            if (binding.Held("&&CurrentLimitMin&&" + objectNameText) is double min && number < min) return false;
            if (binding.Held("&&CurrentLimitMax&&" + objectNameText) is double max && number > max) return false;
            if (double.TryParse(MinLimt, NumberStyles.Float, CultureInfo.InvariantCulture, out limit) && number < limit) return false;
            return !double.TryParse(MaxLimt, NumberStyles.Float, CultureInfo.InvariantCulture, out limit) || number <= limit;
        }

        private void MarkEdited(bool edited)
        {
            if (edited && SetIcon != ParameterIcon.DEFAULT_PARAM)
            {
                iconBeforeEdit = SetIcon;
                SetIcon = ParameterIcon.DEFAULT_PARAM;
            }
            else if (!edited && SetIcon == ParameterIcon.DEFAULT_PARAM) SetIcon = iconBeforeEdit;
        }

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            GeneralCodes rc = binding.Register(clsAppletItemManager, Parent, objectNameText, objectNameUnit);
            RefreshResourceString();
            return rc;
        }

        public GeneralCodes UnRegister() { return binding.UnRegister(); }
        public bool CommitParameterChange() { return binding.Commit(); }
        public bool DiscardParameterChange() { return binding.Discard(); }
        public DataState ControlDataChanged() { return binding.State; }

        public bool RefreshResourceString()
        {
            if (!string.IsNullOrEmpty(LabelTextId)) label.Text = binding.Text(LabelTextId);
            binding.SetToolTip(box, ToolTipText);
            ShowUnit();
            return true;
        }
    }

    /// <summary>A caption, a combo listing the enumeration of the item ObjectNameCombo names, and a unit.</summary>
    public class DTGLblCmbUnit : UserControl, IRegUnregister
    {
        private readonly Label label = new Label();
        private readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Label unit = new Label();
        private readonly ItemBinding binding;
        private List<KeyValuePair<int, string>> entries = new List<KeyValuePair<int, string>>();
        private string objectNameCombo = string.Empty;
        private string objectNameUnit = string.Empty;
        private string captionLabel;
        private string captionUnit;
        private string labelTextId;
        private bool captionIsId;
        private bool byCode;
        private ComboParameterIcon iconBeforeEdit;
        private int leftLabel, leftCombo, leftUnit, widthLabel = 100, comboWidth = 100, widthUnit = 40;

        public event EventHandler SelectedIndexChanged;

        public DTGLblCmbUnit()
        {
            binding = new ItemBinding(this, ShowValue, MarkEdited);
            Controls.AddRange(new Control[] { label, combo, unit });
            combo.SelectedIndexChanged += (s, e) => { TakeSelection(); SelectedIndexChanged?.Invoke(this, e); };
            DoLayout();
        }

        public string ObjectNameCombo { get { return objectNameCombo; } set { objectNameCombo = value ?? string.Empty; } }
        public string ObjectNameUnit { get { return objectNameUnit; } set { objectNameUnit = value ?? string.Empty; } }
        public string CaptionLabel { get { return captionLabel; } set { captionLabel = value; label.Text = value; captionIsId = false; } }
        public string CaptionUnit { get { return captionUnit; } set { captionUnit = value; ShowUnit(); } }
        /// <summary>The caption's text id; its text replaces the caption the designers set before it, not one set after.</summary>
        public string LabelTextId { get { return labelTextId; } set { labelTextId = value; captionIsId = true; } }
        public string UnitTextId { get; set; }
        public string ToolTipText { get; set; }
        public Image ToolTipIcon { get; set; }
        public ComboParameterIcon SetIcon { get; set; }
        public bool ShowIcon { get; set; }
        public bool Editable { get { return combo.Enabled; } set { combo.Enabled = value; } }
        public short CycleTimeCombo { get; set; }
        public bool RegisterStatusCombo { get; set; }
        public bool RegisterStatusUnit { get; set; }
        public bool SuppressResize { get; set; }
        /// <summary>Kept only: the list comes from the item's enumeration.</summary>
        public object DataSource { get; set; }
        /// <summary>Kept only.</summary>
        public IFormatProvider FormatInfo { get; set; }
        /// <summary>Kept only: the list keeps the enumeration's order.</summary>
        public bool Sorted { get; set; }
        /// <summary>Kept only.</summary>
        public object SelectedValue { get; set; }

        public int LeftLabel { get { return leftLabel; } set { leftLabel = value; DoLayout(); } }
        public int LeftCombo { get { return leftCombo; } set { leftCombo = value; DoLayout(); } }
        public int LeftUnit { get { return leftUnit; } set { leftUnit = value; DoLayout(); } }
        public int WidthLabel { get { return widthLabel; } set { widthLabel = value; DoLayout(); } }
        public int ComboWidth { get { return comboWidth; } set { comboWidth = value; DoLayout(); } }
        public int WidthUnit { get { return widthUnit; } set { widthUnit = value; DoLayout(); } }
        public bool VisibleLabel { get { return label.Visible; } set { label.Visible = value; } }
        public bool VisibleUnit { get { return unit.Visible; } set { unit.Visible = value; } }
        public ContentAlignment AlignmentLabel { get { return label.TextAlign; } set { label.TextAlign = value; } }
        public ContentAlignment AlignmentUnit { get { return unit.TextAlign; } set { unit.TextAlign = value; } }
        public Color BackColorControl { get { return combo.BackColor; } set { combo.BackColor = value; } }

        public AutoCompleteMode AutoCompleteMode { get { return combo.AutoCompleteMode; } set { combo.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return combo.AutoCompleteSource; } set { combo.AutoCompleteSource = value; } }
        public DrawMode DrawMode { get { return combo.DrawMode; } set { combo.DrawMode = value; } }
        public int DropDownHeight { get { return combo.DropDownHeight; } set { combo.DropDownHeight = value; } }
        public ComboBoxStyle DropDownStyle { get { return combo.DropDownStyle; } set { combo.DropDownStyle = value; } }
        public int DropDownWidth { get { return combo.DropDownWidth; } set { combo.DropDownWidth = value; } }
        public FlatStyle FlatStyle { get { return combo.FlatStyle; } set { combo.FlatStyle = value; } }
        public bool FormattingEnabled { get { return combo.FormattingEnabled; } set { combo.FormattingEnabled = value; } }
        public bool IntegralHeight { get { return combo.IntegralHeight; } set { combo.IntegralHeight = value; } }
        /// <summary>Kept only: passed on, it leaves Mono's drop-down list blank.</summary>
        public int ItemHeight { get; set; }
        public int MaxDropDownItems { get { return combo.MaxDropDownItems; } set { combo.MaxDropDownItems = value; } }
        public int MaxLength { get { return combo.MaxLength; } set { combo.MaxLength = value; } }
        public int SelectedIndex { get { return combo.SelectedIndex; } set { byCode = true; combo.SelectedIndex = value; byCode = false; } }
        public object SelectedItem { get { return combo.SelectedItem; } set { byCode = true; combo.SelectedItem = value; byCode = false; } }

        private void DoLayout()
        {
            label.SetBounds(leftLabel, 0, widthLabel, 21);
            combo.SetBounds(leftCombo, 0, comboWidth, 21);
            unit.SetBounds(leftUnit, 0, widthUnit, 21);
        }

        private void ShowValue()
        {
            if (binding.Registered && objectNameCombo.Length > 0)
            {
                List<KeyValuePair<int, string>> list = binding.Enumeration(objectNameCombo, true);
                if (!list.SequenceEqual(entries))
                {
                    entries = list;
                    combo.Items.Clear();
                    combo.Items.AddRange(entries.Select(p => (object)p.Value).ToArray());
                }
                object value = binding.Value(objectNameCombo);
                int index = -1;
                if (value is double || value is bool)
                {
                    int code = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    index = entries.FindIndex(p => p.Key == code);
                }
                if (combo.SelectedIndex != index) combo.SelectedIndex = index;
            }
            ShowUnit();
        }

        private void ShowUnit()
        {
            string text = !string.IsNullOrEmpty(UnitTextId) ? binding.Text(UnitTextId) : objectNameUnit.Length > 0 ? binding.ValueText(objectNameUnit) : null;
            unit.Text = text ?? captionUnit ?? string.Empty;
        }

        /// <summary>The user's choice (by mouse or keyboard; not one made by code): the entry's value goes to the store.</summary>
        private void TakeSelection()
        {
            if (binding.Showing || byCode || combo.SelectedIndex < 0 || combo.SelectedIndex >= entries.Count) return;
            binding.Accept(objectNameCombo, (double)entries[combo.SelectedIndex].Key);
        }

        private void MarkEdited(bool edited)
        {
            if (edited && SetIcon != ComboParameterIcon.PARAMETER_FIELD_DEFAULT)
            {
                iconBeforeEdit = SetIcon;
                SetIcon = ComboParameterIcon.PARAMETER_FIELD_DEFAULT;
            }
            else if (!edited && SetIcon == ComboParameterIcon.PARAMETER_FIELD_DEFAULT) SetIcon = iconBeforeEdit;
        }

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            GeneralCodes rc = binding.Register(clsAppletItemManager, Parent, objectNameCombo, objectNameCombo.Length > 0 ? "&&ObjectLimit&&" + objectNameCombo : null, objectNameUnit);
            RefreshResourceString();
            return rc;
        }

        public GeneralCodes UnRegister() { return binding.UnRegister(); }
        public bool CommitParameterChange() { return binding.Commit(); }
        public bool DiscardParameterChange() { return binding.Discard(); }
        public DataState ControlDataChanged() { return binding.State; }

        public bool RefreshResourceString()
        {
            if (captionIsId && !string.IsNullOrEmpty(LabelTextId)) label.Text = binding.Text(LabelTextId);
            binding.SetToolTip(combo, ToolTipText);
            ShowUnit();
            return true;
        }
    }

    /// <summary>A check box following the item ObjectNameCheck names (non-zero = checked); checking or clearing it, by the user or by code, writes 1 / 0.</summary>
    public class DTGCheckBox : CheckBox, IRegUnregister
    {
        private readonly ItemBinding binding;
        private string objectNameCheck = string.Empty;
        private ChkParameterIcon iconBeforeEdit;

        public DTGCheckBox()
        {
            binding = new ItemBinding(this, ShowValue, MarkEdited);
        }

        public string ObjectNameCheck { get { return objectNameCheck; } set { objectNameCheck = value ?? string.Empty; } }
        public string CaptionTextID { get; set; }
        public string CheckBoxText { get { return Text; } set { Text = value; } }
        public string ToolTipText { get; set; }
        public Image ToolTipIcon { get; set; }
        public ChkParameterIcon SetIcon { get; set; }
        public bool ShowIcon { get; set; }
        public short CycleTimeCheck { get; set; }
        public bool RegisterStatus { get; set; }

        private void ShowValue()
        {
            object value = binding.Registered ? binding.Value(objectNameCheck) : null;
            if (value is double || value is bool) Checked = Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (!binding.Showing && binding.Registered && objectNameCheck.Length > 0)
                binding.Accept(objectNameCheck, binding.Value(objectNameCheck) is bool ? (object)Checked : (Checked ? 1.0 : 0.0));
            base.OnCheckedChanged(e);
        }

        private void MarkEdited(bool edited)
        {
            if (edited && SetIcon != ChkParameterIcon.CHK_DEFAULT_PARAM)
            {
                iconBeforeEdit = SetIcon;
                SetIcon = ChkParameterIcon.CHK_DEFAULT_PARAM;
            }
            else if (!edited && SetIcon == ChkParameterIcon.CHK_DEFAULT_PARAM) SetIcon = iconBeforeEdit;
        }

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            GeneralCodes rc = binding.Register(clsAppletItemManager, Parent, objectNameCheck);
            RefreshResourceString();
            return rc;
        }

        public GeneralCodes UnRegister() { return binding.UnRegister(); }
        public bool CommitParameterChange() { return binding.Commit(); }
        public bool DiscardParameterChange() { return binding.Discard(); }
        public DataState ControlDataChanged() { return binding.State; }

        public bool RefreshResourceString()
        {
            if (!string.IsNullOrEmpty(CaptionTextID)) Text = binding.Text(CaptionTextID);
            binding.SetToolTip(this, ToolTipText);
            return true;
        }
    }
}
