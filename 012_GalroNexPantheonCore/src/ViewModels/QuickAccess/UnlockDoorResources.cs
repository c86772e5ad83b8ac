namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// Keys used by BaseUnlockDoorInfoPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class UnlockDoorResources
    {
        public const string BluetootAccessHasToBeEnabled = nameof(BluetootAccessHasToBeEnabled);
        public const string BluetoothAndLocationNeedText = nameof(BluetoothAndLocationNeedText);
        public const string EnableBluetoothAndLocationText = nameof(EnableBluetoothAndLocationText);
        public const string EnableLocationText = nameof(EnableLocationText);
        public const string LocationNeededForResult = nameof(LocationNeededForResult);
        public const string LocationPermissionsNotGrantedMessage = nameof(LocationPermissionsNotGrantedMessage);
        public const string OpenBluetoothText = nameof(OpenBluetoothText);
        public const string OpenTheDoorWhenFacingIt = nameof(OpenTheDoorWhenFacingIt);
        public const string ShowErrorInBase = nameof(ShowErrorInBase);
        public const string SomethingWentWrong = nameof(SomethingWentWrong);
    }
}
