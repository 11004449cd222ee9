/*
 * Calls the generated assessment, student and study management clients against the in-process
 * Backend and checks their results and HTTP error codes. Each client combines backend.Url plus the
 * service path with a bearer token from ClientOfAsync, which signs in the named user first. Tests
 * that only read, or that undo their own change, share the class fixture. Tests that create,
 * delete or add data start their own Backend, so the shared data keeps the counts the other tests
 * expect.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Alea.Services.Assessment.ManagementClient.Api;
using Alea.Services.Assessment.ManagementClient.Client;
using Alea.Services.Assessment.ManagementClient.Model;
using Alea.Services.StudentManagementClient.Api;
using Alea.Services.StudentManagementClient.Model;
using Alea.Services.StudyManagementClient.Api;
using Xunit;

namespace Alea.Tests.Services;

/// <summary>
/// xunit creates one Backend for all tests of this class and passes it to every instance.
/// </summary>
public class ClientTests : IClassFixture<Backend>
{
    private readonly Backend backend;

    public ClientTests(Backend backend)
    {
        this.backend = backend;
    }

    private AssessmentManagementApi RunApi(HttpClient client) => new(client, $"{backend.Url}/api/assessment");
    private StudentManagementApi StudentApi(HttpClient client) => new(client, $"{backend.Url}/api/student");
    private StudyManagementApi StudyApi(HttpClient client) => new(client, $"{backend.Url}/api/study");

    [Fact]
    public async Task GetRunsOfStudent_ReturnsTheRunsOfTheStudentsGroup()
    {
        // Page 0 with page size 0 is expected to return the whole list: two runs of the student's
        // group, in this order.
        var page = await RunApi(await backend.ClientOfAsync("mia")).GetRunsOfStudentAsync(0, 0);

        Assert.Equal(2, page.TotalCount);
        Assert.Equal(["SONNE", "MOND"], page.Data.Select(r => r.Name));
        Assert.Equal((RunState.Released, "study-lesen", "g-4a"), (page.Data[0].State, page.Data[0].StudyId, page.Data[0].GroupId));
    }

    [Fact]
    public async Task AddVidisStudent_MakesAStudentWhoHasTheRunOfThatName()
    {
        // Adding a student changes the back end's data, so this test runs its own Backend and
        // disposes it at the end.
        using var fresh = new Backend();
        var api = new AssessmentManagementApi(await fresh.ClientOfAsync("vidis"), $"{fresh.Url}/api/assessment");

        // Before the student exists, the same call is refused with 403.
        var before = await Assert.ThrowsAsync<ApiException>(() => api.GetRunsOfStudentAsync(0, 0));
        var studentId = await api.AddVidisStudentAsync("STERN");
        var runs = await api.GetRunsOfStudentAsync(0, 0);

        Assert.Equal(403, before.ErrorCode);
        Assert.False(string.IsNullOrWhiteSpace(studentId));
        Assert.Equal(["STERN"], runs.Data.Select(r => r.Name));
        // The new student is expected to validate for run-lesen-3b, the run that the name STERN
        // selected.
        Assert.True(await api.ValidateStudentAsync("run-lesen-3b", studentId));
    }

    [Fact]
    public async Task AddVidisStudent_FailsForAnUnknownRunNameAndForANonVidisUser()
    {
        var vidisApi = RunApi(await backend.ClientOfAsync("vidis"));
        var aleaApi = RunApi(await backend.ClientOfAsync("mia"));

        // An unknown run name gives 404. An account not of the VIDIS source gets 403, even for an
        // existing run.
        var vidis = await Assert.ThrowsAsync<ApiException>(() => vidisApi.AddVidisStudentAsync("GIBTESNICHT"));
        var alea = await Assert.ThrowsAsync<ApiException>(() => aleaApi.AddVidisStudentAsync("SONNE"));

        Assert.Equal(404, vidis.ErrorCode);
        Assert.Equal(403, alea.ErrorCode);
    }

    [Fact]
    public async Task StudentManagementApi_TellsTheSourceAndRegistersAndUnregistersARun()
    {
        var client = await backend.ClientOfAsync("ben");
        var api = StudentApi(client);

        // The account is expected to come from the ALEA source, not from VIDIS.
        Assert.True(await api.IsAccountOfSourceAsync("ALEA"));
        Assert.False(await api.IsAccountOfSourceAsync("VIDIS"));

        await api.RegisterRunAsync(new RegisterRunDto { RunId = "run-lesen-3b", StudyId = "study-lesen" });
        // The /player page is expected to list the registered run's name. Unregistering removes it
        // again, which also leaves the shared fixture as it was.
        Assert.Contains("STERN", await client.GetStringAsync("/player"));

        await api.UnregisterRunAsync();
        Assert.DoesNotContain("STERN", await client.GetStringAsync("/player"));
    }

    [Fact]
    public async Task RegisterRun_FailsForAForeignAndAnUnknownRun()
    {
        var api = StudentApi(await backend.ClientOfAsync("ben"));

        // A run of another group gives 403, and an unknown run id gives 404.
        var foreign = await Assert.ThrowsAsync<ApiException>(() => api.RegisterRunAsync(new RegisterRunDto { RunId = "run-lesen-4a", StudyId = "study-lesen" }));
        var unknown = await Assert.ThrowsAsync<ApiException>(() => api.RegisterRunAsync(new RegisterRunDto { RunId = "nope", StudyId = "study-lesen" }));

        Assert.Equal(403, foreign.ErrorCode);
        Assert.Equal(404, unknown.ErrorCode);
    }

    [Fact]
    public async Task StudyManagementApi_GetsAStudyAndFailsForAnUnknownOne()
    {
        var api = StudyApi(await backend.ClientOfAsync("mia"));

        var study = await api.GetStudyAsync("study-rechnen");
        var unknown = await Assert.ThrowsAsync<ApiException>(() => api.GetStudyAsync("nope"));

        Assert.Equal(("Rechnen", "3", false), (study.Title, study.Revision, study.IsDisabled));
        Assert.Equal(404, unknown.ErrorCode);
    }

    [Fact]
    public async Task Requests_WithoutAValidTokenAreRefused()
    {
        // CreateClient carries no Authorization header, so the call is expected to fail with 401.
        var error = await Assert.ThrowsAsync<ApiException>(() => RunApi(backend.CreateClient()).GetRunsOfStudentAsync(0, 0));

        Assert.Equal(401, error.ErrorCode);
    }

    [Fact]
    public async Task RunOperations_CreateGetUpdateReleaseCopyAndDelete()
    {
        using var fresh = new Backend();
        var api = new AssessmentManagementApi(await fresh.ClientOfAsync("lehrer"), $"{fresh.Url}/api/assessment");

        await api.CreateRunAsync(new Run { Id = "run-neu", Name = "REGEN", StudyId = "study-lesen", GroupId = "g-3b", State = RunState.Created });
        var created = await api.GetRunAsync("run-neu");
        created.Name = "WOLKE";
        await api.UpdateRunAsync("run-neu", created);
        var released = await api.ReleaseRunAsync("run-neu");
        // GetNewRunName is synchronous and returns a new Run based on the given one: same study
        // and group, state Created, and a name other than the original's.
        var copy = api.GetNewRunName("run-neu");
        await api.SetResultsAvailableAsync("run-neu");
        // After SetResultsAvailable, the analytics view is expected to show state ResultsAvailable
        // together with the updated name.
        var analytics = await api.GetRunByIdAnalyticsAsync("run-neu");

        Assert.Equal(("WOLKE", RunState.Released), (released.Name, released.State));
        Assert.Equal((RunState.Created, "study-lesen", "g-3b"), (copy.State, copy.StudyId, copy.GroupId));
        Assert.NotEqual("WOLKE", copy.Name);
        Assert.Equal(("WOLKE", RunState.ResultsAvailable), (analytics.Name, analytics.State));

        await api.DeleteRunAsync("run-neu");
        Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => api.GetRunAsync("run-neu"))).ErrorCode);
        // DeleteRunsOfGroup removes the remaining runs of g-3b, so none show up in the full list.
        await api.DeleteRunsOfGroupAsync("g-3b");
        Assert.DoesNotContain((await api.GetRunsAsync(0, 0)).Data, r => r.GroupId == "g-3b");
    }

    [Fact]
    public async Task RunOperations_PageFilterByStateAndValidateStudents()
    {
        using var fresh = new Backend();
        var api = new AssessmentManagementApi(await fresh.ClientOfAsync("lehrer"), $"{fresh.Url}/api/assessment");
        await api.CreateRunAsync(new Run { Id = "run-neu", Name = "REGEN", StudyId = "study-lesen", GroupId = "g-3b", State = RunState.Created });

        // Four runs exist after the create. Pages are zero-based, so page 1 of size 2 holds the
        // third and fourth runs, STERN and REGEN.
        var secondPage = await api.GetRunsAsync(1, 2);
        var created = await api.GetRunsAsync(0, 0, RunState.Created);
        // Of the four runs, only the new one is Created, which leaves three released.
        var analytics = await api.GetRunsAnalyticsAsync(0, 0, RunState.Released);

        Assert.Equal(4, secondPage.TotalCount);
        Assert.Equal(["STERN", "REGEN"], secondPage.Data.Select(r => r.Name));
        Assert.Equal(["REGEN"], created.Data.Select(r => r.Name));
        Assert.Equal(3, analytics.TotalCount);
        Assert.True(await api.ValidateStudentAsync("run-lesen-4a", "st-mia"));
        Assert.False(await api.ValidateStudentAsync("run-lesen-4a", "st-ben"));

        // The first delete removes the data and returns true; the second finds nothing and returns
        // false. The id is then listed among the removed students.
        Assert.True(await api.DeleteStudentDataAsync("st-ben"));
        Assert.False(await api.DeleteStudentDataAsync("st-ben"));
        Assert.Equal(["st-ben"], await api.GetRemovedStudentIdsAsync());
    }
}
