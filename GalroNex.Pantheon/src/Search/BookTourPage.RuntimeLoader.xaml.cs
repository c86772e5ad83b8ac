/*
 * Builds the tour-booking page's visual tree at runtime from its XAML markup and supplies typed
 * accessors for every view-model path the page binds to. __InitComponentRuntime loads the markup
 * into this instance and then looks up two named TextField controls, so it must run before those
 * fields are touched. Each bound path gets a reader that walks the path from a
 * BookTourPageViewModel and returns the value paired with a flag telling whether the whole chain
 * was reachable, a writer for paths that take input back, and functions that return the objects
 * along the path. The static accessors keep no state and work only on the view model passed in.
 */
using GalroNex.Pantheon.Core.ViewModels.Search;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.ObjectModel;
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookTourPage : BaseContentPage<BookTourPageViewModel>
    {
        /// <summary>
        /// Loads the markup first and then resolves named elements; the lookups depend on the name
        /// scope that loading fills, so the order of these steps cannot be swapped.
        /// </summary>
        private void __InitComponentRuntime()
        {
            // Parses the XAML tied to the BookTourPage type and applies it to this instance,
            // creating the child controls and registering their x:Name values in the page's name
            // scope.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml<BookTourPage>(this, typeof(BookTourPage));
            // Searches this page's name scope for the element registered as "LastNameTextField"
            // and stores it typed as TextField; the cast to Element selects the extension method's
            // receiver.
            LastNameTextField = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::GalroNex.Pantheon.Common.Components.TextField>((global::Xamarin.Forms.Element)this, "LastNameTextField");
            EmailTextField = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::GalroNex.Pantheon.Common.Components.TextField>((global::Xamarin.Forms.Element)this, "EmailTextField");
        }

        /// <summary>
        /// Reads CenterName for one-way or two-way binding. When the view model is null it returns
        /// default, which is (null, false), so a caller can tell an unreachable source from a
        /// CenterName that is itself null, which gives (null, true).
        /// </summary>
        static (string value, bool set) _Bind0(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null) return (_src.CenterName, true);
            return default;
        }

        /// <summary>
        /// Writes a value coming back from the view into CenterName; with a null view model the
        /// write is dropped without error.
        /// </summary>
        static void _Set0(BookTourPageViewModel _, string _v)
        {
            var _src = _;
            if (_src != null) _src.CenterName = _v;
        }

        /// <summary>
        /// Returns the root object of the CenterName path, the object whose property changes are
        /// watched for this binding.
        /// </summary>
        static object _Binding0(BookTourPageViewModel _)
        {
            return _;
        }

        /// <summary>
        /// Location has a reader but no writer, so values only flow from the view model to the
        /// view.
        /// </summary>
        static (string value, bool set) _Bind1(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null) return (_src.Location, true);
            return default;
        }

        static object _Binding1(BookTourPageViewModel _)
        {
            return _;
        }

        /// <summary>
        /// A command path is read like any other value; with no view model the result is (null,
        /// false).
        /// </summary>
        static (IAsyncCommand value, bool set) _Bind2(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null) return (_src.SelectStartTimeCommand, true);
            return default;
        }

        static object _Binding2(BookTourPageViewModel _)
        {
            return _;
        }

        /// <summary>
        /// For a null view model this returns default(DateTime) with the flag false, so the flag,
        /// not the date, shows whether StartTime was actually read.
        /// </summary>
        static (DateTime value, bool set) _Bind3(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null) return (_src.StartTime, true);
            return default;
        }

        /// <summary>
        /// StartTime is one of the writable paths, so edits made in the view are pushed back into
        /// the view model through this method.
        /// </summary>
        static void _Set3(BookTourPageViewModel _, DateTime _v)
        {
            var _src = _;
            if (_src != null) _src.StartTime = _v;
        }

        static object _Binding3(BookTourPageViewModel _)
        {
            return _;
        }

        static (IAsyncCommand value, bool set) _Bind4(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null) return (_src.SelectProductOfInterestCommand, true);
            return default;
        }

        static object _Binding4(BookTourPageViewModel _)
        {
            return _;
        }

        /// <summary>
        /// Type is read-only from the view's side: only a reader and a root accessor exist for it.
        /// </summary>
        static (string value, bool set) _Bind5(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null) return (_src.Type, true);
            return default;
        }

        static object _Binding5(BookTourPageViewModel _)
        {
            return _;
        }

        /// <summary>
        /// Two-link path FirstName.Errors: the &amp;&amp; short-circuits, so FirstName is read only
        /// after the view model is known to be non-null, and Errors only after FirstName is. If
        /// FirstName is null the result is (null, false).
        /// </summary>
        static (List<string> value, bool set) _Bind6(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) return (_src.FirstName.Errors, true);
            return default;
        }

        /// <summary>
        /// Replaces the whole Errors list on FirstName; nothing is written when either link of the
        /// chain is null.
        /// </summary>
        static void _Set6(BookTourPageViewModel _, List<string> _v)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) _src.FirstName.Errors = _v;
        }

        static object _Binding6(BookTourPageViewModel _)
        {
            return _;
        }

        /// <summary>
        /// Returns the second object on the FirstName.Errors path; together with _Binding6, which
        /// returns the root, it covers each level of that path.
        /// </summary>
        static object _Binding7(BookTourPageViewModel _)
        {
            return _.FirstName;
        }

        /// <summary>
        /// A null link yields (false, false), so false from an unreachable FirstName must be told
        /// apart from a real false IsDirty by the second element.
        /// </summary>
        static (bool value, bool set) _Bind8(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) return (_src.FirstName.IsDirty, true);
            return default;
        }

        static void _Set8(BookTourPageViewModel _, bool _v)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) _src.FirstName.IsDirty = _v;
        }

        static object _Binding9(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding10(BookTourPageViewModel _)
        {
            return _.FirstName;
        }

        /// <summary>
        /// Same two-link walk as the other FirstName readers, giving (IsValid, true) when both
        /// links exist.
        /// </summary>
        static (bool value, bool set) _Bind11(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) return (_src.FirstName.IsValid, true);
            return default;
        }

        static void _Set11(BookTourPageViewModel _, bool _v)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) _src.FirstName.IsValid = _v;
        }

        static object _Binding12(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding13(BookTourPageViewModel _)
        {
            return _.FirstName;
        }

        /// <summary>
        /// FirstName.Value carries the entered text; its writer below is what moves typing back
        /// into the view model.
        /// </summary>
        static (string value, bool set) _Bind14(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) return (_src.FirstName.Value, true);
            return default;
        }

        /// <summary>
        /// For example, with FirstName present, typing into the bound field ends here and sets
        /// FirstName.Value to the new string.
        /// </summary>
        static void _Set14(BookTourPageViewModel _, string _v)
        {
            var _src = _;
            if (_src != null && _src.FirstName != null) _src.FirstName.Value = _v;
        }

        static object _Binding15(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding16(BookTourPageViewModel _)
        {
            return _.FirstName;
        }

        /// <summary>
        /// LastName follows the same pattern as FirstName: Errors, IsDirty, IsValid and Value each
        /// have a reader, a writer, a root accessor and a LastName accessor.
        /// </summary>
        static (List<string> value, bool set) _Bind17(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) return (_src.LastName.Errors, true);
            return default;
        }

        static void _Set17(BookTourPageViewModel _, List<string> _v)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) _src.LastName.Errors = _v;
        }

        static object _Binding18(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding19(BookTourPageViewModel _)
        {
            return _.LastName;
        }

        static (bool value, bool set) _Bind20(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) return (_src.LastName.IsDirty, true);
            return default;
        }

        static void _Set20(BookTourPageViewModel _, bool _v)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) _src.LastName.IsDirty = _v;
        }

        static object _Binding21(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding22(BookTourPageViewModel _)
        {
            return _.LastName;
        }

        static (bool value, bool set) _Bind23(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) return (_src.LastName.IsValid, true);
            return default;
        }

        static void _Set23(BookTourPageViewModel _, bool _v)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) _src.LastName.IsValid = _v;
        }

        static object _Binding24(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding25(BookTourPageViewModel _)
        {
            return _.LastName;
        }

        /// <summary>
        /// LastName.Value is read with the same two null checks as the other LastName paths.
        /// </summary>
        static (string value, bool set) _Bind26(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) return (_src.LastName.Value, true);
            return default;
        }

        static void _Set26(BookTourPageViewModel _, string _v)
        {
            var _src = _;
            if (_src != null && _src.LastName != null) _src.LastName.Value = _v;
        }

        static object _Binding27(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding28(BookTourPageViewModel _)
        {
            return _.LastName;
        }

        /// <summary>
        /// Email repeats the same four-property pattern, guarding the view model and Email before
        /// each read or write.
        /// </summary>
        static (List<string> value, bool set) _Bind29(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.Email != null) return (_src.Email.Errors, true);
            return default;
        }

        static void _Set29(BookTourPageViewModel _, List<string> _v)
        {
            var _src = _;
            if (_src != null && _src.Email != null) _src.Email.Errors = _v;
        }

        static object _Binding30(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding31(BookTourPageViewModel _)
        {
            return _.Email;
        }

        static (bool value, bool set) _Bind32(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.Email != null) return (_src.Email.IsDirty, true);
            return default;
        }

        static void _Set32(BookTourPageViewModel _, bool _v)
        {
            var _src = _;
            if (_src != null && _src.Email != null) _src.Email.IsDirty = _v;
        }

        static object _Binding33(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding34(BookTourPageViewModel _)
        {
            return _.Email;
        }

        static (bool value, bool set) _Bind35(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.Email != null) return (_src.Email.IsValid, true);
            return default;
        }

        static void _Set35(BookTourPageViewModel _, bool _v)
        {
            var _src = _;
            if (_src != null && _src.Email != null) _src.Email.IsValid = _v;
        }

        static object _Binding36(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding37(BookTourPageViewModel _)
        {
            return _.Email;
        }

        /// <summary>
        /// Reads the Email.Value text; (null, false) when the view model or Email is null.
        /// </summary>
        static (string value, bool set) _Bind38(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.Email != null) return (_src.Email.Value, true);
            return default;
        }

        static void _Set38(BookTourPageViewModel _, string _v)
        {
            var _src = _;
            if (_src != null && _src.Email != null) _src.Email.Value = _v;
        }

        static object _Binding39(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding40(BookTourPageViewModel _)
        {
            return _.Email;
        }

        /// <summary>
        /// Command path with a single link, so only the view model itself is checked.
        /// </summary>
        static (IAsyncCommand value, bool set) _Bind41(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null) return (_src.PhoneCountryPickerCommand, true);
            return default;
        }

        static object _Binding41(BookTourPageViewModel _)
        {
            return _;
        }

        /// <summary>
        /// Three-link path: the view model, PhoneNumberManager and PhonePrimaryCountry are each
        /// checked in turn. For example, a manager whose PhonePrimaryCountry is null gives (null,
        /// false) without touching DialCode.
        /// </summary>
        static (string value, bool set) _Bind42(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.PhoneNumberManager != null && _src.PhoneNumberManager.PhonePrimaryCountry != null) return (_src.PhoneNumberManager.PhonePrimaryCountry.DialCode, true);
            return default;
        }

        /// <summary>
        /// Assigns DialCode only when all three links are present; otherwise the incoming value is
        /// discarded.
        /// </summary>
        static void _Set42(BookTourPageViewModel _, string _v)
        {
            var _src = _;
            if (_src != null && _src.PhoneNumberManager != null && _src.PhoneNumberManager.PhonePrimaryCountry != null) _src.PhoneNumberManager.PhonePrimaryCountry.DialCode = _v;
        }

        static object _Binding42(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding43(BookTourPageViewModel _)
        {
            return _.PhoneNumberManager;
        }

        /// <summary>
        /// Returns the third object on the DialCode path; with _Binding42 and _Binding43 it gives
        /// root, manager and country in order.
        /// </summary>
        static object _Binding44(BookTourPageViewModel _)
        {
            return _.PhoneNumberManager.PhonePrimaryCountry;
        }

        /// <summary>
        /// This chain goes through PhonePrimary rather than PhonePrimaryCountry, so a missing
        /// country does not stop the errors from being read.
        /// </summary>
        static (List<string> value, bool set) _Bind45(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.PhoneNumberManager != null && _src.PhoneNumberManager.PhonePrimary != null) return (_src.PhoneNumberManager.PhonePrimary.Errors, true);
            return default;
        }

        static void _Set45(BookTourPageViewModel _, List<string> _v)
        {
            var _src = _;
            if (_src != null && _src.PhoneNumberManager != null && _src.PhoneNumberManager.PhonePrimary != null) _src.PhoneNumberManager.PhonePrimary.Errors = _v;
        }

        static object _Binding45(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding46(BookTourPageViewModel _)
        {
            return _.PhoneNumberManager;
        }

        /// <summary>
        /// Returns the PhonePrimary object, the last level before Errors on this path.
        /// </summary>
        static object _Binding47(BookTourPageViewModel _)
        {
            return _.PhoneNumberManager.PhonePrimary;
        }

        /// <summary>
        /// Uses the same three-link chain as DialCode but reads FlagImageName from the selected
        /// country.
        /// </summary>
        static (string value, bool set) _Bind48(BookTourPageViewModel _)
        {
            var _src = _;
            if (_src != null && _src.PhoneNumberManager != null && _src.PhoneNumberManager.PhonePrimaryCountry != null) return (_src.PhoneNumberManager.PhonePrimaryCountry.FlagImageName, true);
            return default;
        }

        static void _Set48(BookTourPageViewModel _, string _v)
        {
            var _src = _;
            if (_src != null && _src.PhoneNumberManager != null && _src.PhoneNumberManager.PhonePrimaryCountry != null) _src.PhoneNumberManager.PhonePrimaryCountry.FlagImageName = _v;
        }

        static object _Binding48(BookTourPageViewModel _)
        {
            return _;
        }

        static object _Binding49(BookTourPageViewModel _)
        {
            return _.PhoneNumberManager;
        }

        /// <summary>
        /// Returns PhonePrimaryCountry as the deepest object on the FlagImageName path, after
        /// _Binding48 for the root and _Binding49 for the manager.
        /// </summary>
        static object _Binding50(BookTourPageViewModel _)
        {
            return _.PhoneNumberManager.PhonePrimaryCountry;
        }
    }
}
