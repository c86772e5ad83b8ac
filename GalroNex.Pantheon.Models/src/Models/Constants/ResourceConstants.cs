namespace GalroNex.Pantheon.Models.Constants
{
    public static class ResourceConstants
    {
        public const string Locations = nameof(Locations);

        public const string Products = nameof(Products);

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
