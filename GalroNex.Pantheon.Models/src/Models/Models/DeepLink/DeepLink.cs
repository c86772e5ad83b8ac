using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Models.Models.DeepLink
{
	/// <summary>
	/// Deep link data
	/// </summary>
	public sealed class DeepLink
	{
		/// <summary>
		/// List of routes
		/// </summary>
		[CompilerGenerated]
		private IEnumerable<Dictionary<string, string>> routes;

		/// <summary>
		/// List of parameters - key, value pairs
		/// </summary>
		[CompilerGenerated]
		private IEnumerable<Dictionary<string, string>> parameters;

		/// <summary>
		/// List of routes
		/// </summary>
		public IEnumerable<Dictionary<string, string>> Routes
		{
			// Null until assigned; returned as stored, not copied.
			[CompilerGenerated]
			get => routes;
			[CompilerGenerated]
			set => routes = value;
		}

		/// <summary>
		/// List of parameters - key, value pairs
		/// </summary>
		public IEnumerable<Dictionary<string, string>> Params
		{
			// Null until assigned. Setting keeps the caller's sequence itself, so later changes to
			// its dictionaries show here.
			[CompilerGenerated]
			get => parameters;
			[CompilerGenerated]
			set => parameters = value;
		}
	}
}
