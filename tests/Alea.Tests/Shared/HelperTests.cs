/*
 * Tests the shared helpers: the JSON HTTP extensions, query building, reading the assembly version
 * and resources, configuration mapping and the static LogManager. The HTTP tests send through
 * ReplyHandler, which answers every request with one fixed status and body and keeps only the last
 * request. Several calls can therefore share one handler, and the assertions see the final call.
 * LogManager holds static configuration, so its test restores it in a finally block.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Alea.Shared.Configuration;
using Alea.Shared.Helper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Xunit;

namespace Alea.Tests.Shared;

public class HelperTests
{
    /// <summary>
    /// Each send returns a new response built from the same status and body, and overwrites Request
    /// and RequestBody.
    /// </summary>
    private class ReplyHandler(HttpStatusCode status, string body) : HttpMessageHandler
    {
        public HttpRequestMessage? Request { get; private set; }
        public string? RequestBody { get; private set; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Request = request;
            // Reads the body during the send so the assertions can see what the helper serialized;
            // a request without content leaves it null.
            RequestBody = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            return new HttpResponseMessage(status) { Content = new StringContent(body) };
        }
    }

    private class Item
    {
        public string Name { get; set; } = string.Empty;
    }

    private static HttpClient Client(HttpMessageHandler handler) => new(handler) { BaseAddress = new System.Uri("http://service.test/") };

    [Fact]
    public async Task HttpHelper_ReturnsTheParsedBodyOnSuccess()
    {
        var handler = new ReplyHandler(HttpStatusCode.OK, "{\"name\":\"Mathe\"}");

        // The helper returns a success flag, the parsed content and the status. The reply's
        // lower-case name is expected to bind to Name.
        var (result, content, status) = await Client(handler).GetFromJsonAsync<Item>("items/1");
        // The non-generic post returns the reply body as raw text instead of parsing it.
        var plain = await Client(handler).PostAsJsonAsync("items", new Item());
        var posted = await Client(handler).PostAsJsonAsync<Item, Item>("items", new Item { Name = "Deutsch" });

        Assert.True(result);
        Assert.Equal("Mathe", content!.Name);
        Assert.Equal(HttpStatusCode.OK, status);
        Assert.Equal("{\"name\":\"Mathe\"}", plain.Content);
        Assert.Equal("Mathe", posted.Content!.Name);
        // RequestBody holds the last request, which is the Deutsch item from the typed post.
        Assert.Contains("\"Deutsch\"", handler.RequestBody);
    }

    [Fact]
    public async Task HttpHelper_ReturnsTheStatusWithoutContentOnError()
    {
        var handler = new ReplyHandler(HttpStatusCode.NotFound, "not here");

        var get = await Client(handler).GetFromJsonAsync<Item>("items/1");
        var put = await Client(handler).PutAsJsonAsync<Item, Item>("items/1", new Item { Name = "Deutsch" });
        var post = await Client(handler).PostAsJsonAsync("items", new Item());

        // On 404, each helper reports false and no content, even though the reply has a body.
        Assert.Equal((false, null, HttpStatusCode.NotFound), (get.Result, get.Content, get.StatusCode));
        Assert.Equal((false, null, HttpStatusCode.NotFound), (put.Result, put.Content, put.StatusCode));
        Assert.Equal((false, null, HttpStatusCode.NotFound), (post.Result, post.Content, post.StatusCode));
        // The handler's last request was the post, which confirms the method the helper used.
        Assert.Equal(HttpMethod.Post, handler.Request!.Method);
    }

    [Fact]
    public async Task HttpHelper_ReturnsSuccessWithoutContentForAnEmptyBody()
    {
        var handler = new ReplyHandler(HttpStatusCode.NoContent, "");

        var put = await Client(handler).PutAsJsonAsync<Item, Item>("items/1", new Item { Name = "Deutsch" });
        var post = await Client(handler).PostAsJsonAsync<Item, Item>("items", new Item { Name = "Deutsch" });

        // A 204 with an empty body counts as success with null content, since there is nothing to
        // parse.
        Assert.Equal((true, null, HttpStatusCode.NoContent), (put.Result, put.Content, put.StatusCode));
        Assert.Equal((true, null, HttpStatusCode.NoContent), (post.Result, post.Content, post.StatusCode));
    }

    [Fact]
    public void QueryHelper_AppendsParametersAndSkipsEmptyValues()
    {
        // The blank state value is skipped. page=1 starts the query with ?, and pageSize=10
        // follows with &.
        var url = "runs".AddQueryParameter("page", "1").AddQueryParameter("state", " ").AddQueryParameter("pageSize", "10");

        Assert.Equal("runs?page=1&pageSize=10", url);
    }

    [Fact]
    public void AssemblyHelper_ReadsVersionGitHashAndEmbeddedText()
    {
        // Reads from the test assembly itself, so version 1.2.3, the hash and template.txt come
        // from this project's build. A missing resource yields an empty string instead of an
        // exception.
        var assembly = typeof(HelperTests).Assembly;

        var version = assembly.GetVersion();

        Assert.Equal("Alea.Tests", version.Name);
        Assert.Equal(new System.Version(1, 2, 3), version.Version);
        Assert.Equal("test-hash", version.GitHash);
        Assert.Equal("Hallo Vorlage", assembly.ReadTextFromRessource("template.txt"));
        Assert.Equal("", assembly.ReadTextFromRessource("missing.txt"));
    }

    [Fact]
    public void ConfigurationExtensions_MapsEveryApiSettingToItsServiceUrl()
    {
        // Each setting's value is the name of the property it should fill, so after binding every
        // property must equal its own name.
        var settings = new Dictionary<string, string?>
        {
            ["MgtRequestUrl"] = nameof(AleaServicesConfig.AssessmentManagementApiUrl),
            ["ContentUrl"] = nameof(AleaServicesConfig.ContentUrl),
            ["LogRequestUrl"] = nameof(AleaServicesConfig.LogApiUrl),
            ["ResultRequestUrl"] = nameof(AleaServicesConfig.ResultApiUrl),
            ["StudyMgtRequestUrl"] = nameof(AleaServicesConfig.StudyManagementApiUrl),
            ["StudentMgtRequestUrl"] = nameof(AleaServicesConfig.StudentManagementApiUrl),
            ["GroupMgtRequestUrl"] = nameof(AleaServicesConfig.GroupManagementApiUrl),
            ["PresentationMgtRequestUrl"] = nameof(AleaServicesConfig.PresentationManagementApiUrl),
            ["ContentGroupMgtRequestUrl"] = nameof(AleaServicesConfig.ContentGroupManagementApiUrl),
            ["StudentUrl"] = nameof(AleaServicesConfig.StudentUrl),
            ["PlayerUrl"] = nameof(AleaServicesConfig.PlayerUrl),
            ["TeacherUrl"] = nameof(AleaServicesConfig.TeacherUrl),
            ["LoginUrl"] = nameof(AleaServicesConfig.LoginUrl),
            ["VidisLoginUrl"] = nameof(AleaServicesConfig.VidisLoginUrl),
            ["SchoolMgtRequestUrl"] = nameof(AleaServicesConfig.SchoolManagementApiUrl),
            ["TeacherMgtRequestUrl"] = nameof(AleaServicesConfig.TeacherManagementApiUrl),
            ["StaticContentMgtRequestUrl"] = nameof(AleaServicesConfig.StaticContentApiUrl),
            ["SupportRequestUrl"] = nameof(AleaServicesConfig.SupportApiUrl),
        };
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(settings.ToDictionary(s => "API:" + s.Key, s => s.Value))
            .Build();

        var config = configuration.GetServicesConfig();

        foreach (var property in typeof(AleaServicesConfig).GetProperties())
            Assert.Equal(property.Name, property.GetValue(config));
        // Comparing the counts makes the test fail when a property is added without a matching
        // setting in this list.
        Assert.Equal(settings.Count, typeof(AleaServicesConfig).GetProperties().Length);
    }

    /// <summary>
    /// Acts as provider and logger at once: every category gets this same instance, which stores
    /// each formatted message.
    /// </summary>
    private class ListProvider : ILoggerProvider, ILogger
    {
        public List<string> Lines { get; } = new();
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            => Lines.Add(formatter(state, exception));
        public void Dispose() { }
    }

    [Fact]
    public void LogManager_CreatesLoggersWithTheConfiguredBuilder()
    {
        var provider = new ListProvider();
        // ConfigureLogger is static, so the finally block puts back a builder that adds nothing.
        // This keeps the provider out of loggers that other tests create.
        LogManager.ConfigureLogger = builder => builder.AddProvider(provider);
        try
        {
            LogManager.CreateLogger<HelperTests>().LogWarning("Hallo {Name}", "Welt");
        }
        finally
        {
            LogManager.ConfigureLogger = _ => { };
        }

        // The message template is formatted with its argument, giving Hallo Welt.
        Assert.Equal(["Hallo Welt"], provider.Lines);
    }
}
