/*
 * Maps call-log data from the API into domain models and turns a report request model into its
 * DTO. Each call log is built from its own fields plus agent, caller, contact and links, and each
 * of these goes through a nested mapper that returns null for a null input. The collection mappers
 * treat null differently: ToCallLogs and ToCallLogsContactsList give an empty list, while
 * ToCallLogPagedList and ToCallLog give null.
 */
namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    using System.Collections.Generic;
    using System.Linq;
    using Pantheon.Api.PantheonApi.Dto.Accounts.CallLog;
    using Pantheon.Api.PantheonApi.Dto.Common;
    using Pantheon.Models.Models.Accounts.CallLogs;
    using Pantheon.Models.Models.Common;
    using Pantheon.Models.Models.Common.PersonName;

    public static class CallLogMappers
    {
        /// <summary>
        /// When Links is null the call log gets an empty list rather than null; a null entry inside
        /// Links becomes a null RestLink.
        /// </summary>
        public static CallLog ToCallLog(this CallLogDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new CallLog
            {
                AccountId = dto.AccountId,
                StartDate = dto.StartDate,
                Agent = ToAgent(dto.Agent),
                Caller = ToCaller(dto.Caller),
                Contact = ToCallLogsContact(dto.Contact),
                Duration = dto.Duration,
                FinancialAccountId = dto.FinancialAccountId,
                Id = dto.Id,
                Links = dto.Links?.Select(ToRestLink)?.ToList() ?? Enumerable.Empty<RestLink>().ToList(),
                Reason = dto.Reason,
                SaleConfigurationId = dto.SaleConfigurationId
            };
        }

        /// <summary>
        /// Paging counts are copied unchanged. Because of the null-conditional call, a page whose
        /// Results is null keeps a null Results here, even though ToCallLogs on its own would
        /// return an empty list.
        /// </summary>
        public static PagedList<CallLog> ToCallLogPagedList(this PagedListDto<CallLogDto> dtos)
        {
            if (dtos == null)
            {
                return null;
            }

            return new PagedList<CallLog>
            {
                Page = dtos.Page,
                PageSize = dtos.PageSize,
                TotalPages = dtos.TotalPages,
                TotalCount = dtos.TotalCount,
                Results = dtos.Results?.ToCallLogs()
            };
        }

        /// <summary>
        /// Builds each CallLog inline with the same field rules as ToCallLog, so a change to one
        /// must be made in both. The Select is not materialized, so each enumeration of the result
        /// creates new CallLog objects.
        /// </summary>
        public static IEnumerable<CallLog> ToCallLogs(this IEnumerable<CallLogDto> dtos)
        {
            if (dtos == null)
            {
                return new List<CallLog>();
            }

            return dtos.Select(a => new CallLog
            {
                AccountId = a.AccountId,
                StartDate = a.StartDate,
                Agent = ToAgent(a.Agent),
                Caller = ToCaller(a.Caller),
                Contact = ToCallLogsContact(a.Contact),
                Duration = a.Duration,
                FinancialAccountId = a.FinancialAccountId,
                Id = a.Id,
                Links = a.Links?.Select(ToRestLink)?.ToList() ?? Enumerable.Empty<RestLink>().ToList(),
                Reason = a.Reason,
                SaleConfigurationId = a.SaleConfigurationId
            });
        }

        public static Agent ToAgent(this AgentDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new Agent()
            {
                Email = dto.Email,
                FirstName = dto.FirstName,
                LastName = dto.LastName
            };
        }

        public static Caller ToCaller(this CallerDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new Caller
            {
                Email = dto.Email,
                Company = dto.Company,
                CountryISOCode = dto.CountryISOCode,
                CountryName = dto.CountryName,
                Name = dto.Name,
                PhoneNumber = dto.PhoneNumber
            };
        }

        /// <summary>
        /// The first and last name are combined into a single PersonalName through its constructor.
        /// </summary>
        public static CallLogsContact ToCallLogsContact(this CallLogsContactDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new CallLogsContact
            {
                Email = dto.Email,
                PersonalName = new PersonalName(dto.FirstName, dto.LastName)
            };
        }

        /// <summary>
        /// Unlike ToCallLogs, the result is copied into a list at once, so the contacts are built
        /// only one time.
        /// </summary>
        public static IEnumerable<CallLogsContact> ToCallLogsContactsList(this IEnumerable<CallLogsContactDto> dto)
        {
            if (dto == null)
            {
                return new List<CallLogsContact>();
            }

            return dto.Select(ToCallLogsContact).ToList();
        }

        /// <summary>
        /// Rel is converted to RestLinkRel by a cast, which carries the numeric value rather than
        /// matching by name.
        /// </summary>
        public static RestLink ToRestLink(this RestLinkDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new RestLink
            {
                Name = dto.Name,
                Href = dto.Href,
                Rel = (RestLinkRel?)dto.Rel
            };
        }

        /// <summary>
        /// ReportFormat is cast to the DTO enum the same way, by numeric value; all other fields
        /// are copied unchanged.
        /// </summary>
        public static CallLogsReportRequestDto ToCallLogsReportRequestDto(this CallLogsReportRequest callLogsReportRequest)
        {
            if (callLogsReportRequest == null)
            {
                return null;
            }

            return new CallLogsReportRequestDto
            {
                ContactFirstName = callLogsReportRequest.ContactFirstName,
                ContactLastName = callLogsReportRequest.ContactLastName,
                FromDate = callLogsReportRequest.FromDate,
                IsPremiumCustomer = callLogsReportRequest.IsPremiumCustomer,
                ReportFormat = (CallLogReportRequestReportFormatDto?)callLogsReportRequest.ReportFormat,
                SaleConfigurationId = callLogsReportRequest.SaleConfigurationId,
                SearchText = callLogsReportRequest.SearchText,
                ToDate = callLogsReportRequest.ToDate,
                Language = callLogsReportRequest.Language,
            };
        }
    }
}
