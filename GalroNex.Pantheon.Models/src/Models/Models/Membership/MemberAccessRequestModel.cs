/*
 * Holds one access request: id, title, email and timestamp as plain data, plus accepted and
 * rejected flags that go through ObservableObject so bound views refresh when either flag changes.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Membership {
	public sealed class MemberAccessRequestModel : ObservableObject {
		private bool _isAccepted;
		private bool _isRejected;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _id;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _title;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _email;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _dateTime;


		/// <summary>
		/// These setters write the field directly and raise no change notification, so bindings
		/// won't see later edits.
		/// </summary>
		public string Id { get => _id; set => _id = value; }
		public string Title { get => _title; set => _title = value; }
		public string Email { get => _email; set => _email = value; }

		public DateTime Datetime { get => _dateTime; set => _dateTime = value; }

		public bool IsAccepted { get { return _isAccepted; } set { SetProperty(ref _isAccepted, value); } }

		public bool IsRejected { get { return _isRejected; } set { SetProperty(ref _isRejected, value); } }
	}
}
