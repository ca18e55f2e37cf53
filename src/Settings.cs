using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Entities.Users;
using DotNetNuke.Services.Search;

namespace NorroRo
{
    /// <summary>
    /// Settings Page for the module
    /// </summary>
    public class Settings : ModuleSettingsBase
    {
    }
}
