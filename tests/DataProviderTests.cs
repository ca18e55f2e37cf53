using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using DotNetNuke.Framework.Providers;
using NorroRo.Data;
using SqlServer;
using Xunit;

namespace NorroRo.Tests
{
    public class DataProviderTests
    {
        static DataProviderTests()
        {
            // The SQL Server stand-in, at the port of the app setting that the data provider names.
            string dataSource = new SqlConnectionStringBuilder(ConfigurationManager.AppSettings["SiteSqlServer"]).DataSource;
            TdsServer.Start(int.Parse(dataSource.Split(',')[1]));
        }

        [Fact]
        public void InstanceCreatesTheSqlProviderOnce()
        {
            DataProvider provider = DataProvider.Instance();

            Assert.IsType<SqlDataProvider>(provider);
            Assert.Same(provider, DataProvider.Instance());
        }

        [Fact]
        public void GetConnectionOpensTheNamedAppSettingsConnection()
        {
            using (var connection = (SqlConnection)DataProvider.GetConnection())
            {
                Assert.Equal(ConnectionState.Open, connection.State);
                Assert.NotEqual("provider", connection.WorkstationId);
            }
        }

        [Fact]
        public void GetConnectionFallsBackToTheProvidersConnectionString()
        {
            ProviderConfiguration configuration = ProviderConfiguration.GetProviderConfiguration("data");
            var provider = (Provider)configuration.Providers[configuration.DefaultProvider];
            provider.Attributes["connectionStringName"] = "NoSuchSetting";
            try
            {
                using (var connection = (SqlConnection)DataProvider.GetConnection())
                {
                    Assert.Equal(ConnectionState.Open, connection.State);
                    Assert.Equal("provider", connection.WorkstationId);
                }
            }
            finally
            {
                provider.Attributes["connectionStringName"] = "SiteSqlServer";
            }
        }
    }
}
