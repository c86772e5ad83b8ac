/*
 * Carries a survey action and survey id, sent under Refit alias names.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Survey
{
	using Refit;

	public sealed class SurveyActionRequestDto
	{
		/// <summary>
		/// Refit sends this property under the name action rather than BannerAction.
		/// </summary>
		[AliasAs("action")]
		public string BannerAction { get; set; }

		[AliasAs("surveyId")]
		public string SurveyId { get; set; }
	}
}
