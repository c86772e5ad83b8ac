using System;
using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Models.Models.Contacts
{
	/// <summary>
	/// Key contact details
	/// </summary>
	public sealed class KeyContactDetail
	{
		/// <summary>
		/// Contact type
		/// </summary>
		[CompilerGenerated]
		private ContactRoleType type;

		/// <summary>
		/// Label
		/// </summary>
		[CompilerGenerated]
		private string label;

		/// <summary>
		/// Contact type
		/// </summary>
		public ContactRoleType Type
		{
			[CompilerGenerated]
			get => type;
			[CompilerGenerated]
			set => type = value;
		}

		/// <summary>
		/// Label
		/// </summary>
		public string Label
		{
			[CompilerGenerated]
			get => label;
			[CompilerGenerated]
			set => label = value;
		}

		/// <summary>
		/// Gets the relevant placeholder translation key based on the contact type
		/// </summary>
		public string PlaceholderTranslationKey
		{
			// Worked out on each read from Type alone; Label is not used.
			get
			{
				// Only these four roles have a key; any other value, even one cast from an
				// unlisted number, yields an empty string, never null.
				switch (Type)
				{
					case ContactRoleType.Primary:
						return ca.ce.ai();
					case ContactRoleType.InvoiceSecondary:
						return ca.ce.aJ();
					case ContactRoleType.InvoicePrimary:
						return ca.ce.aj();
					case ContactRoleType.AccountsPayable:
						return ca.ce.aK();
					default:
						return string.Empty;
				}
			}
		}
	}
}
