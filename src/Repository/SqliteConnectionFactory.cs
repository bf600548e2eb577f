using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;

namespace ELVABEX.Web.API.Repository;

/// <summary>
/// Makes one SQLite connection a call from ConnectionStrings:DefaultConnection; Dapper opens
/// and closes it around each query.
/// </summary>
public class SqliteConnectionFactory
{
    private readonly string _connectionString;

    public SqliteConnectionFactory(IConfiguration configuration)
    {
        _connectionString = configuration.GetConnectionString("DefaultConnection");
    }

    public SqliteConnection CreateConnection()
    {
        return new SqliteConnection(_connectionString);
    }
}
