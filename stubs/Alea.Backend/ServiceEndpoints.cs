// Stand-in for the Alea services: assessment management (/api/assessment), student management (/api/student),
// study management (/api/study), the log service (/api/log) and the item player (/player). They act on the in-memory
// state for the user behind the bearer token.
using System.Net;
using System.Text;
using Alea.Shared.Model;

namespace Alea.Backend;

public static class ServiceEndpoints
{
    private record Page<T>(int TotalCount, List<T> Data);

    private record AnalyticsRun(string Id, string Name, string StudyId, string GroupId, RunState State);

    public record RegisterRunDto(string RunId, string StudyId);

    private static Page<T> PageOf<T>(IEnumerable<T> items, int page, int pageSize)
    {
        var all = items.ToList();
        return new Page<T>(all.Count, pageSize == 0 ? all : all.Skip(page * pageSize).Take(pageSize).ToList());
    }

    private static AnalyticsRun Analytics(Run run) => new(run.Id, run.Name, run.StudyId, run.GroupId, run.State);

    /// <summary>
    /// Runs the action for the signed-in user under the state's lock; 401 without a valid bearer token.
    /// </summary>
    private static IResult AsUser(HttpContext context, BackendState state, Func<User, IResult> action)
    {
        var user = state.FindUser(SignInEndpoints.UsernameOf(context, state));
        if (user == null)
            return Results.Unauthorized();
        lock (state.Lock)
            return action(user);
    }

    /// <summary>
    /// Runs the action for the student the signed-in user acts as; 403 for a user who is no student.
    /// </summary>
    private static IResult AsStudent(HttpContext context, BackendState state, Func<User, Student, IResult> action) =>
        AsUser(context, state, user => state.StudentOf(user) is { } student ? action(user, student) : Results.StatusCode(403));

    private static IResult WithRun(HttpContext context, BackendState state, string runId, Func<Run, IResult> action) =>
        AsUser(context, state, _ => state.Runs.FirstOrDefault(r => r.Id == runId) is { } run ? action(run) : Results.NotFound());

