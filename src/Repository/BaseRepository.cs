using Dapper;

namespace ELVABEX.Web.API.Repository;

/// <summary>
/// Shared base for repositories: each call opens one connection from the factory, runs one
/// Dapper command with every value as a parameter, and closes the connection again.
/// </summary>
public class BaseRepository
{
    protected const string Today = "date('now', 'localtime')";
    protected const string Now = "datetime('now', 'localtime')";

    protected readonly SqliteConnectionFactory _connectionFactory;

    public BaseRepository(SqliteConnectionFactory connectionFactory)
    {
        _connectionFactory = connectionFactory ?? throw new ArgumentNullException(nameof(connectionFactory));
    }

    protected async Task<IEnumerable<T>> Query<T>(string sql, object param = null)
    {
        using var connection = _connectionFactory.CreateConnection();
        return await connection.QueryAsync<T>(sql, param);
    }

    protected async Task<T> QuerySingle<T>(string sql, object param)
    {
        using var connection = _connectionFactory.CreateConnection();
        return await connection.QuerySingleAsync<T>(sql, param);
    }

    /// <summary>
    /// The rows of a table whose first column is Id: every row for id 0, else that one row.
    /// </summary>
    protected Task<IEnumerable<T>> GetById<T>(string table, int id)
    {
        return Query<T>($"SELECT * FROM {table} WHERE @id = 0 OR Id = @id ORDER BY Id", new { id });
    }

    /// <summary>
    /// The branches of a company, or of every company for a null or empty code.
    /// </summary>
    protected Task<IEnumerable<T>> BranchesOfCompany<T>(string companyCode)
    {
        return Query<T>("SELECT * FROM HRMS_BranchMaster WHERE IFNULL(@companyCode, '') IN ('', CompanyCode) ORDER BY Id", new { companyCode });
    }

    /// <summary>
    /// Inserts the model when its Id is 0, else replaces the row with that Id, and returns the
    /// row as stored. The columns are those after Id, in the table's order.
    /// </summary>
    protected Task<T> Save<T>(string table, string columns, T model)
    {
        var values = "@" + columns.Replace(", ", ", @");
        return QuerySingle<T>($"INSERT OR REPLACE INTO {table}(Id, {columns}) VALUES (NULLIF(@Id, 0), {values}) RETURNING *", model);
    }

    /// <summary>
    /// Runs the statement once for each row in one transaction, so either every row is stored
    /// or none is, and returns the value the last run selected (0 where it selects nothing).
    /// </summary>
    protected async Task<int> ExecuteInTransaction<T>(string sql, IEnumerable<T> rows)
    {
        using var connection = _connectionFactory.CreateConnection();
        await connection.OpenAsync();
        using var transaction = connection.BeginTransaction();
        var lastValue = 0;
        foreach (var row in rows)
        {
            lastValue = await connection.ExecuteScalarAsync<int>(sql, row, transaction);
        }
        transaction.Commit();
        return lastValue;
    }
}
