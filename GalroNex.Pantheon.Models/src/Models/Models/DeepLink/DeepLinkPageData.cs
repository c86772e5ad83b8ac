using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.DeepLink
{
	/// <summary>
	/// Navigation data for a deep link target page
	/// </summary>
	public sealed class DeepLinkPageData
	{
		/// <summary>
		/// Page type
		/// </summary>
		public Type Type { get; set; }
		
		/// <summary>
		/// Parameters
		/// </summary>
		public List<string> Params { get; set; }

		/// <summary>
		/// Whether a logout is forced or not
		/// </summary>
		public bool LogoutRequired { get; set; }
		
		/// <summary>
		/// Whether to include only the URL in the params
		/// </summary>
		public bool IncludeOnlyUrlInParams { get; set; }
		
		/// <summary>
		/// Secondary navigating page
		/// </summary>
		public DeepLinkPageData AlternativePage { get; set; }
		
		/// <summary>
		/// Required alternative query trigger
		/// </summary>
		public string RequiredAlternativeQueryTrigger { get; set; }

		/// <summary>
		/// Reset navigation stack
		/// </summary>
		public bool ResetNavigationStackToCurrent { get; set; }
	}
}
