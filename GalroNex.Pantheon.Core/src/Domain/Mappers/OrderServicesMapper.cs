/*
 * Maps order-service groups from DTO to model form, and maps an enquiry model back to a DTO.
 * ToOrderServicesGroup passes each group's Services to ToOrderService and decodes the icon code
 * through GetIcon. A null list at either level becomes an empty list, while a null enquiry yields
 * null.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using System.Linq;

using System.Globalization;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class OrderServicesMapper
    {
        /// <summary>
        /// Returns an empty list for null so callers can enumerate it directly; a null element
        /// inside the list would throw when its fields are read.
        /// </summary>
        public static List<OrderServicesGroup> ToOrderServicesGroup(this List<OrderServicesGroupDto> dto)
        {
            if (dto == null)
            {
                return new List<OrderServicesGroup>();
            }
            return dto.Select(a => new OrderServicesGroup
            {
                GroupTitle = a.GroupTitle,
                IconCode = OrderServicesMapper.GetIcon(a.IconCode),
                IconName = a.IconName,
                Services = ToOrderService(a.Services)
            }).ToList();
        }

        public static List<OrderService> ToOrderService(this IEnumerable<OrderServiceDto> dto)
        {
            if (dto == null)
            {
                return new List<OrderService>();
            }
            return dto.Select(a => new OrderService
            {
                Description = a.Description,
                Id = a.Id,
                Title = a.Title
            }).ToList();
        }
        /// <summary>
        /// Unlike the list mappers, a null enquiry maps to null.
        /// </summary>
        public static OrderServicesEnquiryDto ToOrderServicesEnquiryDto(this OrderServicesEnquiry enquiry)
        {
            if (enquiry == null)
            {
                return null;
            }
            return new OrderServicesEnquiryDto
            {
                CompanyAccount = enquiry.CompanyAccount,
                CompanyName = enquiry.CompanyName,
                Email = enquiry.Email,
                FirstName = enquiry.FirstName,
                LastName = enquiry.LastName,
                PhoneNumber = enquiry.PhoneNumber,
                ServiceIds = enquiry.ServiceIds
            };
        }

        /// <summary>
        /// For example, "#41" drops "#" and parses hex 41 as 65, returning "A"; code points above
        /// FFFF give a two-character surrogate pair. An empty string, non-hex digits or a value
        /// outside Unicode throw instead.
        /// </summary>
        private static string GetIcon(string source)
        {
            //The icon code is a prefix character followed by a hex number that represents an unicode character
            if (source != null)
            {
                //remove the leading prefix character first
                var hexNumber = source.Substring(1);
                //now parse the hex value into a int value
                var number = int.Parse(hexNumber, NumberStyles.HexNumber);
                //convert and return it
                return char.ConvertFromUtf32(number);
            }
            return null;
        }
    }
}
