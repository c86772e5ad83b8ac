/*
 * Holds a flat set of client settings (flags, numeric limits, app links, pattern strings, a
 * password policy and a list of customer type ids) as plain read/write properties with no
 * validation, change events or derived values. Each property reads and writes only its own private
 * backing field, so a value comes back exactly as it was set until it is set again. Unset members
 * keep their defaults: false for flags, 0 for numbers, and null for strings, PasswordPolicy and
 * ManageServicesCustomerTypeIds, so readers must handle null.
 */
using System.Collections.Generic;
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.UiConfiguration;

namespace GalroNex.Pantheon.Core.Domain.Models.UiConfiguration
{
    public class UiConfiguration
    {
        /// <summary>
        /// DebuggerBrowsableState.Never hides this backing field from debugger variable views while
        /// the public property stays visible, so each value is listed once; every field in this
        /// class carries the same attribute.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _HasPartnerOffers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ManualAccountUpdateDays;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _IPhoneAppLink;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AndroidAppLink;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PasswordPolicy _PasswordPolicy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GooglereCaptchaSiteKey;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccessCardNumberRegex;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmailRegex;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PhoneRegex;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ResendEmailTimeout;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _MaintenanceMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _FavouriteLocationsMaxNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SurveyBannerDisappearance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _SurveyBannerIsEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RegistrationEnabledCountries;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _CanManageServices;
        /// <summary>
        /// Stays null until assigned. The sequence is stored as given, so if a lazy LINQ query is
        /// assigned, every enumeration runs it again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<int> _ManageServicesCustomerTypeIds;

        /// <summary>
        /// The setter only stores the value and raises no PropertyChanged, unlike
        /// CentreItemModel.IsFavourite, so a binding does not see later changes.
        /// </summary>
        public bool HasPartnerOffers
        {
            set
            {
                _HasPartnerOffers = value;
            }
            get
            {
                return _HasPartnerOffers;
            }
        }

        public int ManualAccountUpdateDays
        {
            set
            {
                _ManualAccountUpdateDays = value;
            }
            get
            {
                return _ManualAccountUpdateDays;
            }
        }

        public string IPhoneAppLink
        {
            set
            {
                _IPhoneAppLink = value;
            }
            get
            {
                return _IPhoneAppLink;
            }
        }

        public string AndroidAppLink
        {
            set
            {
                _AndroidAppLink = value;
            }
            get
            {
                return _AndroidAppLink;
            }
        }

        public PasswordPolicy PasswordPolicy
        {
            set
            {
                _PasswordPolicy = value;
            }
            get
            {
                return _PasswordPolicy;
            }
        }

        public string GooglereCaptchaSiteKey
        {
            set
            {
                _GooglereCaptchaSiteKey = value;
            }
            get
            {
                return _GooglereCaptchaSiteKey;
            }
        }

        public string AccessCardNumberRegex
        {
            set
            {
                _AccessCardNumberRegex = value;
            }
            get
            {
                return _AccessCardNumberRegex;
            }
        }

        public string EmailRegex
        {
            set
            {
                _EmailRegex = value;
            }
            get
            {
                return _EmailRegex;
            }
        }

        public string PhoneRegex
        {
            set
            {
                _PhoneRegex = value;
            }
            get
            {
                return _PhoneRegex;
            }
        }

        public int ResendEmailTimeout
        {
            set
            {
                _ResendEmailTimeout = value;
            }
            get
            {
                return _ResendEmailTimeout;
            }
        }

        public bool MaintenanceMode
        {
            set
            {
                _MaintenanceMode = value;
            }
            get
            {
                return _MaintenanceMode;
            }
        }

        public int FavouriteLocationsMaxNumber
        {
            set
            {
                _FavouriteLocationsMaxNumber = value;
            }
            get
            {
                return _FavouriteLocationsMaxNumber;
            }
        }

        public int SurveyBannerDisappearance
        {
            set
            {
                _SurveyBannerDisappearance = value;
            }
            get
            {
                return _SurveyBannerDisappearance;
            }
        }

        public bool SurveyBannerIsEnabled
        {
            set
            {
                _SurveyBannerIsEnabled = value;
            }
            get
            {
                return _SurveyBannerIsEnabled;
            }
        }

        public string RegistrationEnabledCountries
        {
            set
            {
                _RegistrationEnabledCountries = value;
            }
            get
            {
                return _RegistrationEnabledCountries;
            }
        }

        public bool CanManageServices
        {
            set
            {
                _CanManageServices = value;
            }
            get
            {
                return _CanManageServices;
            }
        }

        /// <summary>
        /// Getter and setter are written in the opposite order to the other properties, which
        /// changes nothing about how they behave.
        /// </summary>
        public IEnumerable<int> ManageServicesCustomerTypeIds
        {
            get
            {
                return _ManageServicesCustomerTypeIds;
            }
            set
            {
                _ManageServicesCustomerTypeIds = value;
            }
        }
    }
}
