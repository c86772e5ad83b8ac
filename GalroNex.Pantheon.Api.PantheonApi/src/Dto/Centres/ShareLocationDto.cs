/*
 * Request to email a location to one or more recipient addresses, with a subject and message text.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class ShareLocationDto
    {
        public IEnumerable<string> SendToEmailAddresses { get; set; }
        public string Subject { get; set; }
        public string MessageText { get; set; }
    }
}
