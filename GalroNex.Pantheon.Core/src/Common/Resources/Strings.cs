namespace GalroNex.Pantheon.Core.Common.Resources
{
    /// <summary>
    /// Translation keys of the call-to-action labels, each as the ResourceId of its entry.
    /// </summary>
    public static class Strings
    {
        public static class OfficeTypes
        {
            public static class MeetingRooms
            {
                public const string ResourceId = "CTA.OFFICE_TYPES.MEETING_ROOMS";
            }

            public static class Cmr
            {
                public const string ResourceId = "CTA.OFFICE_TYPES.CMR";
            }

            public static class Offices
            {
                public const string ResourceId = "CTA.OFFICE_TYPES.OFFICES";
            }

            public static class Coworking
            {
                public const string ResourceId = "CTA.OFFICE_TYPES.COWORKING";
            }

            public static class TrainingRoom
            {
                public const string ResourceId = "CTA.OFFICE_TYPES.TRAINING_ROOM";
            }
        }

        public static class AppButtons
        {
            public static class BookATour
            {
                public const string ResourceId = "CTA.APP_BUTTONS.BOOK_A_TOUR";
            }

            public static class MakeEnquiry
            {
                public const string ResourceId = "CTA.APP_BUTTONS.MAKE_ENQUIRY";
            }
        }

        public static class GoldenTicket
        {
            public static class VirtualOffice
            {
                public const string ResourceId = "CTA.GOLDEN_TICKET.VIRTUAL_OFFICE";
            }
        }

        public static class Searches
        {
            public static class LocationFindAnEventSpace
            {
                public const string ResourceId = "CTA.SEARCHES.LOCATION_FIND_AN_EVENT_SPACE";
            }
        }

        public static class Enquiries
        {
            public static class SubmitAnEnquiry
            {
                public const string ResourceId = "CTA.ENQUIRIES.SUBMIT_AN_ENQUIRY";
            }
        }

        public static class Help
        {
            public static class ContactUs
            {
                public const string ResourceId = "CTA.HELP.CONTACT_US";
            }

            public static class ReportAnIssue
            {
                public const string ResourceId = "CTA.HELP.REPORT_AN_ISSUE";
            }

            public static class SearchFAQs
            {
                public const string ResourceId = "CTA.HELP.SEARCH_F_A_QS";
            }
        }
    }
}
