using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Exceptions;

namespace NorroRo
{
    /// <summary>
    /// Settings Page for the module
    /// </summary>
    public class Settings : ModuleSettingsBase
    {
    }
}
