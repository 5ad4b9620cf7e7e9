// Stand-in for the DTM500 library's frame windows and helpers the views use: context help (IContextHelp, DlgHelp), the print view (DTMPrintView), the About box (DTGAbout), XML reading (XMLDTMHelper).
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DRAVEVIO.DTM500.Library
{
    public interface IContextHelp
    {
        int ContextHelpID { get; }
    }

    public interface IDlgHelp
    {
        void ShowHelp(Control owner, int countryCode, string helpFile);
    }

    /// <summary>A plain help viewer: a window naming the help file, the topic (the owner's context help id) and the language.</summary>
    public class DlgHelp : IDlgHelp
    {
        public void ShowHelp(Control owner, int countryCode, string helpFile)
        {
            IContextHelp context = owner as IContextHelp;
            string topic = context == null ? string.Empty : context.ContextHelpID.ToString(CultureInfo.InvariantCulture);
            TextView.Open("Help", new[] { "Help file: " + helpFile, "Topic: " + topic, "Language: " + countryCode.ToString(CultureInfo.InvariantCulture) });
        }
    }

    /// <summary>The print view: once registered it lists the device parameters of the store it was given with their values.</summary>
    public class DTMPrintView : IView
    {
        private AppletItemManager store;
        private Form window;

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            store = clsAppletItemManager as AppletItemManager;
            return store == null ? ViewResult.Failed : ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            if (store == null) return ViewResult.Failed;
            window = TextView.Open("Print", store.ParameterValues().Select(p => p.Key + " = " + TextView.Format(p.Value)));
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            window?.Hide();
            return ViewResult.OK;
        }

        ViewResult IView.Destroy()
        {
            window?.Close();
            store?.fncUnRegisterView(this);
            return ViewResult.OK;
        }
    }

    /// <summary>The About box: the DTM's version and the invoke id of the view that asked for it.</summary>
    public static class DTGAbout
    {
        internal static void Open(AppletItemManager store, string invokeId)
        {
            string version;
            store.GeneralSection.TryGetValue("DTMVersion", out version);
            TextView.Open("About", new[] { "DTM version: " + version, "Asked by the view " + invokeId });
        }
    }

    /// <summary>A window with read-only lines of text.</summary>
    internal static class TextView
    {
        internal static Form Open(string title, IEnumerable<string> lines)
        {
            Form form = new Form { Text = title, ClientSize = new Size(420, 300), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Lines = lines.ToArray() });
            form.Show();
            return form;
        }

        internal static string Format(object value)
        {
            int[] octets = value as int[];
            return octets != null ? string.Join(" ", octets) : System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public static class XMLDTMHelper
    {
        /// <summary>The elements named node directly under the document's root element, when that is named root.</summary>
        public static XmlNode[] GetSpecificNode(XmlDocument document, string root, string node)
        {
            XmlElement top = document.DocumentElement;
            return top == null || top.Name != root ? new XmlNode[0] : GetChildNodes(top.ChildNodes, node);
        }

        /// <summary>The first child element of that name, or null.</summary>
        public static XmlNode GetSpecificNode(XmlNode node, string name)
        {
            return node == null ? null : node.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.NodeType == XmlNodeType.Element && n.Name == name);
        }

        public static string GetNodeValue(XmlNode node)
        {
            return node == null ? null : node.InnerText.Trim();
        }

        public static XmlNode[] GetChildNodes(XmlNodeList nodes, string name)
        {
            return nodes.Cast<XmlNode>().Where(n => n.NodeType == XmlNodeType.Element && n.Name == name).ToArray();
        }
    }
}
