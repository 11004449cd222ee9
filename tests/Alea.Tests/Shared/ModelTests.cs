/*
 * Checks the behaviour of the shared model types: code book navigation and task summaries, page
 * order in a presentation, ScoredSubTask construction and change detection, AleaConsent
 * completeness, a student's display name, and deleting by entity through ICrudServiceBase.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Alea.Shared.Configuration;
using Alea.Shared.Model;
using Alea.Shared.Model.Scoring;
using Alea.Shared.Services;
using SoftwareDriven.Persistence;
using Xunit;

namespace Alea.Tests.Shared;

using Student = Alea.Shared.Model.Student;

public class ModelTests
{
    [Fact]
    public void CodeBook_NavigatesEntriesInOrder()
    {
        CodeBookEntry first = new(), second = new(), third = new();
        var codeBook = new CodeBook { CodeBookEntries = [first, second, third] };

        // With null as the current entry, next starts at the first entry and previous at the last.
        // Past either end, the result is null.
        Assert.Same(first, codeBook.GetNextCodeBookEntry(null));
        Assert.Same(third, codeBook.GetNextCodeBookEntry(second));
        Assert.Null(codeBook.GetNextCodeBookEntry(third));
        Assert.Same(third, codeBook.GetPreviousCodeBookEntry(null));
        Assert.Same(first, codeBook.GetPreviousCodeBookEntry(second));
        Assert.Null(codeBook.GetPreviousCodeBookEntry(first));
        Assert.Same(second, codeBook.GetCodeBookEntry(second.Id));
    }

    [Fact]
    public void CodeBook_GetTasks_CountsSubTasksPerTaskAndDropsTheFirstTitleWord()
    {
        var codeBook = new CodeBook
        {
            CodeBookEntries =
            [
                new() { SubTasks = [new() { TaskNumber = 1, TaskTitle = "Aufgabe Zahlen ordnen" }, new() { TaskNumber = 2, TaskTitle = "Aufgabe Rechnen" }] },
                new() { SubTasks = [new() { TaskNumber = 1, TaskTitle = "Aufgabe Zahlen ordnen" }] }
            ]
        };

        // Task 1 appears in both entries, so it counts two sub-tasks; task 2 counts one. The first
        // title word is dropped, so Aufgabe Zahlen ordnen becomes Zahlen ordnen.
        var tasks = codeBook.GetTasks();

        Assert.Equal([(1, "Zahlen ordnen", 2), (2, "Rechnen", 1)], tasks.Select(t => (t.TaskNumber, t.TaskTitle, t.SubTaskCount)));
    }

    [Fact]
    public void Presentation_KeepsPageOrderAndMovesPages()
    {
        PresentationPage first = new(), second = new(), third = new();
        var presentation = new Presentation();
        presentation.AddPage(first);
        presentation.AddPage(second);
        presentation.AddPage(third);

        Assert.Same(first, presentation.GetNextPage(null));
        Assert.Same(third, presentation.GetNextPage(second));
        Assert.Null(presentation.GetNextPage(third));
        Assert.Same(first, presentation.GetPreviousPage(second));
        Assert.Null(presentation.GetPreviousPage(first));
        Assert.True(presentation.IsFirstPage(first));
        Assert.True(presentation.IsLastPage(third));

        // Moving the first page up and the last page down leaves the order unchanged.
        presentation.MoveUp(first);
        presentation.MoveDown(third);
        Assert.Equal([first, second, third], presentation.Pages);

        // Starting from first, second, third: moving third up gives first, third, second, and then
        // moving first down gives third, first, second.
        presentation.MoveUp(third);
        presentation.MoveDown(first);
        Assert.Equal([third, first, second], presentation.Pages);
    }

    [Fact]
    public void ScoredSubTask_ConstructorsTakeTheScoringAndTheUnknownHit()
    {
        // ItemBuilderItem is set here only to show that the constructor's item argument replaces
        // it.
        var scoring = new SubTaskScoring { HitCondition = "a==1", DiagnosisId = "d1", ItemBuilderItem = "ignored" };

        var scored = new ScoredSubTask("entry", 2, scoring, "item", "task", "class", "result");
        // The five-string constructor takes the hit condition first and marks the sub-task
        // Unscored.
        var unscored = new ScoredSubTask("b==2", "item", "task", "class", "result");

        Assert.Equal((ScoringType.CodeBook, "entry", 2), (scored.ScoringType, scored.CodeBookEntryId, scored.SubTaskNumber));
        Assert.Equal(("a==1", "d1", "item", "task", "class", "result"),
            (scored.Scoring.HitCondition, scored.Scoring.DiagnosisId, scored.Scoring.ItemBuilderItem, scored.Scoring.ItemBuilderTask, scored.Scoring.ClassName, scored.Scoring.ResultText));
        Assert.Equal((ScoringType.Unscored, "b==2", "item"), (unscored.ScoringType, unscored.Scoring.HitCondition, unscored.Scoring.ItemBuilderItem));
    }

    [Fact]
    public void ScoredSubTask_IsChangedComparesTheHitCondition()
    {
        var scored = new ScoredSubTask("b==2", "item", "task", "class", "result");

        // Only the hit condition counts, so different item, task, class and result texts leave
        // IsChanged false.
        Assert.False(scored.IsChanged(new ScoredSubTask("b==2", "other", "other", "other", "other")));
        Assert.True(scored.IsChanged(new ScoredSubTask("b==3", "item", "task", "class", "result")));
    }

    /// <summary>
    /// Builds a complete consent; each case below breaks exactly one requirement.
    /// </summary>
    private static AleaConsent Consent() => new()
    {
        Pseudonym = "Fuchs",
        State = "NRW",
        TypeOfSchool = new TypeOfSchool { Name = "Grundschule" },
        ConsentConfig = new ConsentConfig
        {
            Entries = [new ConsentEntry { IsMandatory = true, IsGranted = true }, new ConsentEntry { IsMandatory = false }]
        }
    };

    [Fact]
    public void AleaConsent_IsCompleteNeedsMandatoryConsentsPseudonymStateAndSchoolType()
    {
        Assert.True(Consent().IsComplete);

        var notGranted = Consent();
        notGranted.ConsentConfig.Entries[0].IsGranted = false;
        var noPseudonym = Consent();
        noPseudonym.Pseudonym = " ";
        var noSchoolType = Consent();
        noSchoolType.TypeOfSchool = null;
        var schoolTypeWithoutDescription = Consent();
        // A school type that requires a description makes the consent incomplete when none is
        // given.
        schoolTypeWithoutDescription.TypeOfSchool.RequireDescription = true;
        var noState = Consent();
        noState.State = "";

        Assert.All(new[] { notGranted, noPseudonym, noSchoolType, schoolTypeWithoutDescription, noState }, c => Assert.False(c.IsComplete));
    }

    [Fact]
    public void Student_DisplayNameFallsBackToAcronymAndHelper()
    {
        // Until a name is set, DisplayName joins the acronym and the helper with a space.
        var student = new Student { Akronym = "MaMu", DistinguishHelper = "3" };

        Assert.Equal("MaMu 3", student.DisplayName);
        student.DisplayName = "Max";
        Assert.Equal("Max", student.DisplayName);
    }

    /// <summary>
    /// Records the ids passed to Delete(string). Delete(Student) is not declared here; the calls
    /// below reach it through the interface variable.
    /// </summary>
    private class StudentCrud : ICrudServiceBase<Student>
    {
        public List<string> Deleted { get; } = new();
        public Task<Student> Get(string id) => Task.FromResult<Student>(null);
        public Task<PaginatedData<Student>> Get(int page = 0, int pageSize = 0) => Task.FromResult(new PaginatedData<Student>());
        public Task<string> Create(Student entity) => Task.FromResult(entity.Id);
        public Task<bool> Update(Student entity) => Task.FromResult(true);

        public Task<bool> Delete(string id)
        {
            Deleted.Add(id);
            return Task.FromResult(true);
        }
    }

    [Fact]
    public async Task CrudServiceBase_DeletesAnEntityByItsIdOnly()
    {
        var service = new StudentCrud();
        ICrudServiceBase<Student> crud = service;

        Assert.True(await crud.Delete(new Student { Id = "s1" }));
        // An empty Id gives false without calling Delete(string), since Deleted holds only s1.
        Assert.False(await crud.Delete(new Student { Id = "" }));
        Assert.Equal(["s1"], service.Deleted);
    }
}
