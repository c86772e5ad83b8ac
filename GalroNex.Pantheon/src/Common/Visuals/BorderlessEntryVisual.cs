/*
 * IVisual implementation with no members, usable as a marker type.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Visuals
{
	public sealed class BorderlessEntryVisual : IVisual
	{
		public BorderlessEntryVisual() { }
	}
}
