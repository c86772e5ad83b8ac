/*
 * Holds one node of a tree of help questions that a view can bind to. Each node points to its
 * Parent and holds its SubQuestions. Selecting a child makes the parent re-read its own title and
 * sub-option state, and UnselectSubQuestions walks down the selected branch to clear it.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Help
{
    public sealed class Question : ObservableObject
    {
        private bool _selected;
        private bool _isExpanded;

        public bool IsSelected
        {
            get => _selected;
            set
            {
                // SetProperty returns true only when the value actually changed, so the parent
                // refreshes only on a real toggle; its DisplayTitle depends on which child is
                // selected.
                if (SetProperty(ref _selected, value))
                {
                    Parent?.OnPropertyChanged(nameof(HasSubOptions));
                    Parent?.OnPropertyChanged(nameof(DisplayTitle));
                }
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => SetProperty(ref _isExpanded, value);
        }

        public int Id { get; set; }

        public int? ParentId { get; set; }

        public string Title { get; set; }

        public QuestionResponseTemplate ResponseTemplate { get; set; }

        public string UnselectedTitle { get; set; }

        /// <summary>
        /// A root with no selected child shows its own Title; otherwise the selected child's Title
        /// is shown, or UnselectedTitle when no child is selected on a non-root node.
        /// </summary>
        public string DisplayTitle => (IsRootNode && SelectedSubQuestion is null) ? Title : SelectedSubQuestion?.Title ?? UnselectedTitle;

        /// <summary>
        /// Enumerates SubQuestions, so this needs SubQuestions to be set; if several children are
        /// selected, only the first one counts.
        /// </summary>
        public Question SelectedSubQuestion => SubQuestions.FirstOrDefault(q => q.IsSelected);

        public bool IsRootNode { get; set; }

        public IEnumerable<Question> SubQuestions { get; set; }

        public Question Parent { get; set; }


        public bool HasSubOptions => SubQuestions?.Any() == true;

        public void UnselectSubQuestions(bool isParent = false)
        {
            // With the default false, the node clears itself; with true, it keeps its current
            // selection and clears only its descendants.
            IsSelected = isParent && IsSelected;

            var subquestions = SubQuestions?.Where(q => q.IsSelected) ?? Enumerable.Empty<Question>();

            if (subquestions.Any())
            {
                foreach (var question in subquestions)
                {
                    // The recursion visits only the selected children, and each call clears that
                    // child and its own selected branch.
                    question.UnselectSubQuestions();
                }
            }
        }
    }
}
