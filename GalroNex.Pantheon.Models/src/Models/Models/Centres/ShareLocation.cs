namespace GalroNex.Pantheon.Models.Models.Centres
{
    using System.Collections.Generic;

    /// <summary>The model for sharing a url location of a centre by email.</summary>
    public sealed class ShareLocation
    {
        /// <summary>Gets or sets the email addresses.</summary>
        /// <value>The email addresses.</value>
        public List<string> EmailAddresses { get; set; }

        /// <summary>Gets or sets the subject.</summary>
        /// <value>The subject.</value>
        public string Subject { get; set; }

        /// <summary>Gets or sets the message text.</summary>
        /// <value>The body message.</value>
        public string MessageText { get; set; }
    }
}