    public static void MapServices(this WebApplication app)
    {
        var assessment = app.MapGroup("/api/assessment");
        assessment.MapPost("/runs", (HttpContext c, BackendState s, Run run) => AsUser(c, s, _ =>
        {
            s.Runs.Add(run);
            return Results.Ok();
        }));
        assessment.MapGet("/runs", (HttpContext c, BackendState s, int page, int pageSize, RunState? state) =>
            AsUser(c, s, _ => Results.Ok(PageOf(s.Runs.Where(r => state == null || r.State == state), page, pageSize))));
        assessment.MapGet("/runs/student", (HttpContext c, BackendState s, int page, int pageSize) =>
            AsStudent(c, s, (_, student) => Results.Ok(PageOf(s.RunsOf(student), page, pageSize))));
        assessment.MapGet("/runs/{runId}", (HttpContext c, BackendState s, string runId) => WithRun(c, s, runId, Results.Ok));
        assessment.MapPut("/runs/{runId}", (HttpContext c, BackendState s, string runId, Run run) => WithRun(c, s, runId, old =>
        {
            run.Id = runId;
            s.Runs[s.Runs.IndexOf(old)] = run;
            return Results.Ok();
        }));
        assessment.MapDelete("/runs/{runId}", (HttpContext c, BackendState s, string runId) => WithRun(c, s, runId, run =>
        {
            s.Runs.Remove(run);
            return Results.Ok();
        }));
        assessment.MapDelete("/groups/{groupId}/runs", (HttpContext c, BackendState s, string groupId) => AsUser(c, s, _ =>
        {
            s.Runs.RemoveAll(r => r.GroupId == groupId);
            return Results.Ok();
        }));
        assessment.MapDelete("/students/{studentId}", (HttpContext c, BackendState s, string studentId) => AsUser(c, s, _ =>
        {
            var removed = s.Students.RemoveAll(st => st.Id == studentId) > 0;
            if (removed)
            {
                s.RemovedStudentIds.Add(studentId);
                s.Groups.ForEach(g => g.StudentIds.Remove(studentId));
                s.RegisteredRuns.Remove(studentId);
            }
            return Results.Ok(removed);
        }));
        assessment.MapGet("/runs/{runId}/new-name", (HttpContext c, BackendState s, string runId) =>
            WithRun(c, s, runId, run => Results.Ok(s.CopyWithNewName(run))));
        assessment.MapGet("/students/removed", (HttpContext c, BackendState s) => AsUser(c, s, _ => Results.Ok(s.RemovedStudentIds)));
        assessment.MapGet("/analytics/runs/{runId}", (HttpContext c, BackendState s, string runId) =>
            WithRun(c, s, runId, run => Results.Ok(Analytics(run))));
        assessment.MapGet("/analytics/runs", (HttpContext c, BackendState s, int page, int pageSize, RunState? state) =>
            AsUser(c, s, _ => Results.Ok(PageOf(s.Runs.Where(r => state == null || r.State == state).Select(Analytics), page, pageSize))));
        assessment.MapPost("/runs/{runId}/release", (HttpContext c, BackendState s, string runId) => WithRun(c, s, runId, run =>
        {
            run.State = RunState.Released;
            return Results.Ok(run);
        }));
        assessment.MapPost("/runs/{runId}/results-available", (HttpContext c, BackendState s, string runId) => WithRun(c, s, runId, run =>
        {
            run.State = RunState.ResultsAvailable;
            return Results.Ok();
        }));
        assessment.MapGet("/runs/{runId}/students/{studentId}/validate", (HttpContext c, BackendState s, string runId, string studentId) =>
            WithRun(c, s, runId, run => Results.Ok(s.GroupOf(studentId)?.Id == run.GroupId && s.Students.Any(st => st.Id == studentId))));
        assessment.MapPost("/vidis-students", (HttpContext c, BackendState s, string runName) => AsUser(c, s, user =>
        {
            if (user.Claim("source") != "VIDIS")
                return Results.StatusCode(403);
            return s.AddVidisStudent(user, runName) is { } student ? Results.Text(student.Id) : Results.NotFound();
        }));

        var student = app.MapGroup("/api/student");
        student.MapGet("/account/source/{source}", (HttpContext c, BackendState s, string source) =>
            AsUser(c, s, user => Results.Ok(string.Equals(user.Claim("source"), source, StringComparison.OrdinalIgnoreCase))));
        student.MapPost("/runs", (HttpContext c, BackendState s, RegisterRunDto dto) => AsStudent(c, s, (_, st) =>
        {
            var run = s.Runs.FirstOrDefault(r => r.Id == dto.RunId);
            if (run == null)
                return Results.NotFound();
            if (!s.RunsOf(st).Contains(run))
                return Results.StatusCode(403);
            s.RegisteredRuns[st.Id] = run.Id;
            return Results.Ok();
        }));
        student.MapDelete("/runs", (HttpContext c, BackendState s) => AsStudent(c, s, (_, st) =>
        {
            s.RegisteredRuns.Remove(st.Id);
            return Results.Ok();
        }));

        app.MapGet("/api/study/studies/{id}", (HttpContext c, BackendState s, string id) =>
            AsUser(c, s, _ => s.Studies.FirstOrDefault(st => st.Id == id) is { } study ? Results.Ok(study) : Results.NotFound()));

        app.MapPost("/api/log", (BackendState s, LogEvent logEvent, ILogger<LogEvent> logger) =>
        {
            lock (s.Lock)
                s.LogEvents.Add(logEvent);
            logger.LogInformation("[log] {Timestamp:O} {Level} {Type} user={UserId} {Data}", logEvent.Timestamp, logEvent.Level, logEvent.Type, logEvent.UserId, logEvent.Data);
            return Results.Ok();
        });

        app.MapGet("/player", (BackendState s) =>
        {
            var html = new StringBuilder("<!DOCTYPE html><html lang=\"de\"><head><meta charset=\"utf-8\"><title>Item-Player (Stand-in)</title></head>");
            html.Append("<body style=\"font-family:sans-serif\"><h1>Item-Player (Stand-in)</h1><table border=\"1\"><tr><th>Lernende</th><th>Test</th><th>Studie</th></tr>");
            lock (s.Lock)
            {
                foreach (var (studentId, runId) in s.RegisteredRuns)
                {
                    var st = s.Students.FirstOrDefault(x => x.Id == studentId);
                    var run = s.Runs.FirstOrDefault(r => r.Id == runId);
                    html.Append($"<tr><td>{WebUtility.HtmlEncode(st?.DisplayName ?? studentId)}</td><td>{WebUtility.HtmlEncode(run?.Name)}</td><td>{WebUtility.HtmlEncode(run?.StudyId)}</td></tr>");
                }
            }
            return Results.Content(html.Append("</table></body></html>").ToString(), "text/html");
        });
    }
}
