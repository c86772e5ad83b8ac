using System.Collections.Generic;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Validation;
using Xunit;

namespace Pantheon.Tests {
    public class CoreExtensionsTests {
        [Theory]
        [InlineData("+44 7700 900123", "7700900123")]
        [InlineData("7700 900123", "900123")]
        [InlineData("07700900123", "07700900123")]
        public void PhoneWithoutCodeDropsTheDialCodeBeforeTheFirstSpace(string stored, string number) {
            Assert.Equal(number, PhoneNumberExtensions.GetPhoneWithoutCode(stored));
        }

        [Fact]
        public void PhoneForUpdateIsStoredAsDialCodeSpaceNumber() {
            var phone = new Validatable<string> { Value = "7700900123" };
            var uk = new Country { IsoCodeThreeLetter = "GBR", DialCode = "+44" };

            var update = phone.GetPhoneNumberForUpdate(uk);

            Assert.Equal("+44 7700900123", update.TelephoneNumber);
            Assert.Equal("GBR", update.CountryIsoCode);
            Assert.Equal(PhoneNumberType.Mobile, update.Type);
            Assert.Equal("7700900123", PhoneNumberExtensions.GetPhoneWithoutCode(update.TelephoneNumber));
            Assert.Null(new Validatable<string>().GetPhoneNumberForUpdate(uk));
        }

        [Theory]
        [InlineData("", false, true)]
        [InlineData("123", true, true)]
        [InlineData("123", false, false)]
        public void SecondPhoneNumberIsOptional(string number, bool valid, bool accepted) {
            Assert.Equal(accepted, number.CheckSecondPhoneNumberValidity(valid));
        }

        [Fact]
        public void RemoveAllRemovesNeighbouringMatches() {
            ICollection<int> numbers = new List<int> { 1, 2, 2, 3, 2 };

            Assert.True(numbers.RemoveAll(n => n == 2));
            Assert.Equal(new[] { 1, 3 }, numbers);
            Assert.False(numbers.RemoveAll(n => n == 9));
        }

        [Fact]
        public void SingleUpdateChangesOnlyTheMatchingItem() {
            var words = new List<string> { "a", "b", "c" };

            Assert.True(words.SingleUpdate(w => w == "b", "B"));
            Assert.False(words.SingleUpdate(w => w == "z", "Z"));
            Assert.Equal(new[] { "a", "B", "c" }, words);
        }

        [Theory]
        [InlineData("hELLO", "Hello")]
        [InlineData("a", "a")]
        [InlineData(null, null)]
        public void UpperFirstCapitalisesOnlyTheFirstLetter(string text, string expected) {
            Assert.Equal(expected, text.ToUpperFirst());
        }

        [Fact]
        public void ProductTypesCarryTheirTranslationKeys() {
            Assert.Equal("HOME.BOOKINGS.PRODUCTYPE_3000", ProductType.MeetingRoom.GetDescription());
            Assert.Null(ProductType.None.GetDescription());
        }
    }
}
