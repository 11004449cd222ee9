// Stand-in for the state of the Alea services (assessment, student, study and log management) and of the Keycloak
// user store: everything lives in memory, seeded from data.json at start.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;
using Alea.Shared.Model;

namespace Alea.Backend;

/// <summary>
/// A user of the sign-in stand-in with the claims that go into the tokens and userinfo.
/// </summary>
public class User
{
    public string Username { get; set; } = string.Empty;

    public JsonObject Claims { get; set; } = new();

    public string? Claim(string name) => Claims[name]?.GetValue<string>();
}

/// <summary>
/// The in-memory state of all services; one lock guards it.
/// </summary>
public class BackendState
{
    public List<User> Users { get; set; } = [];
    public List<Student> Students { get; set; } = [];
    public List<Group> Groups { get; set; } = [];
    public List<Study> Studies { get; set; } = [];
    public List<Run> Runs { get; set; } = [];

    /// <summary>Student id of each user who acts as a student, from the studentId claim or made by AddVidisStudent.</summary>
    public Dictionary<string, string> StudentOfUser { get; } = [];

    /// <summary>The current run of each student, set by RegisterRun.</summary>
    public Dictionary<string, string> RegisteredRuns { get; } = [];

    public List<string> RemovedStudentIds { get; } = [];

    public List<LogEvent> LogEvents { get; } = [];

    /// <summary>Access tokens handed out by the token endpoint and the user each one stands for.</summary>
    public ConcurrentDictionary<string, string> AccessTokens { get; } = new();

    public object Lock { get; } = new();

    public static BackendState Load(string path, JsonSerializerOptions options)
    {
        var state = JsonSerializer.Deserialize<BackendState>(File.ReadAllText(path), options) ?? new BackendState();
        foreach (var user in state.Users)
        {
            var studentId = user.Claim("studentId");
            if (studentId != null)
                state.StudentOfUser[user.Username] = studentId;
        }
        return state;
    }

    public User? FindUser(string? username) => Users.FirstOrDefault(u => u.Username == username);

    public Student? StudentOf(User user) =>
        StudentOfUser.TryGetValue(user.Username, out var id) ? Students.FirstOrDefault(s => s.Id == id) : null;

    public Group? GroupOf(string studentId) => Groups.FirstOrDefault(g => g.StudentIds.Contains(studentId));

    public IEnumerable<Run> RunsOf(Student student)
    {
        var group = GroupOf(student.Id);
        return Runs.Where(r => group != null && r.GroupId == group.Id);
    }

    /// <summary>
    /// Makes a new student for a VIDIS user in the group of the run of that name; from then on the user acts as that student.
    /// </summary>
    public Student? AddVidisStudent(User user, string runName)
    {
        var run = Runs.FirstOrDefault(r => r.Name == runName);
        var group = run == null ? null : Groups.FirstOrDefault(g => g.Id == run.GroupId);
        if (group == null)
            return null;

        var student = new Student
        {
            Login = user.Username,
            Akronym = user.Claim("akronym") ?? string.Empty,
            DistinguishHelper = user.Claim("distinguishHelper") ?? string.Empty
        };
        Students.Add(student);
        group.StudentIds.Add(student.Id);
        StudentOfUser[user.Username] = student.Id;
        return student;
    }

    /// <summary>
    /// A copy of the run in state Created under a new test password that no run has yet.
    /// </summary>
    public Run CopyWithNewName(Run run)
    {
        string name;
        do
        {
            name = new string(Enumerable.Range(0, 6).Select(_ => (char)('A' + Random.Shared.Next(26))).ToArray());
        } while (Runs.Any(r => r.Name == name));

        var copy = new Run
        {
            Name = name,
            StudyId = run.StudyId,
            GroupId = run.GroupId,
            Expires = run.Expires,
            Scheduled = run.Scheduled,
            State = RunState.Created
        };
        Runs.Add(copy);
        return copy;
    }
}
