using System.Runtime.CompilerServices;

namespace GalroNex.Pantheon.Models.Models.Contacts
{
	/// <summary>
	/// Key contact role
	/// </summary>
	public sealed class KeyContactRole
	{
		/// <summary>
		/// RoleId
		/// </summary>
		[CompilerGenerated]
		private int id;

		/// <summary>
		/// Name / Description
		/// </summary>
		[CompilerGenerated]
		private string name;

		/// <summary>
		/// RoleId
		/// </summary>
		public int Id
		{
			// Defaults to 0 until set; nothing here checks that the value is a known role.
			[CompilerGenerated]
			get => id;
			[CompilerGenerated]
			set => id = value;
		}

		/// <summary>
		/// Name / Description
		/// </summary>
		public string Name
		{
			// Null until set.
			[CompilerGenerated]
			get => name;
			[CompilerGenerated]
			set => name = value;
		}
	}
}
