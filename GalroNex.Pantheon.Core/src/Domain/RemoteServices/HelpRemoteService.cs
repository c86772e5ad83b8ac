/*
 * Wraps the help API for the domain layer. Each method passes its API call as a lambda to the
 * inherited ExecuteAsync, built from the injected execution policy and exception handler, and
 * returns ResponseData. Typed calls also pass a MapperFunctions converter from DTO to model.
 * Raising a question first turns in-memory file bytes into multipart stream parts and disposes
 * those streams once the request has finished.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Faq;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Help;
using GalroNex.Pantheon.Models.Models.ReportIssue;
using Refit;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class HelpRemoteService : DataManagerBase, IHelpRemoteService
    {
        /// <summary>
        /// The only dependency all four methods call. The policy and handler go straight to the
        /// base class.
        /// </summary>
        private readonly IHelpApi _helpApi;

        public HelpRemoteService(IHelpApi helpApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _helpApi = helpApi;
        }

        public async Task<ResponseData<QuestionTree>> GetQuestions(CancellationToken cancellationToken = default)
        {
            // The call goes in as a lambda, so ExecuteAsync starts it itself, and ExecuteAsync
            // applies the mapper to the DTO it returns.
            return await ExecuteAsync<QuestionTreeDto, QuestionTree>(() => _helpApi.GetQuestions(cancellationToken), MapperFunctions.ToQuestionTree);
        }

        public async Task<ResponseData<QuestionResponseTemplate>> GetQuestionResponseTemplate(int questionId)
        {
            // Unlike GetQuestions, this call takes no cancellation token.
            return await ExecuteAsync<QuestionResponseTemplateDto, QuestionResponseTemplate>(() => _helpApi.GetQuestionResponseTemplate(questionId), 
                MapperFunctions.ToResponseTemplate);
        }

        public async Task<ResponseData> RaiseQuestionAsync(RaiseQuestionRequest raiseQuestionRequest, IEnumerable<FileData> files)
        {
            // Each file's byte content is wrapped in a MemoryStream and then in a StreamPart
            // carrying its name and content type. With no files, both lists stay empty and the
            // request is sent without parts.
            var fileRequests = new List<StreamPart>();
            var memoryStreams = new List<MemoryStream>();
            
            foreach (var file in files)
            {
                var memoryStream = new MemoryStream(file.Content);

                fileRequests.Add(new StreamPart(memoryStream, file.FileName, file.ContentType));

                memoryStreams.Add(memoryStream);
            }

            // The streams must stay open until this await completes, because the request reads
            // from them.
            ResponseData result = await  ExecuteAsync(() => _helpApi.RaiseQuestionRequestAsync(raiseQuestionRequest.ToRaiseQuestionRequestDto(), fileRequests))
                                            .ConfigureAwait(false);  
            // Disposal runs only after the response, so the uploads have finished reading every
            // stream.
            foreach (var memoryStream in memoryStreams)
            {
                memoryStream.Dispose();
            }
            return result; 
        }

        public async Task<ResponseData> SendFeedback(Feedback feedback)
        {
            // The feedback is mapped to its DTO inside the lambda, so the mapping runs when
            // ExecuteAsync invokes the call.
            return await ExecuteAsync(() => _helpApi.SendFeedback(feedback.ToFeedbackDto()));
        }
    }
}
