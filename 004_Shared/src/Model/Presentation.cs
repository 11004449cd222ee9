/*
 * Keeps an ordered list of presentation pages that callers can step through forward or backward
 * and reorder one position at a time. Navigation and moving locate a page by the list's own
 * matching, which for PresentationPage is reference identity. IsFirstPage and IsLastPage compare
 * page Ids instead. Copy yields a page with the same settings but a fresh Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Alea.Shared.Model;

public class Presentation : ModelBase
{
    public string Name { get; set; } = string.Empty;
        
    public List<PresentationPage> Pages { get; set; } = new();

    public PresentationPage GetNextPage(PresentationPage currentPage)
    {
        // A null current page makes the first page the result; otherwise the page after the
        // matching instance is returned, and null comes back when that page is last or not in the
        // list.
        var foundCurrent = currentPage == null;
        foreach (var page in Pages)
        {
            if (foundCurrent)
                return page;

            if (currentPage == page)
                foundCurrent = true;
        }
        return null;
    }

    public PresentationPage GetPreviousPage(PresentationPage currentPage)
    {
        // Same walk as GetNextPage over the reversed list, so a null current page yields the last
        // page.
        var foundCurrent = currentPage == null;
        foreach (var page in Pages.AsEnumerable().Reverse())
        {
            if (foundCurrent)
                return page;

            if (currentPage == page)
                foundCurrent = true;
        }
        return null;
    }

    public void AddPage(PresentationPage page)
    {
        Pages.Add(page);
    }

    public bool IsFirstPage(PresentationPage page)
    {
        // With an empty list the left side is null, so the result is false.
        return Pages.FirstOrDefault()?.Id == page.Id;
    }

    public bool IsLastPage(PresentationPage page)
    {
        return Pages.LastOrDefault()?.Id == page.Id;
    }

    public void MoveUp(PresentationPage page)
    {
        // Example: a page at index 2 is removed and reinserted at index 1; a page that is first or
        // not in the list stays where it is.
        var index = Pages.IndexOf(page);
        if (index > 0)
        {
            RemovePage(page);
            Pages.Insert(--index, page);
        }
    }

    public void MoveDown(PresentationPage page)
    {
        var index = Pages.IndexOf(page);
        if (index != -1 && !IsLastPage(page))
        {
            RemovePage(page);
            Pages.Insert(++index, page);
        }
    }

    public void RemovePage(PresentationPage page)
    {
        Pages.Remove(page);
    }
}

public class PresentationPage
{
    public string Id { get; set; } = Guid.NewGuid().ToString();
    public PageType Type { get; set; }
    public string StudyId { get; set; } = string.Empty;
    public string CodeBookEntryId { get; set; } = string.Empty;
    public string RunId { get; set; } = string.Empty;
    public string SessionId { get; set; } = string.Empty;
    public int SubTaskNumber { get; set; }
    public string StudentId { get; set; } = string.Empty;
    public bool Interactive { get; set; }
    public bool ShowComments { get; set; }

    public PresentationPage Copy()
    {
        return new PresentationPage
        {
            Type = Type,
            StudyId = StudyId,
            CodeBookEntryId = CodeBookEntryId,
            SubTaskNumber = SubTaskNumber,
            SessionId = SessionId,
            StudentId = StudentId,
            RunId = RunId,
            Interactive = Interactive,
            ShowComments = ShowComments
        };
    }
}
