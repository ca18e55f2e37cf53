// Stand-in for the DNN host, which can't be had here: the module base classes, the action menu
// and the per-module settings store, with only the members that the module calls.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using DotNetNuke.Security;

namespace DotNetNuke.Entities.Modules
{
    /// <summary>
    /// Base of a module's controls; the host sets ModuleId when it loads the control.
    /// </summary>
    public class PortalModuleBase : UserControl
    {
        private int actionId;

        public int ModuleId { get; set; }

        /// <summary>
        /// The resource file beside the control's markup: App_LocalResources/ and the control's file name.
        /// </summary>
        public string LocalResourceFile
        {
            get { return TemplateSourceDirectory + "/App_LocalResources/" + Path.GetFileName(AppRelativeVirtualPath); }
        }

        /// <summary>
        /// The URL at which the host shows this module's Edit control.
        /// </summary>
        public string EditUrl()
        {
            return Request.Path + "?ctl=Edit&mid=" + ModuleId;
        }

        public int GetNextActionID()
        {
            return ++actionId;
        }
    }

    public class ModuleSettingsBase : PortalModuleBase
    {
    }

    /// <summary>
    /// A module control whose actions the host shows in its action menu.
    /// </summary>
    public interface IActionable
    {
        Actions.ModuleActionCollection ModuleActions { get; }
    }

    /// <summary>
    /// Keeps each module's settings by module id for the life of the host process.
    /// </summary>
    public class ModuleController
    {
        private static readonly Dictionary<int, Hashtable> store = new Dictionary<int, Hashtable>();

        public Hashtable GetModuleSettings(int moduleId)
        {
            lock (store)
            {
                if (!store.ContainsKey(moduleId))
                {
                    store[moduleId] = new Hashtable();
                }
                return store[moduleId];
            }
        }

        public void UpdateModuleSetting(int moduleId, string settingName, string settingValue)
        {
            lock (store)
            {
                GetModuleSettings(moduleId)[settingName] = settingValue;
            }
        }
    }
}

namespace DotNetNuke.Entities.Modules.Actions
{
    public class ModuleAction
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// The actions of a module's menu; the host shows each title as a link to its URL.
    /// </summary>
    public class ModuleActionCollection : List<ModuleAction>
    {
        public ModuleAction Add(int id, string title, string cmdName, string cmdArg, string icon, string url,
                                bool useActionEvent, SecurityAccessLevel secure, bool visible, bool newWindow)
        {
            var action = new ModuleAction { Title = title, Url = url };
            Add(action);
            return action;
        }
    }
}
