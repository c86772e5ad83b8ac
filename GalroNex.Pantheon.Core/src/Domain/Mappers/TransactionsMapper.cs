/*
 * Converts billing transfer objects from the API layer into the app's transaction, price, invoice
 * and payment models, and converts requests and prices back for outgoing calls. Mappers call each
 * other: ToPagedCentreTransactionsList goes through ToCentreTransactions and ToCentreTransaction,
 * which uses ToPrice, ToFinancialAccount and ToFinancialDocumentType, while TransactionsResponse
 * prices go through PriceFromDto and ToPrice. Enum values cross the boundary in two ways: explicit
 * switches that throw for unlisted members, and numeric casts that pass any underlying number
 * through unchecked. The two item-model builders run after mapping, read the shared
 * Translator.Instance for display text, and return materialized lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Maps billing transfer objects to app models and back; list inputs that are null become empty
    /// sequences, single inputs that are null become null.
    /// </summary>
    public static class TransactionsMapper
    {
        /// <summary>
        /// Builds one Transaction per dto. The nested TransactionSummaries and every Prices
        /// property are lazy Select queries that still point at the dto's own collections, so what
        /// they yield depends on those collections when they are enumerated.
        /// </summary>
        public static IEnumerable<Transaction> TransactionsResponse(this IEnumerable<TransactionsDto> dtos)
        {
            // The result is a deferred query: every enumeration reruns the mapping and builds new
            // model instances.
            return dtos == null ? Enumerable.Empty<Transaction>() : dtos.Select(a =>
                new Transaction()
                {
                    CountryIsoCode = a.CountryIsoCode,
                    Prices = PriceFromDto(a.Prices),
                    LegalProcessNotEnabled = a.LegalProcessNotEnabled,
                    TransactionSummaries = a.TransactionSummaries.Select(a => 
                        new TransactionSummary
                    {
                        CentreName = a.CentreName,
                        CentreNumbers = a.CentreNumbers,
                        IsOpsCentre = a.IsOpsCentre,
                        OverrideOpenBalance = a.OverrideOpenBalance,
                        Prices = PriceFromDto(a.Prices),
                        IsPspEnabled = a.IsPspEnabled,
                        IsPayable = a.IsPayable
                    })
                });
        }

        /// <summary>
        /// A null element inside a non-null sequence is not skipped; ToPrice turns it into a null
        /// entry in the result.
        /// </summary>
        public static IEnumerable<BasePrice> PriceFromDto(IEnumerable<BasePriceDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<BasePrice>() : dtos.Select(a => a.ToPrice());
        }

        /// <summary>
        /// A null PaymentStatus becomes the model enum value whose underlying number is zero,
        /// because GetValueOrDefault returns default and the cast is numeric; a non-null value
        /// keeps its number whether or not the model enum defines it.
        /// </summary>
        public static IEnumerable<CentreTransactionSummary> ToCentreTransactionSummary(this IEnumerable<CentreTransactionSummaryDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<CentreTransactionSummary>() : dtos.Select(a =>
                new CentreTransactionSummary
                {
                    CentreNumber = a.CentreNumber,
                    CentreName = a.CentreName,
                    CountryIsoCode = a.CountryIsoCode,
                    TransactionTypeId = a.TransactionTypeId,
                    PaymentStatus = (global::GalroNex.Pantheon.Models.Models.Invoices.InvoicePaymentStatus)a.PaymentStatus.GetValueOrDefault(),
                    Count = a.Count
                });
        }

        /// <summary>
        /// A null dto gives a null price; otherwise Amount and CountryIsoCode are copied and a new
        /// Currency is built field by field rather than reused.
        /// </summary>
        public static BasePrice ToPrice(this BasePriceDto dto)
        {
            // Currency is read without a null check, so a price that has no currency throws a
            // NullReferenceException. ToPriceDto, by contrast, tolerates a missing currency.
            return dto is null ? null : new BasePrice
            {
                Amount = dto.Amount,
                Currency = new Currency
                {
                    Id = dto.Currency.Id,
                    IsCurrencySymbolFirst = dto.Currency.IsCurrencySymbolFirst,
                    Name = dto.Currency.Name,
                    Symbol = dto.Currency.Symbol
                },
                CountryIsoCode = dto.CountryIsoCode
            };
        }

        /// <summary>
        /// Reverse of ToPrice, and it builds a new CurrencyDto instead of sharing the model's
        /// Currency instance.
        /// </summary>
        public static BasePriceDto ToPriceDto(this BasePrice price)
        {
            if (price is null) return null;

            var priceDto = new BasePriceDto
            {
                Amount = price.Amount,
                CountryIsoCode = price.CountryIsoCode
            };

            // The currency is copied only when present, which leaves priceDto.Currency at its
            // default otherwise.
            if (price.Currency != null)
            {
                priceDto.Currency = new CurrencyDto
                {
                    Id = price.Currency.Id,
                    IsCurrencySymbolFirst = price.Currency.IsCurrencySymbolFirst,
                    Name = price.Currency.Name,
                    Symbol = price.Currency.Symbol
                };
            }

            return priceDto;
        }

        /// <summary>
        /// Matches members by name, not by number, so the model and DTO enums may number their
        /// members differently and still map correctly.
        /// </summary>
        public static InvoicePaymentStatusDto ToInvoicePaymentStatusDto(this InvoicePaymentStatus invoicePayment)
        {
            switch (invoicePayment)
            {
                case InvoicePaymentStatus.Settled:
                    return InvoicePaymentStatusDto.Settled;
                case InvoicePaymentStatus.PartiallyPaid:
                    return InvoicePaymentStatusDto.PartiallyPaid;
                case InvoicePaymentStatus.Open:
                    return InvoicePaymentStatusDto.Open;
                case InvoicePaymentStatus.FullyPaid:
                    return InvoicePaymentStatusDto.FullyPaid;
                case InvoicePaymentStatus.Unknown:
                    return InvoicePaymentStatusDto.Unknown;
                case InvoicePaymentStatus.Unpaid:
                    return InvoicePaymentStatusDto.Unpaid;
                case InvoicePaymentStatus.Paid:
                    return InvoicePaymentStatusDto.Paid;
                default:
                    // Every status must be listed explicitly; any value without a case, including
                    // a newly added member, throws instead of passing through a numeric cast.
                    throw new NotSupportedException($"Mapping for enum of type {invoicePayment.GetType()} and value {invoicePayment} is not supported.");
            }
        }

        /// <summary>
        /// Paging, dates, search text, centre numbers and transaction types are assigned directly;
        /// a null PaymentStatuses stays null.
        /// </summary>
        public static TransactionsRequestDto ToTransactionsRequestDto(this TransactionsRequest request)
        {
            return request is null ? null : new TransactionsRequestDto
            {
                FromDate = request.FromDate,
                ToDate = request.ToDate,
                SearchText = request.SearchText,
                PageSize = request.PageSize,
                Page = request.Page,
                CentreNumbers = request.CentreNumbers,
                PaymentStatuses = request.PaymentStatuses?.Select(a => a.ToInvoicePaymentStatusDto()),
                TransactionTypes = request.TransactionTypes
            };
        }

        /// <summary>
        /// Page, PageSize, TotalPages and TotalCount are copied as given and never recomputed from
        /// Results.
        /// </summary>
        public static PagedList<CentreTransaction> ToPagedCentreTransactionsList(this PagedListDto<CentreTransactionDto> dtos)
        {
            return dtos is null ? null : new PagedList<CentreTransaction>()
            {
                Page = dtos.Page,
                PageSize = dtos.PageSize,
                TotalPages = dtos.TotalPages,
                TotalCount = dtos.TotalCount,
                Results = dtos.Results?.ToCentreTransactions()?.ToList()
            }; 
        }

        public static IEnumerable<CentreTransaction> ToCentreTransactions(this IEnumerable<CentreTransactionDto> dtos)
        {
            // Each element goes through ToCentreTransaction, so a null element becomes a null
            // entry.
            return dtos == null ? Enumerable.Empty<CentreTransaction>() : dtos.Select(a => a.ToCentreTransaction());
        }

        public static CentreTransaction ToCentreTransaction(this CentreTransactionDto dto)
        {
            // Nested prices, the financial account and document types reuse the single-object
            // mappers, so each nested null stays null.
            return dto is null ? null : new CentreTransaction
            {
                Id = dto.Id,
                CentreNumber = dto.CentreNumber,
                Price = dto.Price.ToPrice(),
                TransactionDate = dto.TransactionDate,
                TransactionTypeId = !string.IsNullOrEmpty(dto.TransactionTypeId) ? dto.TransactionTypeId : TransactionTypes.CentreTransaction.ToString(),
                TransactionReference = dto.TransactionReference,
                ExchangePrice = dto.ExchangePrice.ToPrice(),
                LegalFolioNumber = dto.LegalFolioNumber,
                PaymentStatus = (InvoicePaymentStatus?)dto.PaymentStatus,
                IsOriginalEnglish = dto.IsOriginalEnglish,
                CentreName = dto.CentreName,
                IsOpsCentre = dto.IsOpsCentre,
                IsSoaEnabled = dto.IsSoaEnabled,
                CountryIsoCode = dto.CountryIsoCode,
                IsPayable = dto.IsPayable,
                FinancialAccount = dto.FinancialAccount.ToFinancialAccount(),
                OutstandingBalance = dto.OutstandingBalance.ToPrice(),
                RemainingBalance = dto.RemainingBalance.ToPrice(),
                DisplayReference = dto.DisplayReference,
                FinancialDocumentTypes = dto.FinancialDocumentTypes?.Select(a => a.ToFinancialDocumentType())
            };
        }

        /// <summary>
        /// Matches by name like ToInvoicePaymentStatusDto; any value outside the four listed
        /// members throws.
        /// </summary>
        public static FinancialDocumentType ToFinancialDocumentType(this FinancialDocumentTypeDto typeDto)
        {
            switch (typeDto)
            {
                case FinancialDocumentTypeDto.Normal:
                    return FinancialDocumentType.Normal;
                case FinancialDocumentTypeDto.Archived:
                    return FinancialDocumentType.Archived;
                case FinancialDocumentTypeDto.ProofOfPayment:
                    return FinancialDocumentType.ProofOfPayment;
                case FinancialDocumentTypeDto.WithholdingTaxCertificate:
                    return FinancialDocumentType.WithholdingTaxCertificate;
                default:
                    // The message text is passed as the parameter-name argument of this exception
                    // type.
                    throw new ArgumentOutOfRangeException($"Cannot map {typeDto}");
            }
        }

        /// <summary>
        /// Copies the centre number and both account ids; a null dto gives null.
        /// </summary>
        public static FinancialAccount ToFinancialAccount(this FinancialAccountDto dto)
        {
            return dto is null ? null : new FinancialAccount
            {
                CentreNumber = dto.CentreNumber,
                FinancialAccountId = dto.FinancialAccountId,
                FinancialAccountTypeId = dto.FinancialAccountTypeId
            };
        }

        /// <summary>
        /// Builds one display row per summary, in input order, into a list that is filled
        /// completely before it is returned.
        /// </summary>
        public static List<TransactionSummaryItemModel> ToTransactionSummaryItemModels(this IEnumerable<TransactionSummary> summary)
        {
            var list = new List<TransactionSummaryItemModel>();
            // A null summary sequence throws here; unlike the mapping methods above, this one does
            // not guard against null.
            foreach (var transactionSummary in summary)
            {
                var model = new TransactionSummaryItemModel
                {
                    TransactionSummary = transactionSummary,
                    IsOpsCentre = transactionSummary.IsOpsCentre,
                    FormatedPrice = transactionSummary.Prices.IsNullOrEmpty() ? null : transactionSummary.Prices.Sum(a => a.Amount)
                        .ToPriceFormat(transactionSummary.Prices.First().Currency),
                    CentreName = transactionSummary.IsOpsCentre ? Translator.Instance[TranslationKeys.OperationsCentre] : transactionSummary.CentreName
                };

                // The item keeps a reference to the original summary, not a copy.
                list.Add(model);
            }

            return list;
        }

        /// <summary>
        /// ToList forces the parse and translation for every transaction here, so a bad id throws
        /// from this call, not later.
        /// </summary>
        public static List<CentreTransactionItemModel> ToCentreTransactionItemModels(this IEnumerable<CentreTransaction> centreTransactions)
        {
            // Enum.Parse throws when TransactionTypeId does not name a TransactionTypes member,
            // and it is case-sensitive here; a null id throws as well. Ids from
            // ToCentreTransaction are never empty because a blank value falls back there.
            return centreTransactions.Select(a => new CentreTransactionItemModel
            {
                CentreTransaction = a,
                TransactionType = Translator.Instance[EnumExtensions.GetDescription((TransactionTypes)Enum.Parse(typeof(TransactionTypes),a.TransactionTypeId))],
                TransactionTypeId = a.TransactionTypeId
            }).ToList();
        }

        /// <summary>
        /// Copies payment result fields one to one; ResponseCode is a numeric cast, so an undefined
        /// code number arrives unchanged in the model.
        /// </summary>
        public static IEnumerable<PaymentResponse> ToInvoicesPaymentResponse(this IEnumerable<PaymentResponseDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<PaymentResponse>() : dtos.Select(a => new PaymentResponse
            {
                InvoiceId = a.InvoiceId,
                InvoiceNumber = a.InvoiceNumber,
                PaymentRequestStatusId = a.PaymentRequestStatusId,
                FailureMessage = a.FailureMessage,
                ResponseCode = (global::GalroNex.Pantheon.Models.Models.Transactions.PaymentResponseCode)a.ResponseCode,
                HccUrl = a.HccUrl,
                MerchantReference = a.MerchantReference,
                ConfirmationUrl = a.ConfirmationUrl,
                PaymentProviderIdentifier = a.PaymentProviderIdentifier,
                PaymentProviderReferenceResult = a.PaymentProviderReferenceResult,
                PaymentProviderTransactionIdentifier = a.PaymentProviderTransactionIdentifier,
                PaymentRequestTypeId = a.PaymentRequestTypeId,
                PaymentRequestId = a.PaymentRequestId
            });
        }

        /// <summary>
        /// Each invoice gets a new CentreBase built from the dto's centre fields, and its three
        /// balance prices go through ToPrice, so each one that is present needs a currency.
        /// </summary>
        public static IEnumerable<Invoice> ToInvoicesListResponse(this IEnumerable<InvoiceDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<Invoice>() : dtos.Select(a => 
                new Invoice
                {
                    InvoiceNumber = a.InvoiceNumber,
                    Id = a.Id,
                    CreateDate = a.CreateDate,
                    InvoiceDate = a.InvoiceDate,
                    IsDeleted = a.IsDeleted,
                    PaymentDueDate = a.PaymentDueDate,
                    AccountId = a.AccountId,
                    Centre = new CentreBase
                    {
                        CentreNumber = a.Centre.CentreNumber,
                        Name = a.Centre.Name
                    },
                    CentreNumber = a.CentreNumber,
                    ConsolidatedInvoiceId = a.ConsolidatedInvoiceId,
                    PaymentStatusId = (InvoicePaymentStatus?)a.PaymentStatusId,
                    CurrencyId = a.CurrencyId,
                    TaxTotal = a.TaxTotal,
                    TotalIncludingTax = a.TotalIncludingTax,
                    OutstandingBalance = a.OutstandingBalance,
                    LocalAmount = a.LocalAmount.ToPrice(),
                    IsInitialInvoice = a.IsInitialInvoice,
                    PaymentMethodId = a.PaymentMethodId,
                    RemainingBalance = a.RemainingBalance.ToPrice(),
                    RemainingExchangeBalance = a.RemainingExchangeBalance.ToPrice(),
                    DisplayReference = a.DisplayReference
                });
        }

        /// <summary>
        /// Keeps only the centre number and country code from the dto.
        /// </summary>
        public static OutstandingInvoice ToOutstandingInvoice(this OutstandingInvoiceDto dto)
        {
            return dto is null ? null : new OutstandingInvoice
            {
                CentreNumber = dto.CentreNumber,
                CountryIsoCode = dto.CountryIsoCode
            };
        }

        /// <summary>
        /// Copies the invoice ids, invoice numbers, card id and centre number directly into the
        /// outgoing request; a null request gives null.
        /// </summary>
        public static PayInvoicesRequestDto ToPayInvoiceRequestDto(this PayInvoicesRequest request)
        {
            return request is null ? null : new PayInvoicesRequestDto
            {
                InvoiceIds = request.InvoiceIds,
                PaymentCardId = request.PaymentCardId,
                InvoiceNumbers = request.InvoiceNumbers,
                CentreNumber = request.CentreNumber
            };
        }

        /// <summary>
        /// A null ResponseCode stays null, otherwise its value is cast by number; Status is cast by
        /// number with no check that it names a defined member.
        /// </summary>
        public static TransactionDetailsResponse ToTransactionDetailsResponse(this TransactionDetailsResponseDto dto)
        {
            return dto is null ? null : new TransactionDetailsResponse
            {
                ResponseCode = dto.ResponseCode == null ? null : (PaymentResponseCode?)dto.ResponseCode.Value,
                Status = (global::GalroNex.Pantheon.Models.Models.Transactions.PaymentTransactionStatus)dto.Status
            };
        }
    }
}
