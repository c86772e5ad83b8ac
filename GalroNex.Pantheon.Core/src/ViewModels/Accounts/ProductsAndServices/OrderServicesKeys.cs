namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    /// <summary>
    /// Keys used by OrderServicesViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class OrderServicesKeys
    {
        public const string BonusCodeScanning_Label_PhoneContactValue = "{0} {1}";
        public const string Common_Label_Service = nameof(Common_Label_Service);
        public const string Common_Validation_RequiredField = nameof(Common_Validation_RequiredField);
        public const string OrderServicesLeavePopup_DataTitle09 = nameof(OrderServicesLeavePopup_DataTitle09);
        public const string OrderServicesToast_Failure = nameof(OrderServicesToast_Failure);
        public const string OrderServicesToast_Success = nameof(OrderServicesToast_Success);
        public const string ProductsAndServicesOrderServices_ServiceRequested = "{0} {1}";
    }
}
