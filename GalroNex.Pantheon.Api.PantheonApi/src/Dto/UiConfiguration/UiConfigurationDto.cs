/*
 * Flat settings object made of feature flags, numeric limits, pattern strings, app links and site
 * keys, with a nested password policy.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.UiConfiguration;

public sealed class UiConfigurationDto
{
    public bool HasPartnerOffers { get; set; }
    public int ManualAccountUpdateDays { get; set; }
    public string IPhoneAppLink { get; set; }
    public string AndroidAppLink { get; set; }
    /// <summary>
    /// This nested object stays null unless it is assigned, because the class never creates one.
    /// </summary>
    public PasswordPolicyDto PasswordPolicy { get; set; }
    public string HCaptchaSiteKey { get; set; }
    public string GoogleReCaptchaSiteKey { get; set; }
    public string AccessCardNumberRegex { get; set; }
    public string EmailRegex { get; set; }
    public string MacAddressRegex { get; set; }
    public string MacAddressNotRandomizedRegex { get; set; }
    public string PhoneRegex { get; set; }
    public int ResendEmailTimeout { get; set; }
    public bool MaintenanceMode { get; set; }
    public int FavouriteLocationsMaxNumber { get; set; }
    public int SurveyBannerDisappearance { get; set; }
    public bool SurveyBannerIsEnabled { get; set; }
    public bool CanManageServices { get; set; }
    /// <summary>
    /// Unlike the CanManageServices flag, this list has no default and is null until it is
    /// assigned.
    /// </summary>
    public IEnumerable<int> ManageServicesCustomerTypeIds { get; set; }
    public string EventSpaceLink { get; set; }
    public bool CanPurchaseMembership { get; set; }
    public bool IsPersonalPaymentCardsEnabled { get; set; }
    public bool UseExternalRegistration { get; set; }
    /// <summary>
    /// This is the only nullable number in the class, so it can be left out entirely, while the
    /// other int settings default to zero.
    /// </summary>
    public int? SilentRefreshIntervalInSeconds { get; set; }
}
