using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace BackEnd.Tests;

/// <summary>
/// The program's own host over a temporary SQLite file, with plain SQL for reference rows and
/// helpers that return the answer's JSON.
/// </summary>
public class ApiFactory : WebApplicationFactory<Program>
{
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"backend-test-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:DefaultConnection", $"Data Source={_databasePath}");
    }

    public void Sql(string sql)
    {
        _ = Services; // starts the host, which creates the tables
        using var connection = new SqliteConnection($"Data Source={_databasePath}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    public async Task<JsonElement> Get(string path)
    {
        return JsonDocument.Parse(await CreateClient().GetStringAsync("/api/" + path)).RootElement;
    }

    public async Task<JsonElement> Post(string path, object body)
    {
        var response = await CreateClient().PostAsJsonAsync("/api/" + path, body);
        response.EnsureSuccessStatusCode();
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }

    /// <summary>
    /// One column of the rows a GET answers, joined with commas.
    /// </summary>
    public async Task<string> Column(string path, string name)
    {
        return Column(await Get(path), name);
    }

    public static string Column(JsonElement rows, string name)
    {
        return string.Join(",", rows.EnumerateArray().Select(row => row.GetProperty(name).ToString()));
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        SqliteConnection.ClearAllPools();
        File.Delete(_databasePath);
    }
}
