// Stand-in for the DNN host, which can't be had here: its error display, localization, cache and
// security levels, with only the members that the module calls.
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace DotNetNuke.Services.Exceptions
{
    public static class Exceptions
    {
        /// <summary>
        /// Shows the error in the module's place on the page.
        /// </summary>
        public static void ProcessModuleLoadException(Control ctrl, Exception exc)
        {
            ctrl.Controls.Add(new LiteralControl("<div class=\"error\">" + HttpUtility.HtmlEncode(exc.Message) + "</div>"));
        }
    }
}

namespace DotNetNuke.Services.Localization
{
    public static class Localization
    {
        /// <summary>
        /// The value of key in the .resx of resourceFile, or null when it has none.
        /// </summary>
        public static string GetString(string key, string resourceFile)
        {
            var resources = new XmlDocument();
            resources.Load(HttpContext.Current.Server.MapPath(resourceFile + ".resx"));
            XmlNode value = resources.SelectSingleNode("/root/data[@name='" + key + "']/value");
            return value == null ? null : value.InnerText;
        }
    }
}

namespace DotNetNuke.Common.Utilities
{
    /// <summary>
    /// The host's cache, kept for the life of the process.
    /// </summary>
    public static class DataCache
    {
        private static readonly Hashtable cache = Hashtable.Synchronized(new Hashtable());

        public static void SetCache(string cacheKey, object objObject)
        {
            cache[cacheKey] = objObject;
        }
    }
}

namespace DotNetNuke.Security
{
    public enum SecurityAccessLevel
    {
        Edit
    }
}
