/*
 * Paging defaults: page 1, ten items per page, and two per page for payment methods.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public static class PaginationDefault
    {
        public const int PageSize = 10;
        public const int PaymentMethodsPageSize = 2;
        public const int Page = 1;
    }
}
