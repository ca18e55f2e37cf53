/*
 * Supplies one shared instance of an abstract data provider and opens SQL Server connections from
 * the DotNetNuke "data" provider configuration. Instance creates the concrete type by name through
 * reflection on its first call, keeps it in a static field and also stores it in the DotNetNuke
 * data cache under the type's full name. GetConnection is static and does not use that instance:
 * it picks a connection string, opens a SqlConnection and returns it.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using DotNetNuke;
using DotNetNuke.Framework.Providers;


namespace NorroRo.Data
{

    /// <summary>
    /// Class for connecting to SQL Server
    /// </summary>
    public abstract class DataProvider
    {
        #region Private Declarations


        private static DataProvider provider;

        #endregion

        #region Constructors

        // return the provider

    /// <summary>
    /// Gets the provider instance.
    /// </summary>
    /// <returns></returns>
        public static DataProvider Instance()
        {           
            // The object is created only while the static field is empty, so later calls return
            // the same instance.
            if (provider == null)
            {
                // With throwOnError and ignoreCase both true, GetType throws if the named type
                // can't be loaded instead of returning null, and it matches the name without
                // regard to case.
                Type t = Type.GetType("NorroRo.Data.SqlDataprovider,NorroRo", true, true);
                provider = (DataProvider)Activator.CreateInstance(t);
                // Later calls read the static field, not this cache entry.
                DotNetNuke.Common.Utilities.DataCache.SetCache(t.FullName, provider);
            }         

            return provider;
        }
        public static IDbConnection GetConnection(){
            ProviderConfiguration _providerConfiguration = ProviderConfiguration.GetProviderConfiguration("data");
            Provider objProvider = ((Provider)(_providerConfiguration.Providers[_providerConfiguration.DefaultProvider]));

            string connectionString;
            // The appSetting is used only when the provider has a connectionStringName attribute
            // and that appSetting exists and is non-empty; otherwise the provider's own
            // connectionString attribute is used.
            if (!string.IsNullOrEmpty(objProvider.Attributes["connectionStringName"]) && !string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings[objProvider.Attributes["connectionStringName"]]))
            {
                connectionString = System.Configuration.ConfigurationManager.AppSettings[objProvider.Attributes["connectionStringName"]];
            }
            else
            {
                connectionString = objProvider.Attributes["connectionString"];
            }



            SqlConnection connection = new SqlConnection();
            connection.ConnectionString = connectionString.ToString();

            // The connection is returned already open, and the caller must close or dispose it.
            connection.Open();

            return connection;
        }
        #endregion
    }
}
