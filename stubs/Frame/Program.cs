// Stand-in for the FDT frame application: starts the DTM online on the simulated transmitter and lists its functions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace Frame
{
    public static class Program
    {
        /// <summary>Function name to the code that opens its view; a function not listed has no view built yet.</summary>
        public static readonly Dictionary<string, Func<Runtime, Form>> Openers = new Dictionary<string, Func<Runtime, Form>>
        {
            { "Simulation", runtime => OpenActiveX(runtime, "BRALAVIK.Simulation", "Simulation") },
            { "Calibration", runtime => OpenActiveX(runtime, "BRALAVIK.Calibration", "Calibration") },
        };

        /// <summary>The child pages' functions, each under the DTM menu it belongs to; each opens the DTM's page host with its name.</summary>
        public static readonly Dictionary<string, string> PageMenus = new Dictionary<string, string>
        {
            { "TempTransducer", "Parameterize" }, { "UserDefinedCurves", "Parameterize" }, { "UserDefinedCurve2", "Parameterize" },
            { "CvdCoefficients", "Parameterize" }, { "WinAdvSettings", "Parameterize" },
            { "DiagnosisOverview", "Diagnosis" }, { "DiagnosisSimulation", "Diagnosis" }, { "DiagnosisOutput1", "Diagnosis" }, { "DiagnosisOutput2", "Diagnosis" },
            { "DeviceReset", "Reset" }, { "PNO_ID", "Reset" },
        };

        /// <summary>The frame's standard transfer functions, each running the DTM's sequence for it.</summary>
        public static readonly Dictionary<string, string> Transfers = new Dictionary<string, string>
        {
            { "LoadFromDevice", "UPLOAD" }, { "SaveToDevice", "DOWNLOAD" },
        };

        static Program()
        {
            foreach (string page in PageMenus.Keys)
                Openers[page] = runtime => OpenActiveX(runtime, "BRALAVIK.PageHost", page);
        }

        /// <summary>Opens an FDT ActiveX view of the DTM in a window as a frame does: Init with an invoke id, the
        /// function call and the DTM; closing the window, or the view asking to close, releases and destroys it.</summary>
        public static Form OpenActiveX(Runtime runtime, string viewType, string functionCall)
        {
            var view = (Control)Activator.CreateInstance(Type.GetType(viewType + ", 001_BRALAVIK", true));
            string invokeId = Guid.NewGuid().ToString();
            var window = new Form { Text = functionCall };
            window.Controls.Add(view);
            Action<string> close = id => { if (id == invokeId) window.Close(); };
            runtime.Manager.ActiveXCloseRequested += close;
            window.FormClosed += (s, e) =>
            {
                runtime.Manager.ActiveXCloseRequested -= close;
                ((IDtmActiveXControl)view).PrepareToRelease();
                ((IView)view).Destroy();
            };
            if (!((IDtmActiveXControl)view).Init(invokeId, functionCall, runtime))
                throw new InvalidOperationException(functionCall + ": Init failed");
            window.ClientSize = view.Size;
            view.Dock = DockStyle.Fill;
            return window;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(Start(new Runtime(), args));
        }

        /// <summary>Starts the DTM online with the command line's device values and makes the frame's window, which opens
        /// the function the first argument names (an argument with '=' is a value, not a function).</summary>
        public static MainWindow Start(Runtime runtime, string[] args)
        {
            runtime.Start();
            runtime.GoOnline();
            string function = args.Length > 0 && !args[0].Contains("=") ? args[0] : null;
            runtime.SetDeviceValues(function == null ? args : args.Skip(1));
            var main = new MainWindow(runtime);
            if (function != null) main.Shown += (s, e) => main.Open(function);
            return main;
        }
    }

    /// <summary>The frame's window: the DTM's functions (its menus, enabled or hidden as their states say).</summary>
    public sealed class MainWindow : Form
    {
        private readonly Runtime runtime;
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 44 };
        private readonly Timer refresh = new Timer { Interval = 1000 };
        private string listedStates;

        public MainWindow(Runtime runtime)
        {
            this.runtime = runtime;
            Text = "Frame - DTM functions";
            ClientSize = new Size(460, 520);
            list.Columns.Add("Function", 200);
            list.Columns.Add("Kind", 80);
            list.Columns.Add("State", 140);
            list.ItemActivate += (s, e) => Open(list.SelectedItems[0].Text.Trim());
            var dataset = new ToolStripMenuItem("Dataset");
            foreach (string callback in Runtime.Callbacks)
                dataset.DropDownItems.Add(callback, null, (s, e) => Open(((ToolStripItem)s).Text));
            var frame = new ToolStripMenuItem("Frame");
            frame.DropDownItems.Add("Go online", null, (s, e) => { runtime.GoOnline((SV4USER)Convert.ToInt32(runtime.Manager.GetValue("&&private&&UserLevel"))); Fill(); });
            frame.DropDownItems.Add("Go offline", null, (s, e) => { runtime.GoOffline(); Fill(); });
            frame.DropDownItems.Add("Lock", null, (s, e) => runtime.Manager.Put("&&private_Fdt&&Locked", true, 0x01));
            frame.DropDownItems.Add("Unlock", null, (s, e) => runtime.Manager.Put("&&private_Fdt&&Locked", false, 0x01));
            frame.DropDownItems.Add("Language: German", null, (s, e) => runtime.Manager.Put("&&private&&CountryCode", 1031.0, 0x01));
            frame.DropDownItems.Add("Language: English", null, (s, e) => runtime.Manager.Put("&&private&&CountryCode", 1033.0, 0x01));
            frame.DropDownItems.Add("Device value...", null, (s, e) => AskDeviceValue());
            var menus = new MenuStrip();
            menus.Items.Add(dataset);
            menus.Items.Add(frame);
            Controls.Add(list);
            Controls.Add(status);
            Controls.Add(menus);
            MainMenuStrip = menus;
            refresh.Tick += (s, e) => Fill();
            refresh.Start();
            Fill();
        }

        /// <summary>Shows the functions as their menu states say (again only when those changed) and the runtime's status.</summary>
        private void Fill()
        {
            string states = string.Join(",", runtime.Manager.Menus.Select(m => runtime.MenuBits(m.Key)));
            if (states != listedStates) FillList();
            listedStates = states;
            string tag = string.Empty;
            runtime.Manager.GetItemHandle("TAG", out int handle);
            runtime.Manager.fncGetAsString(handle, ref tag, false);
            status.Text = (runtime.Manager.IsOnline ? "Online" : "Offline") + ", device " + tag + ", user level "
                + Convert.ToInt32(runtime.Manager.GetValue("&&private&&UserLevel")) + "\nSequences run: " + string.Join(", ", runtime.Manager.SequenceLog)
                + (status.Tag == null ? string.Empty : "\n" + status.Tag);
        }

        private void FillList()
        {
            list.Items.Clear();
            foreach (var menu in runtime.Manager.Menus)
            {
                int bits = runtime.MenuBits(menu.Key);
                if ((bits & (int)MenuStates.Visible) == 0) continue;
                bool enabled = (bits & (int)MenuStates.Enabled) != 0;
                var item = new ListViewItem(new[] { menu.Key, menu.Value.ToString(), enabled ? "enabled" : "disabled" });
                if (!enabled) item.ForeColor = SystemColors.GrayText;
                list.Items.Add(item);
                foreach (var page in Program.PageMenus.Where(p => p.Value == menu.Key))
                    list.Items.Add(new ListViewItem(new[] { "    " + page.Key, "page", item.SubItems[2].Text }) { ForeColor = item.ForeColor });
            }
        }

        /// <summary>Changes a parameter of the simulated transmitter while the frame runs: NAME=value, as on the command line.</summary>
        private void AskDeviceValue()
        {
            using (var form = new Form { Text = "Device value (NAME=value)", ClientSize = new Size(360, 70), FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var text = new TextBox { Bounds = new Rectangle(10, 10, 340, 20) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(275, 38, 75, 25) };
                form.Controls.AddRange(new Control[] { text, ok });
                form.AcceptButton = ok;
                if (form.ShowDialog(this) == DialogResult.OK && text.Text.Contains("=")) runtime.SetDeviceValues(new[] { text.Text });
            }
        }

        /// <summary>Opens the view of a function (a transfer function runs its sequence), or says that its view is not built yet; a dataset callback shows what it returned.</summary>
        public void Open(string function)
        {
            if (Runtime.Callbacks.Contains(function))
            {
                string report = runtime.Callback(function);
                Console.WriteLine(report);
                var text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = report };
                var window = new Form { Text = function, ClientSize = new Size(620, 420) };
                window.Controls.Add(text);
                window.Show(this);
                return;
            }
            string owner;
            if (!Program.PageMenus.TryGetValue(function, out owner)) owner = function;
            var menu = runtime.Manager.Menus.FirstOrDefault(m => m.Key == owner);
            Func<Runtime, Form> opener;
            string sequence;
            if (menu.Key == null) status.Tag = "'" + function + "' is not a function of this DTM.";
            else if ((runtime.MenuBits(owner) & (int)MenuStates.Enabled) == 0) status.Tag = "'" + function + "' is not enabled.";
            else if (Program.Transfers.TryGetValue(function, out sequence)) { status.Tag = null; runtime.NormalSequenceRequest(function, sequence); }
            else if (!Program.Openers.TryGetValue(function, out opener)) status.Tag = "'" + function + "': its view is not built yet.";
            else { status.Tag = null; opener(runtime).Show(this); }
            Fill();
        }
    }
}
