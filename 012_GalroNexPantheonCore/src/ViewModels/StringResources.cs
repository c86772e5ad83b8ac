namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 15 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class StringResources
    {
        public const string AccessCardNumberAlreadyTaken = nameof(AccessCardNumberAlreadyTaken);
        public const string AccessCardUpdateNoticeWithFirstPortion = nameof(AccessCardUpdateNoticeWithFirstPortion);
        public const string AccessCardUpdateNoticeWithSecondPortion = nameof(AccessCardUpdateNoticeWithSecondPortion);
        public const string AccessCardUpdatePending = nameof(AccessCardUpdatePending);
        public const string Add_billing_address = nameof(Add_billing_address);
        public const string AgreementLength = nameof(AgreementLength);
        public const string AgreementLengthNumberWithMonths = nameof(AgreementLengthNumberWithMonths);
        public const string AutomationIdLoadPriceButton = "LoadPriceButton_{0}_{1}";
        public const string BluetoothPermissionRationale = nameof(BluetoothPermissionRationale);
        public const string CanTransactonFor = nameof(CanTransactonFor);
        public const string Cancel = nameof(Cancel);
        public const string CardDeactivation = nameof(CardDeactivation);
        public const string CentreRecentBookingsText = nameof(CentreRecentBookingsText);
        public const string CloseBookingFlowPopup_LeaveConfirmationText = nameof(CloseBookingFlowPopup_LeaveConfirmationText);
        public const string CmrCtaItemId = nameof(CmrCtaItemId);
        public const string ConfirmationNumbersMustBeEqual = nameof(ConfirmationNumbersMustBeEqual);
        public const string CurrentMenuQuickAccess = nameof(CurrentMenuQuickAccess);
        public const string Deactivate = nameof(Deactivate);
        public const string DeactivateAccessCardText = nameof(DeactivateAccessCardText);
        public const string DurationPickerTitle = nameof(DurationPickerTitle);
        public const string EditBookingPage_SelectEndTime = nameof(EditBookingPage_SelectEndTime);
        public const string EditBookingPage_SelectTime = nameof(EditBookingPage_SelectTime);
        public const string EndTimeMustBe30MinutesFromStartTime = nameof(EndTimeMustBe30MinutesFromStartTime);
        public const string EndTimeMustBeAtLeast30Minutes = nameof(EndTimeMustBeAtLeast30Minutes);
        public const string Enquiry_LeaveConfirmationMessage = nameof(Enquiry_LeaveConfirmationMessage);
        public const string Enquiry_ToastEnquirySuccessfully = nameof(Enquiry_ToastEnquirySuccessfully);
        public const string EnterTimeTitle = nameof(EnterTimeTitle);
        public const string FavouriteCentreLimitReachedFormText = nameof(FavouriteCentreLimitReachedFormText);
        public const string FilterByCategory = nameof(FilterByCategory);
        public const string FilterByCountry = nameof(FilterByCountry);
        public const string FilterByLocation = nameof(FilterByLocation);
        public const string Ibg_CurrentLocationNotAvailable = nameof(Ibg_CurrentLocationNotAvailable);
        public const string Ibg_No = nameof(Ibg_No);
        public const string Ibg_Yes = nameof(Ibg_Yes);
        public const string Impossible_Reservation_Info_Messages = nameof(Impossible_Reservation_Info_Messages);
        public const string IncludedTimeslotFormat = nameof(IncludedTimeslotFormat);
        public const string Key_BenefitsList = "MembershipBenefits";
        public const string Key_HasShadow = nameof(Key_HasShadow);
        public const string Key_QRImageData = nameof(Key_QRImageData);
        public const string Key_ShowClickIndicator = nameof(Key_ShowClickIndicator);
        public const string Label7Day_Planner = nameof(Label7Day_Planner);
        public const string LabelChooseHomeLocationAndCompleteCompanyProfile = nameof(LabelChooseHomeLocationAndCompleteCompanyProfile);
        public const string LabelNoResultsFound = nameof(LabelNoResultsFound);
        public const string LabelNoResultsFoundWithFilters = nameof(LabelNoResultsFoundWithFilters);
        public const string LabelOK = nameof(LabelOK);
        public const string LabelSortCriteriaTitleStartingPoint = nameof(LabelSortCriteriaTitleStartingPoint);
        public const string LastVisitFreeVisitCurrentHomeCentre = nameof(LastVisitFreeVisitCurrentHomeCentre);
        public const string LocationPermissionRationale = nameof(LocationPermissionRationale);
        public const string MakeBookingViewModel_CentreNameOrAddressLabel = nameof(MakeBookingViewModel_CentreNameOrAddressLabel);
        public const string MakeBookingViewModel_FreeAvailableInDaysFormat = nameof(MakeBookingViewModel_FreeAvailableInDaysFormat);
        public const string MakeBookingViewModel_FreeAvailableInHoursFormat = nameof(MakeBookingViewModel_FreeAvailableInHoursFormat);
        public const string MakeBookingViewModel_NoAvailabilityFoundErrorMessage = nameof(MakeBookingViewModel_NoAvailabilityFoundErrorMessage);
        public const string MakeBookingViewModel_NoCentreSelectedDialogText = nameof(MakeBookingViewModel_NoCentreSelectedDialogText);
        public const string MakeBookingViewModel_NoRoomPreference = nameof(MakeBookingViewModel_NoRoomPreference);
        public const string MakeBookingViewModel_OkButtonText = nameof(MakeBookingViewModel_OkButtonText);
        public const string MakeBookingViewModel_RoomTypeFlexDeskText = nameof(MakeBookingViewModel_RoomTypeFlexDeskText);
        public const string MakeBookingViewModel_RoomTypeFormat = nameof(MakeBookingViewModel_RoomTypeFormat);
        public const string MakeBookingViewModel_RoomTypeMeetingText = nameof(MakeBookingViewModel_RoomTypeMeetingText);
        public const string MakeBookingViewModel_RoomTypeOfficeText = nameof(MakeBookingViewModel_RoomTypeOfficeText);
        public const string MakeBookingViewModel_RoomTypeTrainingRoomText = nameof(MakeBookingViewModel_RoomTypeTrainingRoomText);
        public const string MakeBookingViewModel_TrainingRoomConfigurationTypeFormat = nameof(MakeBookingViewModel_TrainingRoomConfigurationTypeFormat);
        public const string NavigationParameterBookingId = nameof(NavigationParameterBookingId);
        public const string NavigationParameterCentre = nameof(NavigationParameterCentre);
        public const string NavigationParameterCentreNumber = nameof(NavigationParameterCentreNumber);
        public const string NavigationParameterFavouriteCentreNumber = nameof(NavigationParameterFavouriteCentreNumber);
        public const string NavigationParameterIsCentre = nameof(NavigationParameterIsCentre);
        public const string NavigationParameterIsFavourite = nameof(NavigationParameterIsFavourite);
        public const string NavigationParameterIsResuming = nameof(NavigationParameterIsResuming);
        public const string NavigationParameterIsTeamMemberLocal = nameof(NavigationParameterIsTeamMemberLocal);
        public const string NavigationParameterIsTeamMemberRemoved = nameof(NavigationParameterIsTeamMemberRemoved);
        public const string NavigationParameterManageBookingsType = nameof(NavigationParameterManageBookingsType);
        public const string NavigationParameterMeetingStartDate = nameof(NavigationParameterMeetingStartDate);
        public const string NavigationParameterRecentBookingItemModel = nameof(NavigationParameterRecentBookingItemModel);
        public const string NavigationParameterRemovedTeamMember = nameof(NavigationParameterRemovedTeamMember);
        public const string NavigationParameterRequestedCountryIsoCode = nameof(NavigationParameterRequestedCountryIsoCode);
        public const string NavigationParameterRoomType = nameof(NavigationParameterRoomType);
        public const string NavigationParameterTabRoutePrefix = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Account;
        public const string NavigationParameterTeamMember = nameof(NavigationParameterTeamMember);
        public const string PleaseCallDynamicsCrmToCompleteAccessCardNumberUpdate = nameof(PleaseCallDynamicsCrmToCompleteAccessCardNumberUpdate);
        public const string PleaseConfirmTheAccessCardDeactivation = nameof(PleaseConfirmTheAccessCardDeactivation);
        public const string PleaseConfirmTheAccessCardForUsage = nameof(PleaseConfirmTheAccessCardForUsage);
        public const string PleaseEnterAccessCardNumber = nameof(PleaseEnterAccessCardNumber);
        public const string PleaseEnterValidAccessCardNumber = nameof(PleaseEnterValidAccessCardNumber);
        public const string PleaseSelectRoomType = nameof(PleaseSelectRoomType);
        public const string ProductUsageLabelDaysDynamic = nameof(ProductUsageLabelDaysDynamic);
        public const string ResultsNotAvailable = nameof(ResultsNotAvailable);
        public const string ResultsNotAvailableFilterApplied = nameof(ResultsNotAvailableFilterApplied);
        public const string ReviewBookingPage_PopupChangeTimeTitle = nameof(ReviewBookingPage_PopupChangeTimeTitle);
        public const string Select = nameof(Select);
        public const string StartTimeMust30MinutesFromNow = nameof(StartTimeMust30MinutesFromNow);
        public const string StartTimeMustBeAtLeast30Minutes = nameof(StartTimeMustBeAtLeast30Minutes);
        public const string Terms = nameof(Terms);
        public const string Text_Benefits = nameof(Text_Benefits);
        public const string Text_Benefits_Correspond = nameof(Text_Benefits_Correspond);
        public const string Text_Key_Message = "Message";
        public const string Text_Key_Title = "Title";
        public const string Text_Membership_QR = nameof(Text_Membership_QR);
        public const string Text_Memberships = nameof(Text_Memberships);
        public const string TimePickerTitle = nameof(TimePickerTitle);
        public const string TimespanPickerMessagePage_TimeSlotChosenFormat = nameof(TimespanPickerMessagePage_TimeSlotChosenFormat);
        public const string TurnOnLocationServices = nameof(TurnOnLocationServices);
        public const string UnlockDoorInfo_Title = nameof(UnlockDoorInfo_Title);
        public const string Validation_FirstNameRequired = nameof(Validation_FirstNameRequired);
        public const string Validation_InvalidEmail = nameof(Validation_InvalidEmail);
        public const string Validation_LastNameRequired = nameof(Validation_LastNameRequired);
        public const string Validation_RequiredField = nameof(Validation_RequiredField);
        public const string View_billing_contacts = nameof(View_billing_contacts);
        public const string View_invoice_contacts = nameof(View_invoice_contacts);
        public const string WorkPass_ImpersonatePermissionId = nameof(WorkPass_ImpersonatePermissionId);
        public const string Yes = nameof(Yes);
        public const string YourRecentBookingsText = nameof(YourRecentBookingsText);
        public const string ic_type_priced_room = nameof(ic_type_priced_room);
        public const string ic_type_training_boardroom = nameof(ic_type_training_boardroom);
        public const string ic_type_training_classroom = nameof(ic_type_training_classroom);
        public const string ic_type_training_horseshoe = nameof(ic_type_training_horseshoe);
        public const string ic_type_training_theatre = nameof(ic_type_training_theatre);
        public const string label_People = nameof(label_People);
        public const string label_Person = nameof(label_Person);
        public const string message_BookingCancelled = nameof(message_BookingCancelled);
        public const string message_BookingCancelledFree = nameof(message_BookingCancelledFree);
        internal static class Translations
        {
            public const string ChooseDate = nameof(ChooseDate);
            public const string SelectTime = nameof(SelectTime);
            public const string SelectYourArrivalDate = nameof(SelectYourArrivalDate);
            public const string TimeNotAvailable = nameof(TimeNotAvailable);
            public const string TimeNotAvailableExtraInfo = nameof(TimeNotAvailableExtraInfo);
        }
    }
}
