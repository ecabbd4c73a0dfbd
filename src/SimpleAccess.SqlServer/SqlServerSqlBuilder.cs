namespace SimpleAccess.SqlServer
{
    /// <summary>
    /// The SQL builder for SQL Server.
    /// </summary>
    public class SqlServerSqlBuilder
    {
    }
}
