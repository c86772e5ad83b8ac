/*
 * Carries a customer's contact details and the ids of the chosen services as plain properties.
 * Unlike most models here it is neither sealed nor observable, so changes raise no notifications.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public class OrderServicesEnquiry
    {

        #region Private Fields

        private string _firstName;
        private string _lastName;
        private string _companyName;
        private string _companyAccount;
        private string _email;
        private string _phoneNumber;
        private string[] _serviceIds;

        #endregion

        #region Public Properties

        public string FirstName { get => _firstName; set => _firstName = value; }

        public string LastName { get => _lastName; set => _lastName = value; }

        public string CompanyName { get => _companyName; set => _companyName = value; }

        public string CompanyAccount { get => _companyAccount; set => _companyAccount = value; }

        public string Email { get => _email; set => _email = value; }

        public string PhoneNumber { get => _phoneNumber; set => _phoneNumber = value; }

        /// <summary>
        /// The setter stores the array reference itself, so later changes to the caller's array
        /// show through this property.
        /// </summary>
        public string[] ServiceIds { get => _serviceIds; set => _serviceIds = value; }

        #endregion

    }
}
