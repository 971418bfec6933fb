// Stand-in for System.Web.Optimization (Microsoft.AspNet.Web.Optimization is not served on NuGet):
// holds the bundles it is given, and Styles.Render writes a plain link for each file of a bundle.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; }

        public List<string> Files { get; } = new List<string>();

        public Bundle Include(params string[] virtualPaths)
        {
            Files.AddRange(virtualPaths);
            return this;
        }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    public class BundleCollection : List<Bundle>
    {
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }

    public static class Styles
    {
        /// <summary>A link for each file of each named bundle; a path that names no bundle is linked as it is.</summary>
        public static IHtmlString Render(params string[] paths)
        {
            var html = new StringBuilder();
            foreach (var path in paths)
            {
                var bundle = BundleTable.Bundles.FirstOrDefault(b => b.Path == path);
                foreach (var file in bundle?.Files ?? new List<string> { path })
                    html.AppendFormat("<link href=\"{0}\" rel=\"stylesheet\" />\n", VirtualPathUtility.ToAbsolute(file));
            }
            return new HtmlString(html.ToString());
        }
    }
}
