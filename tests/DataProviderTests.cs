using NorroRo.Data;
using Xunit;

namespace NorroRo.Tests
{
    public class DataProviderTests
    {
        [Fact]
        public void InstanceCreatesTheSqlProviderOnce()
        {
            DataProvider provider = DataProvider.Instance();

            Assert.IsType<SqlDataProvider>(provider);
            Assert.Same(provider, DataProvider.Instance());
        }
    }
}
