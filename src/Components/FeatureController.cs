/*
 * An empty public class with no members, state or behaviour.
 */
#region Usings

using System.Data.SqlClient;
using DotNetNuke.Entities.Modules;

#endregion

namespace NorroRo.Components
{
    public class FeatureController
    {
    }
}
