#region Usings

using DotNetNuke.Entities.Users;
using DotNetNuke.Services.Search;
using System.Data.SqlClient;
using DotNetNuke.Entities.Modules;

#endregion

namespace NorroRo.Components
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class FeatureController
    {
    }
}
