// Stand-in for the Keycloak sign-in and the Alea services, in one process (see README, "Stand-ins").
using System.Text.Json.Serialization;

namespace Alea.Backend;

public class Program
{
    public static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
        builder.Services.AddCors();
        builder.Services.AddSingleton(services =>
        {
            var options = new System.Text.Json.JsonSerializerOptions(System.Text.Json.JsonSerializerDefaults.Web);
            options.Converters.Add(new JsonStringEnumConverter());
            return BackendState.Load(Path.Combine(AppContext.BaseDirectory, "data.json"), options);
        });

        var app = builder.Build();
        app.UseCors(cors => cors.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod());
        app.MapSignIn();
        app.MapServices();
        app.Run();
    }
}
