// Stand-in for the DTM500 resource server: texts of a DTM's resource set (an embedded .resources of that name
// in a loaded assembly), in the culture set last; blank placeholder icons and images.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using DRAVEVIO.DTM500.Library;

namespace DTGResourceServerLib
{
    public class ResourceServer : IResourceServer
    {
        private CultureInfo culture = CultureInfo.InvariantCulture;

        public void SetCulture(string cultureName) { culture = new CultureInfo(cultureName); }

        public void SetCulture(int lcid) { culture = new CultureInfo(lcid); }

        /// <summary>The library's own texts: it holds none, so the id comes back.</summary>
        public string GetString(string resourceId) { return resourceId; }

        public Icon GetIcon(string resourceId) { return BlankIcon(); }

        public object GetIconFromFile(string resourceId, string resourceSet) { return BlankIcon(); }

        public object GetImageFromFile(string resourceId, string resourceSet) { return new Bitmap(16, 16); }

        /// <summary>The text of an id in the named resource set; an id with no entry comes back unchanged.</summary>
        public string GetStringFromFile(string resourceId, string resourceSet)
        {
            ResourceManager manager = Find(resourceSet);
            string text = manager == null || resourceId == null ? null : manager.GetString(resourceId, culture);
            return text ?? resourceId;
        }

        private static ResourceManager Find(string resourceSet)
        {
            string name = resourceSet + ".resources";
            var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(name));
            return assembly == null ? null : new ResourceManager(resourceSet, assembly);
        }

        internal static Icon BlankIcon()
        {
            using (var bitmap = new Bitmap(16, 16)) return Icon.FromHandle(bitmap.GetHicon());
        }
    }
}
