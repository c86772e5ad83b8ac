/*
 * Plain data holder for a temporary reservation at a centre, covering its slots, confirmation
 * state and details, card centre, centre data and banner messages. None of its properties raises
 * change notifications.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalroNex.Pantheon.Models.Models.Centres;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Models.Models.TemporaryReservation
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2227:Collection properties should be read only", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "RS0030:Do not use banned APIs", Justification = "<Pending>")]
    public sealed class TemporaryReservation
    {
        public string Id { get; set; }

        public int CentreNumber { get; set; }

        public List<TimeSlot> Slots { get; set; }

        public bool IsConfirmed { get; set; }

        public ReservationConfirmation Confirmation { get; set; }

        public int? CardCentreNumber { get; set; }

        public Centre Centre { get; set; }

        public List<string> BannerMessages { get; set; }

        /// <summary>
        /// Produces a two-line debug summary. When Slots is null, string.Format renders the missing
        /// count as empty, so the first line reads "Slots ".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine(string.Format(
                "Slots {0}",
                this.Slots?.Count));
            builder.AppendLine(string.Format(
                "IsConfirmed {0}",
                this.IsConfirmed));
            return builder.ToString();
        }
    }
}
