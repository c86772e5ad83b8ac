/*
 * Drives a drill-down list of help questions. On forward navigation it fetches the question tree
 * and shows only its first node, expanded, as the single entry in Options. Selecting a node that
 * has sub-options appends it to Options as the new last level, first trimming any levels below its
 * parent. Selecting a node without sub-options fetches a response template and, if one arrives,
 * navigates to the raise-question page. Telemetry is sent on initialization and on every
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.ViewModels.Help
{
    public sealed class HelpQuestionsPageViewModel : BaseViewModel
    {
        private readonly IHelpRemoteService _helpRemoteService;
        /// <summary>
        /// The visible path of levels, from the first node down to the deepest expanded one;
        /// OpenOption adds to and trims it.
        /// </summary>
        private ObservableRangeCollection<Question> _options;
        /// <summary>
        /// The fetched top-level nodes; only the first one is placed into Options.
        /// </summary>
        private IEnumerable<Question> _questionNodes;

        public HelpQuestionsPageViewModel(IBaseService baseService,
                                          IHelpRemoteService helpRemoteService) : base(baseService)
        {
            this._helpRemoteService = helpRemoteService;
            this.OpenOptionCommand = new CustomAsyncCommand<Question>(this.OpenOption);
        }

        public IAsyncCommand<Question>? OpenOptionCommand { get; private set; }

        public ObservableRangeCollection<Question>? Options
        {
            get => this._options;
            set => this.SetProperty(ref this._options, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters? navigationParameters)
        {
            // Analytics
            if (navigationParameters?.SourceType != null
                && navigationParameters.SourceType != typeof(HelpCentreLandingPageViewModel))
            {
                this.AnalyticsService.HelpSectionRequestSuccessTelemetry(navigationParameters.SourceType.Name,
                                                                         this.GetType().Name);
            }

            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters? navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters,
                                          cancellationToken);

            // Returning via Back keeps the path the user already opened; only other navigation
            // modes reload the tree and reset Options.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                ShowLoader();

                await this.PageInformationLoader(cancellationToken);

                this.HideLoader();
            }
        }

        private async Task PageInformationLoader(CancellationToken cancellationToken = default)
        {
            var questionNodesResult = await ProcessRequest(() => _helpRemoteService.GetQuestions(cancellationToken));

            if (questionNodesResult.IsSuccessful
                && questionNodesResult.Data != null)
            {
                _questionNodes = questionNodesResult.Data.QuestionNodes;

                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // Replacing the whole collection, rather than clearing it, starts the path
                    // again from the first node.
                    this.Options = new ObservableRangeCollection<Question>(new List<Question>
                    {
                        _questionNodes.FirstOrDefault()
                    });

                    var firstQuestion = this.Options.FirstOrDefault();
                    if (firstQuestion != null)
                    {
                        firstQuestion.IsExpanded = true;
                    }
                });
            }
        }

        private async Task OpenOption(Question selectedQuestion)
        {
            // An already selected node is ignored, so repeated taps do not append it twice.
            if (selectedQuestion.IsSelected)
            {
                return;
            }

            if (selectedQuestion.HasSubOptions)
            {
                // Expanded first level but not selected any second level.
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // When the parent is not the last level, a sibling branch is open and must be
                    // trimmed. Example: Options is [Root, A, A1] and B, another child of Root, is
                    // tapped. Walking backwards until Root gives A1 and A, which are removed,
                    // leaving [Root] before B is appended to give [Root, B].
                    if (this.Options.Any(a => a == selectedQuestion.Parent)
                        && this.Options.LastOrDefault() != selectedQuestion.Parent)
                    {
                        this.Options.RemoveRange(this.Options.Reverse().TakeWhile(a => a != selectedQuestion.Parent));

                        // Clear all expanded and selected from nodes that not apply.
                        selectedQuestion.Parent.UnselectSubQuestions(isParent: true);
                    }

                    // The parent is collapsed and the new node expanded, so that the new last
                    // level is the one shown open.
                    selectedQuestion.Parent.IsExpanded = false;
                    selectedQuestion.IsExpanded = true;
                    selectedQuestion.IsSelected = true;
                    this.Options.Add(selectedQuestion);
                });
            }
            else
            {
                // The loader stays shown until the template request and any navigation have
                // finished.
                using (var loader = Loading())
                {
                    // Selected second level, don't have more levels. Now, request for more details about the second level node.
                    var responseTemplate = await GetQuestionResponseTemplate(selectedQuestion);

                    if (responseTemplate != null)
                    {
                        await RaiseQuestion(responseTemplate);
                    }
                }
            }

            // Runs after both branches, even when no template was returned; the source is the
            // parent's id, or this view model's name when the node has no parent.
            this.AnalyticsService.HelpSectionRequestSuccessTelemetry(selectedQuestion.ParentId != null
                                                                         ? selectedQuestion.ParentId.ToString()
                                                                         : this.GetType().Name,
                                                                     selectedQuestion.Id.ToString());
        }

        private async Task<QuestionResponseTemplate?> GetQuestionResponseTemplate(Question selectedQuestion)
        {
            var requestResult = await ProcessRequest(() => _helpRemoteService.GetQuestionResponseTemplate(selectedQuestion.Id));

            // A failed request yields null, which makes OpenOption skip navigation.
            return requestResult.IsSuccessful ? requestResult.Data : null;
        }

        private async Task RaiseQuestion(QuestionResponseTemplate selectedQuestion)
        {
            // The fetched template is passed under the Question key for the raise-question page.
            var navigationParameters = new NavigationParameters
                                       {
                                           {
                                               Constants.NavigationParameters.Question,
                                               selectedQuestion
                                           }
                                       };

            await this.NavigationService.NavigateAsync<RaiseQuestionPageViewModel>(navigationParameters);
        }
    }
}
