namespace GalroNex.Pantheon.Diagnostics.Data
{

    /// <summary>
    /// Fixed key names shared by all analytics events. The string values are what reporting
    /// receives. Renaming a constant is harmless, but changing a value starts a new key and splits
    /// existing reports.
    /// </summary>
    public static class AnalyticsEventNameKeys

    {
        /// <summary>
        /// Category, action, label and non-interaction keys that describe the event itself, not the
        /// booking or centre data.
        /// </summary>
        public const string Event_category = "event_category";
        public const string Event_action = "event_action";
        public const string Event_label = "event_label";
        public const string Event_non_interaction = "event_non_interaction";

        #region Eventing Keys

        public const string Event = "event";

        public const string Action = "action";

        public const string Centre_name = "centre_name"; //Example value: Watford

        public const string Centre_id = "centre_id"; //Example value: K123

        public const string Centre_city = "centre_city"; //Example value: London

        public const string Centre_country = "centre_country";//Example value: United Kindgom

        public const string Centre_brand = "centre_brand";

        public const string Centre_room_id = "centre_room_id"; //Example value: Heathrow Boardroom

        public const string Centre_room_capacity = "centre_room_capacity";///Example value: 130

        public const string Centre_cost = "centre_cost";


        /// <summary>
        /// Booking dates follow year-month-day (2020-05-10), while invoice dates use DD-MM-YYYY.
        /// Keep each key's format so values stay comparable.
        /// </summary>
        public const string Centre_booking_date = "centre_booking_date";//Example value: 2020-05-10

        public const string Centre_meeting_room_type = "centre_meeting_room_type";//Example value: Watford Suite 1


        /// <summary>
        /// Lower-case, underscore-joined values like one_step keep reports grouping them as one
        /// value.
        /// </summary>
        public const string Login_type = "login_type"; //Example value: one_step or two_step

        public const string Form = "form";//Example value: Add new office

        public const string Form_status = "form_status"; //Example value: Started or Submitted or Failed

        public const string Form_message_error = "form_message_error"; //Example value: error message

        public const string Form_step = "form_step"; //Example value: Enter Booking Details

        public const string Referring_screen = "referring_screen";

        public const string Destination_screen = "destination_screen";


        public const string Search_term = "search_term";

        #endregion


        #region RevenueTracking

        public const string Currency = "currency";

        /// <summary>
        /// One key serves several entities: a booking reference, an invoice ref, an order id or a
        /// member_id. Read its meaning from the event it is sent with.
        /// </summary>
        public const string Transaction_id = "transaction_id"; //booking reference or invoice ref or order id or member_id

        public const string Value = "value";

        public const string Tax = "tax";

        public const string Booking_reference = "booking_reference"; //Unique ID or reference for the booking

        public const string Booking_purchase_order = "booking_purchase_order"; //Purchase order number defined by businesses

        /// <summary>
        /// Pairs with the incl-VAT key below. Their difference is the VAT on the same bookings.
        /// </summary>
        public const string Booking_total_excl_vat = "booking_total_excl_vat"; //Total price of bookings csv

        public const string Booking_total_incl_vat = "booking_total_incl_vat"; //Total price of bookings csv

        public const string Payment_method = "payment_method"; //Example value: debit_credit_card or wallet

        public const string Quantity = "quantity";

        public const string Price = "price";


        public const string Item_name = "item_name"; //Name of item

        public const string Item_id = "item_id"; //Unique identifier for a item

        public const string Item_brand = "item_brand";

        public const string Item_category = "item_category"; //Example: day_pass_booking, private_office_booking, hot_desk_booking

        public const string Recurring_type = "recurring_type"; // Example: one_time, weekly, monthly, annual



        //Meeting Room

        public const string Special_requirements = "special_requirements"; //Example value: Regular Boardroom

        public const string Room_configuration = "room_configuration"; //Example value: Blackoval


        //For subscriptions

        public const string Plan = "plan"; //Example value: Unlimited Corporate Mail in London	

        /// <summary>
        /// Holds a single value.
        /// </summary>
        public const string Discount = "discount"; //Vat only one value

        //Invoice

        public const string Invoice_number = "invoice_number";

        /// <summary>
        /// Day-first format, distinct from the year-first booking date.
        /// </summary>
        public const string Invoice_date = "invoice_date"; //Only for invoice Example/Format value: DD-MM-YYYY

        public const string Invoice_cost = "invoice_cost"; //Only for invoice

        #endregion

        /// <summary>
        /// Access types are a small fixed set, so send them exactly as listed.
        /// </summary>
        public const string Member_access_type = "member_access_type";//Example value: full, guest, child, external

        public const string Company_name = "company_name";//NetSuite customer name

        public const string Upload_type = "upload_type";//Example value: manual, auto

        public const string Business_continuity = "business_continuity";//Example value: Business_continuity

        public const string Device_type = "device_type";//Example value: workstation, tablet, email_preference

        public const string Type = "type";//Example value: change, approve, update

        public const string Id = "id";// (Netsuite room ID or CMS guid)Example value: 12TER 

        public const string Company_id = "company_id";//Example value: K 666 S07

        public const string Company_country = "company_country";//Example value: GBP

        public const string Entity = "entity";

        public const string Device_removal_type = "device_removal_type";

        public const string Caller_member_name = "caller_member_name";

        public const string Duration = "duration";//Time duration


        public const string Is_successful = "is_successful";
        public const string View_model = "view_model";
        public const string Page = "page"; //login,setup,new_password,

        public const string Url = "url";


        public const string Result = "result"; //Approved


        #region New for buildings

        /// <summary>
        /// Added for buildings, alongside QuestionType below.
        /// </summary>
        public const string NavigationEvent = "navigation_event"; //Example: clickEvent


        public const string QuestionType = "question_type"; //Example: new_office/new_request/change_request

        #endregion

    }

    /// <summary>
    /// Status of a tracked operation. The members take their default values in declaration order
    /// (Request = 0, Success = 1, Failure = 2), so reordering or inserting members changes any
    /// value stored or sent as a number.
    /// </summary>
    public enum StatusType
    {
        Request,
        Success,
        Failure
    }
}
