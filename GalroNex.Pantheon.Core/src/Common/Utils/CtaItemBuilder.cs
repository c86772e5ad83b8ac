/*
 * Builds an ordered list of call-to-action items for the UI through chained Add calls. Each Add
 * call pairs a fixed id and icon with the caller's command and a label, and the label is
 * translated at the moment the item is added. Every public Add method returns the same builder,
 * and the list order is the call order. The items are read back as the live list, as a copied
 * ObservableCollection, or as just the first item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Models.Models.Search;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public sealed class CtaItemBuilder
    {
        /// <summary>
        /// String ids stored on each item's Id. AddMakeEnquiryItem and AddHelpMakeEnquiryItem both
        /// use MakeEnquiry, so the id alone does not tell which method added an item.
        /// </summary>
        public static class CtaItemId
        {
            public const string MeetingRoom = "MEETING_ROOM";
            public const string Cmr = "CMR";
            public const string Office = "OFFICE";
            public const string CoWorking = "CO_WORKING";
            public const string BookATour = "BOOK_A_TOUR";
            public const string TrainingRoom = "TRAINING_ROOM";
            public const string SubmitEnquiry = "SUBMIT_ENQUIRY";
            public const string MakeEnquiry = "MAKE_ENQUIRY";

            public const string ContactCentre = "CONTACT_CENTRE";
            public const string ReportAnIssue = "REPORT_AN_ISSUE";
            public const string SearchFAQs = "SEARCH_FAQS";

            public const string VirtualOfffice = "VIRTUAL_OFFICE";
            public const string FindAnEventSpace = "FIND_AN_EVENT_SPACE";
        }

        /// <summary>
        /// Turns resource ids into label text. It is used only inside the Add methods, so a label
        /// keeps the translation that was current when its item was added.
        /// </summary>
        private readonly ITranslator _translator;
        /// <summary>
        /// Grows with each Add call and is never cleared. Duplicates are allowed, so adding the
        /// same kind of item twice gives two entries.
        /// </summary>
        private readonly IList<CtaItemModel> _ctaItemModels = new List<CtaItemModel>();

        public CtaItemBuilder(ITranslator translator)
        {
            _translator = translator;
        }

        /// <summary>
        /// Returns the builder's own list rather than a copy. Items added through this builder
        /// later also appear in it, and changes the caller makes to it affect the builder.
        /// </summary>
        public IList<CtaItemModel> AsList() => _ctaItemModels;

        /// <summary>
        /// Copies the current items into a new collection, so items added afterwards do not appear
        /// in it.
        /// </summary>
        public ObservableCollection<CtaItemModel> AsObservableCollection() =>
            new ObservableCollection<CtaItemModel>(_ctaItemModels);

        /// <summary>
        /// On an empty builder this returns a fresh CtaItemModel with default property values
        /// instead of null.
        /// </summary>
        public CtaItemModel GetFirstItemFromCollection() => _ctaItemModels.FirstOrDefault() ?? new CtaItemModel();

        public CtaItemBuilder AddMeetingRoomsItem(ICommand command)
        {
            AddItem(CtaItemId.MeetingRoom, Resources.Images.Icon_GoldKey, _translator[Resources.Strings.OfficeTypes.MeetingRooms.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddCMRItem(ICommand command)
        {
            AddItem(CtaItemId.Cmr, Resources.Images.Icon_GoldKey, _translator[Resources.Strings.OfficeTypes.Cmr.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddOfficeItem(ICommand command)
        {
            AddItem(CtaItemId.Office, Resources.Images.Icon_Office, _translator[Resources.Strings.OfficeTypes.Offices.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddCoWorkingItem(ICommand command)
        {
            AddItem(CtaItemId.CoWorking, Resources.Images.Icon_GoldCard, _translator[Resources.Strings.OfficeTypes.Coworking.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddTourItem(ICommand command)
        {
            AddItem(CtaItemId.BookATour, Resources.Images.Icon_Key, _translator[Resources.Strings.AppButtons.BookATour.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddTrainingRoomItem(ICommand command)
        {
            AddItem(CtaItemId.TrainingRoom, Resources.Images.Icon_GoldKey, _translator[Resources.Strings.OfficeTypes.TrainingRoom.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddVirtualOfficeItem(ICommand command)
        {
            AddItem(CtaItemId.VirtualOfffice, Resources.Images.Icon_Key, _translator[Resources.Strings.GoldenTicket.VirtualOffice.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddFindAnEventSpaceItem(ICommand command)
        {
            // This is the only item added with isRedirectVisible set to true; every other Add
            // method leaves it false.
            AddItem(CtaItemId.FindAnEventSpace, Resources.Images.Icon_Office_External, _translator[Resources.Strings.Searches.LocationFindAnEventSpace.ResourceId], command, true);
            return this;
        }

        public CtaItemBuilder AddEnquiryItem(ICommand command)
        {
            AddItem(CtaItemId.SubmitEnquiry, Resources.Images.Icon_Email, _translator[Resources.Strings.Enquiries.SubmitAnEnquiry.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddMakeEnquiryItem(ICommand command)
        {
            AddItem(CtaItemId.MakeEnquiry, Resources.Images.Icon_GoldCard, _translator[Resources.Strings.AppButtons.MakeEnquiry.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddContactCentreItem(ICommand command)
        {
            AddItem(CtaItemId.ContactCentre, Resources.Images.Icon_Phone_Blue, _translator[Resources.Strings.Help.ContactUs.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddReportIssueItem(ICommand command)
        {
            AddItem(CtaItemId.ReportAnIssue, Resources.Images.BluePencil, _translator[Resources.Strings.Help.ReportAnIssue.ResourceId], command);
            return this;
        }

        public CtaItemBuilder AddSearchFAQsItem(ICommand command)
        {
            AddItem(CtaItemId.SearchFAQs, Resources.Images.Icon_Help, _translator[Resources.Strings.Help.SearchFAQs.ResourceId], command);
            return this;
        }

        /// <summary>
        /// Adds an item with the same id, icon and label as AddMakeEnquiryItem; only the command
        /// passed in can differ between the two.
        /// </summary>
        public CtaItemBuilder AddHelpMakeEnquiryItem(ICommand command)
        {
            AddItem(CtaItemId.MakeEnquiry, Resources.Images.Icon_GoldCard, _translator[Resources.Strings.AppButtons.MakeEnquiry.ResourceId], command);
            return this;
        }

        /// <summary>
        /// Shared by every public Add method. The command may be null, and the item is appended
        /// without any check against ids already in the list.
        /// </summary>
        private void AddItem(string id, string image, string label, ICommand? command, bool isRedirectVisible = false)
        {
            var ctaItemModel = new CtaItemModel
            {
                Id = id,
                Image = image,
                Label = label,
                TapCommand = command,
                IsRedirectVisible = isRedirectVisible
            };

            _ctaItemModels.Add(ctaItemModel);
        }
    }
}
