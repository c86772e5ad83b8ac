using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// A search that keeps the centre it found in its context.
    /// </summary>
    public interface ICentreSearch
    {
        CentreSearchContext Context { get; }
    }

    /// <summary>
    /// The found centre, the suggestions' limit and what to do when the page comes back.
    /// </summary>
    public sealed class CentreSearchContext
    {
        public string CentreId { get; set; }

        public int MaximumSuggestionsCount { get; set; }

        public Func<PageResumeContext, Task> ResumeCommand { get; set; }
    }

    /// <summary>
    /// The page that resumes and the keys of the tasks queued for its resume.
    /// </summary>
    public sealed class PageResumeContext
    {
        public Page Page { get; set; }

        public IList<string> ResumableTasks { get; } = new List<string>();
    }
}
