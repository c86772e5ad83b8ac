/*
 * Holds one centre together with its distance, two lowest-price figures and three yes/no flags, as
 * one entry in a centre availability result.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class CentreAvailabilityDto
    {
        /// <summary>
        /// These reference properties start as null; default! only silences nullable warnings, so
        /// each stays null until it is assigned.
        /// </summary>
        public CentreDto Centre { get; set; } = default!;

        public DistanceDto Distance { get; set; } = default!;

        public PriceDto LowestPrice { get; set; } = default!;

        public PriceDto LowestLocalPrice { get; set; } = default!;

        public bool IsAvailable { get; set; }

        public bool IsProvisional { get; set; }

        public bool IsVcSuitable { get; set; }
    }
}
