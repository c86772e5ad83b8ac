/*
 * Exposes values from an AddCreditDebitCardPageViewModel and its PaymentManager through static
 * functions shaped for typed data binding, and holds no state. Getters return a (value, IsNonNull)
 * tuple: the property value with true when the needed objects exist, otherwise default. Setters
 * write a bool or string back only when both the view model and PaymentManager are non-null.
 * Functions returning object give the view model itself or its PaymentManager, which are the
 * objects along each binding path. Several properties, such as IsCompanyPaymentMethod and
 * ShouldShowiFrame, are read by more than one getter.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    public sealed partial class AddCreditDebitCardPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel>
    {

        /// <summary>
        /// Reads PaymentManager without a null check, so a null view model throws
        /// NullReferenceException here instead of returning null, unlike the tuple getters that use
        /// ?. first.
        /// </summary>
        static object __rootDispatcher(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// The tuple's first element carries the property value despite its IsValid name. If
        /// PaymentManager is null, default gives (false, false), so a caller can tell a missing
        /// manager from a real false, which is (false, true).
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__0(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.IsCompanyPaymentMethod), true) : default;
        /// <summary>
        /// Writes IsCompanyPaymentMethod back, the reverse of the getter above. When the view model
        /// or PaymentManager is null, the value is dropped without any error.
        /// </summary>
        static void __rootDispatcher__3(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x, bool value) { if (x?.PaymentManager != null) x.PaymentManager.IsCompanyPaymentMethod = value; }
        /// <summary>
        /// Returns the view model unchanged, boxed as object, as the root of the path that ends at
        /// a PaymentManager property.
        /// </summary>
        static object __rootDispatcher__1(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__2(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// Read-only accessor for ShouldShowiFrame with no matching setter. A null PaymentManager
        /// yields (false, false).
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__4(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.ShouldShowiFrame), true) : default;
        static object __rootDispatcher__5(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__6(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// CanSelectCardType follows the same null-guarded pattern. Only a non-null PaymentManager
        /// makes IsNonNull true.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__7(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.CanSelectCardType), true) : default;
        static object __rootDispatcher__8(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__9(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// For string values, a null PaymentManager gives (null, false), while a present manager
        /// with no address gives (null, true). Only IsNonNull separates the two cases.
        /// </summary>
        static (string IsValid, bool IsNonNull) __rootDispatcher__10(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.CardBillingAddress), true) : default;
        static object __rootDispatcher__11(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__12(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// CardBillingCountry is read only. No setter in this class writes it back.
        /// </summary>
        static (string IsValid, bool IsNonNull) __rootDispatcher__13(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.CardBillingCountry), true) : default;
        static object __rootDispatcher__14(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__15(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// CardBillingPhoneNumber uses the same string tuple shape as the address and country
        /// getters.
        /// </summary>
        static (string IsValid, bool IsNonNull) __rootDispatcher__16(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.CardBillingPhoneNumber), true) : default;
        static object __rootDispatcher__17(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__18(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// HasCardBillingPhoneNumber is exposed as its own bool, separate from the phone number
        /// string above.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__19(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.HasCardBillingPhoneNumber), true) : default;
        static object __rootDispatcher__20(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__21(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// A second getter for IsCompanyPaymentMethod, paired with the setter below. It is
        /// independent of the pair above, so two bindings can read and write the same flag.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__22(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.IsCompanyPaymentMethod), true) : default;
        /// <summary>
        /// Same guard as the earlier IsCompanyPaymentMethod setter. A write through either setter
        /// changes the one property both getters read.
        /// </summary>
        static void __rootDispatcher__25(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x, bool value) { if (x?.PaymentManager != null) x.PaymentManager.IsCompanyPaymentMethod = value; }
        static object __rootDispatcher__23(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__24(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// IsDefaultSectionVisible has no setter, so it flows only from the manager outward.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__26(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.IsDefaultSectionVisible), true) : default;
        static object __rootDispatcher__27(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__28(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// IsPrimary getter, whose value a control can change through the setter that follows.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__29(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.IsPrimary), true) : default;
        /// <summary>
        /// Sets IsPrimary only when the view model and PaymentManager both exist. Otherwise the
        /// assignment is skipped.
        /// </summary>
        static void __rootDispatcher__32(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x, bool value) { if (x?.PaymentManager != null) x.PaymentManager.IsPrimary = value;  }
        static object __rootDispatcher__30(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__31(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// HasCardBillingInfo is read-only and null-guarded like the other bool getters.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__33(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.HasCardBillingInfo), true) : default;
        static object __rootDispatcher__34(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__35(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// Checks only the view model, not PaymentManager. The tuple holds a new Func&lt;string,
        /// bool&gt; delegate bound to this view model's CanProceedWithUrl method, so calling it
        /// runs that method on this instance.
        /// </summary>
        static (global::System.Func<string, bool> IsValid, bool IsNonNull) __rootDispatcher__36(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x != null) ? (((global::System.Func<string, bool>)(x.CanProceedWithUrl)), true): default;
        static object __rootDispatcher__37(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        /// <summary>
        /// A further read of ShouldShowiFrame. A null PaymentManager still yields (false, false)
        /// here.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__38(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.ShouldShowiFrame), true) : default;
        static object __rootDispatcher__39(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__40(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// CompleteCommand belongs to the view model itself, so only x is null-checked. A view
        /// model with a null PaymentManager still returns (command, true).
        /// </summary>
        static (global::Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand<bool> IsValid, bool IsNonNull) __rootDispatcher__41(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x != null) ? ((x.CompleteCommand), true) : default;
        static object __rootDispatcher__42(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        /// <summary>
        /// Third getter for ShouldShowiFrame, returning the same value as the other two for the
        /// same view model.
        /// </summary>
        static (bool IsValid, bool IsNonNull) __rootDispatcher__43(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.ShouldShowiFrame), true) : default;
        static object __rootDispatcher__44(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        static object __rootDispatcher__45(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
        /// <summary>
        /// HccUrl is read as a string. A null manager gives (null, false), and a manager whose URL
        /// is unset gives (null, true).
        /// </summary>
        static (string IsValid, bool IsNonNull) __rootDispatcher__46(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => (x?.PaymentManager != null) ? ((x.PaymentManager.HccUrl), true) : default;
        /// <summary>
        /// Lets a binding push a URL string back into PaymentManager.HccUrl. Nothing is written
        /// when the view model or manager is missing.
        /// </summary>
        static void __rootDispatcher__48(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x, string value) { if (x?.PaymentManager != null) x.PaymentManager.HccUrl = value; }
        static object __rootDispatcher__47(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x;
        /// <summary>
        /// Like the other object accessors, it dereferences x directly and throws if the view model
        /// is null.
        /// </summary>
        static object __rootDispatcher__49(global::GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.AddCreditDebitCardPageViewModel x) => x.PaymentManager;
    }
}
