/*
 * Observable node in a tree of help questions, holding its children in SubQuestions and a link
 * upward in Parent. When a child's selection changes, it notifies its parent so views bound to the
 * parent's SelectedSubQuestion and DisplayTitle refresh. UnselectSubQuestions walks down selected
 * branches and clears them.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Models.Models.Help;
using Newtonsoft.Json;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Domain.Models.Help
{
    public class Question : ObservableObject
    {
        private bool _isSelected;
        private bool _isExpanded;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Notifications fire only when the value really changes; a root has no Parent, so
                // the calls are skipped.
                if (SetProperty(ref _isSelected, value)) //Update subquestions
                {
                    Parent?.OnPropertyChanged(nameof(SelectedSubQuestion));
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
        /// A root with nothing selected shows its own Title; otherwise the selected child's Title,
        /// or UnselectedTitle when no child is selected.
        /// </summary>
        public string DisplayTitle => (IsRootNode && SelectedSubQuestion == null) ?
            Title : SelectedSubQuestion?.Title ?? UnselectedTitle;

        public Question SelectedSubQuestion => SubQuestions.FirstOrDefault(b => b.IsSelected);

        public bool IsRootNode { get; set; }

        public IEnumerable<Question> SubQuestions {get; set; }

        public Question Parent { get; set; }

        public bool HasSubOptions => SubQuestions?.Any() == true;

        /// <summary>
        /// Used to unselect sub questions
        /// </summary>
        /// <param name="isParent">If the current is the parent question</param>
        public void UnselectSubQuestions(bool isParent = false)
        {
            // Keeps the current selection only when called with isParent true; the recursive calls
            // pass false, so each selected descendant is cleared.
            IsSelected = isParent && IsSelected;
            var selected = SubQuestions?.Where(b => b.IsSelected);
            
            //Loop through selected sub questions and unselect
            foreach (var item in selected ?? Enumerable.Empty<Question>())
                item.UnselectSubQuestions(false);
        }
    }

}
