namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 4 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParametersKeys
    {
        public const string AmendBooking = nameof(AmendBooking);
        public const string AvailabilityRequest = nameof(AvailabilityRequest);
        public const string AnyAvailableInventory = nameof(AnyAvailableInventory);
        public const string BookingItem = nameof(BookingItem);
        public const string BankCardOperationType = nameof(BankCardOperationType);
        public const string ButtonText = nameof(ButtonText);
        public const string Centre = nameof(Centre);
        public const string CentreNumber = nameof(CentreNumber);
        public const string CanChangeCountry = nameof(CanChangeCountry);
        public const string CanRequestNewPin = nameof(CanRequestNewPin);
        public const string CardAddressIsUpdated = nameof(CardAddressIsUpdated);
        public const string Contacts = nameof(Contacts);
        public const string ContentTitleKey = "Title";
        public const string CountryISOCode = "CountryIsoCodeThreeLetter";
        public const string DeeplinkPath = nameof(DeeplinkPath);
        public const string Heading = "Title";
        public const string FirstNavigationKey = nameof(FirstNavigationKey);
        public const string IsDeeplinkKey = nameof(IsDeeplinkKey);
        public const string IsForGenericError = nameof(IsForGenericError);
        public const string IsFromPopup = nameof(IsFromPopup);
        public const string IsPlaceHoldReservation = nameof(IsPlaceHoldReservation);
        public const string LoginTypeKey = nameof(LoginTypeKey);
        public const string Message = nameof(Message);
        public const string ObjectInstanceKey = nameof(ObjectInstanceKey);
        public const string PageIsForSelectionKey = nameof(PageIsForSelectionKey);
        public const string ProductType = nameof(ProductType);
        public const string Reservation = nameof(Reservation);
        public const string RoomType = nameof(RoomType);
        public const string PickerParametersInstanceKey = "PickerParameters";
        public const string SearchBarPlaceholder = nameof(SearchBarPlaceholder);
        public const string SearchLocation = nameof(SearchLocation);
        public const string SelectedDate = nameof(SelectedDate);
        public const string TabNavigationKey = nameof(TabNavigationKey);
        public const string TemporaryReservation = nameof(TemporaryReservation);
        public const string Title = nameof(Title);
        public const string WorldKeyPin = nameof(WorldKeyPin);
    }
}
