namespace NorroRo.Data
{
    /// <summary>
    /// The SQL Server provider that DataProvider.Instance() creates.
    /// </summary>
    public class SqlDataProvider : DataProvider
    {
    }
}
