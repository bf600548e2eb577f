using System.ComponentModel;
using Dapper;
using ELVABEX.Web.API.Business.Contract;
using ELVABEX.Web.API.Business.Implementation;
using ELVABEX.Web.API.Business.PriceRevision;
using ELVABEX.Web.API.Business.PriceRevisionImplementation;
using ELVABEX.Web.API.Repository;
using ELVABEX.Web.API.Repository.Contract;
using ELVABEX.Web.API.Repository.Implementation;
using ELVABEX.Web.API.Repository.PriceRevision;
using ELVABEX.Web.API.Repository.PriceRevisionImplementation;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton<SqliteConnectionFactory>();
builder.Services.AddScoped<IMasterRepository, MasterRepository>();
builder.Services.AddScoped<IPriceRevisonMasterRepository, PriceRevisionMasterRepository>();
builder.Services.AddScoped<IMasterBusiness, MasterBusiness>();
builder.Services.AddScoped<IPriceRevisonMasterBusiness, PriceRevisionMasterBusiness>();
// Answers carry the models' own property names, as the columns and the dynamic rows do.
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);

var app = builder.Build();

// The schema is run once at start; each table is created only where it is missing.
using (var connection = app.Services.GetRequiredService<SqliteConnectionFactory>().CreateConnection())
{
    connection.Execute(File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "Database", "schema.sql")));
}

// One endpoint a business method of each contract, named as the method.
MapBusinessMethods(app.MapGroup("/api/Master"), typeof(IMasterBusiness));
MapBusinessMethods(app.MapGroup("/api/PriceRevisionMaster"), typeof(IPriceRevisonMasterBusiness));

app.Run();

// GET with scalar parameters from the query string under their own names, where one with a default
// may be left out; POST with the model or list as the JSON body. The answer is the result as JSON.
static void MapBusinessMethods(RouteGroupBuilder group, Type contract)
{
    foreach (var method in contract.GetMethods())
    {
        var parameters = method.GetParameters();
        var verb = parameters.All(parameter => IsScalar(parameter.ParameterType)) ? "GET" : "POST";
        group.MapMethods(method.Name, [verb], async (HttpContext context) =>
        {
            var arguments = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
            {
                var parameter = parameters[i];
                string value = context.Request.Query[parameter.Name];
                if (!IsScalar(parameter.ParameterType))
                    arguments[i] = await context.Request.ReadFromJsonAsync(parameter.ParameterType);
                else if (value != null)
                    arguments[i] = TypeDescriptor.GetConverter(parameter.ParameterType).ConvertFromInvariantString(value);
                else if (parameter.HasDefaultValue)
                    arguments[i] = parameter.DefaultValue;
                else
                    return Results.BadRequest($"The query parameter {parameter.Name} is required.");
            }
            var task = (Task)method.Invoke(context.RequestServices.GetRequiredService(contract), arguments);
            await task;
            return Results.Json(task.GetType().GetProperty("Result").GetValue(task));
        });
    }
}

static bool IsScalar(Type type) => type == typeof(string) || type == typeof(int) || type == typeof(int?);

public partial class Program { }
