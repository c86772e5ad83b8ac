namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    using Abstractions.Base;
    using Abstractions.Contracts.RemoteServices;
    using Abstractions.Data;
    using Api.PantheonApi.Services;
    using Common.Managers;
    using Mappers;
    using Models.Models.Security;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The One time password remote service class.
    /// </summary>
    /// <seealso cref="IOtpRemoteService" />
    /// <seealso cref="DataManagerBase" />
    public sealed class OtpRemoteService : DataManagerBase, IOtpRemoteService
    {
        /// <summary>
        /// This service keeps no state of its own, and every request is made through the shared
        /// execution policy.
        /// </summary>
        private readonly IOtpApi otpApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="OtpRemoteService" /> class.
        /// </summary>
        /// <param name="otpApi">The otp API.</param>
        /// <param name="executionPolicy">The execution policy.</param>
        /// <param name="exceptionHandler">The exception handler.</param>

        public OtpRemoteService(
            IOtpApi otpApi,
            Common.Abstractions.IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            this.otpApi = otpApi;
        }

        /// <summary>
        /// Retrieves the one time password.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>
        /// A <see cref="Task" /> that represents the asynchronous operation.
        /// The task result contains the <see cref="OneTimePasswordResponse" />.
        /// </returns>
        public async Task<ResponseData<OneTimePasswordResponse>> GetOtp(CancellationToken cancellationToken = default)
        {
            // Each call asks the server for a new one-time password and nothing is cached, so a
            // retry by the policy may request another one.
            return await this.ExecuteAsync(
                () => this.otpApi.GetOtp(cancellationToken),
                MapperFunctions.ToOneTimePasswordResponse);
        }
    }
}
