using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRALAVIK;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace BRALAVIK.Tests
{
    /// <summary>A page opened as the frame opens it (through the page host), online on the simulated transmitter;
    /// what the tests of the Parameterize and Extras pages share.</summary>
    public abstract class PageTests : IDisposable
    {
        protected const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        protected readonly Runtime runtime = new Runtime();
        protected readonly List<string> connects = new List<string>();
        protected readonly List<string> progress = new List<string>();
        protected Form window;
        /// <summary>The button pressed on the OEM login box when the opening page shows it.</summary>
        protected string loginButton = "Cancel";

        /// <summary>The device holds the given values; the DTM goes online at the level (locked or not) and the frame opens the page.</summary>
        protected void Open(string function, SV4USER level, bool locked, params string[] device)
        {
            Dlg.Shown.Clear();
            runtime.SetDeviceValues(device);
            runtime.Start();
            runtime.GoOnline(level);
            if (locked) runtime.Manager.Put("&&private_Fdt&&Locked", true, 0x01);
            using (Timer login = new Timer { Interval = 10 })
            {
                login.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Text == "OEM login").SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == loginButton)?.PerformClick();
                login.Start();
                window = Program.Openers[function](runtime);
            }
            window.Show();
            new Watch(runtime.Manager, "&&private&&Connect", connects);
        }

        protected void Open(string function, params string[] device) { Open(function, SV4USER.engineer, false, device); }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            Dlg.Answer = null;
        }

        /// <summary>How many windows with the title are open.</summary>
        protected static int Windows(string title) { return Application.OpenForms.Cast<Form>().Count(f => f.Text == title); }

        protected T Page<T>() where T : Control { return window.Controls[0].Controls.OfType<T>().Single(); }

        protected T Get<T>(string name) where T : Control { return (T)window.Controls.Find(name, true).Single(); }

        protected object Device(string name) { return runtime.Manager.Device[name]; }

        protected object Store(string name) { return runtime.Manager.GetValue(name); }

        /// <summary>The text the named control shows: its own, or its inner combo's or text box's.</summary>
        protected string Shown(string name)
        {
            Control control = Get<Control>(name);
            Control inner = control.Controls.Cast<Control>().FirstOrDefault(c => c is ComboBox || c is TextBox);
            return (inner ?? control).Text;
        }

        protected static string Unit(DTGLabelTextUnit field) { return field.Controls.OfType<Label>().Last().Text; }

        protected static string Number(double value, int decimals = 2) { return value.ToString("F" + decimals, CultureInfo.CurrentCulture); }

        /// <summary>Clicks a button (by its text) of the view's button bar (OK / Cancel / Apply, or Close).</summary>
        protected void PressBar(string button)
        {
            DTGButtonControl bar = All(window).OfType<DTGButtonControl>().Single();
            bar.Controls[0].Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        protected static ComboBox Combo(DTGLblCmbUnit field) { return field.Controls.OfType<ComboBox>().Single(); }

        /// <summary>Picks an entry in a combo as a user does (the choice is committed by the user's action).</summary>
        protected void Choose(string field, string text)
        {
            ComboBox combo = Combo(Get<DTGLblCmbUnit>(field));
            combo.SelectedIndex = combo.Items.IndexOf(text);
            Assert.NotEqual(-1, combo.SelectedIndex);
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Private).Invoke(combo, new object[] { EventArgs.Empty });
        }

        /// <summary>When the page's restart progress window shows, its own timer's ticks are raised at once (21 ticks
        /// close it) instead of waiting 21 or 31.5 s; each showing is noted with its title and message.</summary>
        protected void DriveProgress(Control page)
        {
            var form = (Form)page.GetType().GetField("frmShowProgress", Private).GetValue(page);
            var timer = (Timer)page.GetType().GetField("tmrTimer", Private).GetValue(page);
            form.Shown += (s, e) =>
            {
                progress.Add(form.Text + ": " + form.Controls.OfType<Label>().Last().Text);
                for (int tick = 0; tick < 21; tick++)
                    typeof(Timer).GetMethod("OnTick", Private).Invoke(timer, new object[] { EventArgs.Empty });
            };
        }

        /// <summary>Records the values notified for one item, as a view registered for it sees them.</summary>
        protected sealed class Watch : IView
        {
            private readonly DTGSVItems items;
            private readonly List<string> values;

            public Watch(AppletItemManager store, string name, List<string> values)
            {
                this.values = values;
                items = new DTGSVItems(store, store.RegisterView(this));
                items.Register(DataTypeId.DataUnknown, name);
                store.DeliverFirstReads();
                values.Clear();
            }

            public ViewResult NotifyChanged(int handle, bool shadow, int stateInfo, int userlong)
            {
                values.Add(Convert.ToString(items.GetItemCurrentValue((ulong)handle)));
                return ViewResult.OK;
            }

            public ViewResult Destroy() { return ViewResult.OK; }
            public ViewResult Hide() { return ViewResult.OK; }
            public ViewResult Show() { return ViewResult.OK; }
            public ViewResult SetAppletItemManagRef(int handle, IAppletItemManager manager) { return ViewResult.OK; }
        }
    }
}
