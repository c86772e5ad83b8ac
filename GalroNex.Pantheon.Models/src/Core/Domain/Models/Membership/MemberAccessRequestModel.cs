/*
 * Carries one member access request; only IsAccepted and IsRejected raise change notifications, so
 * bindings do not see changes to the other properties.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Domain.Models.Membership
{
  public class MemberAccessRequestModel : ObservableObject
  {
    public string Id { get; set; }

    public string Title { get; set; }

    public string Email { get; set; }

    public DateTime Datetime { get; set; }

    private bool _isAccepted;

    public bool IsAccepted
    {
      get => _isAccepted;
      // SetProperty skips the notification when the value is unchanged.
      set => SetProperty(ref _isAccepted, value);
    }

    private bool _isRejected;

    public bool IsRejected
    {
      get => _isRejected;
      set => SetProperty(ref _isRejected, value);
    }
  }
}
