/*
 * Shows a summary before confirming the termination of business continuity agreements, then
 * submits that confirmation. InitializeAwareAsync reads the navigation parameters. It keeps the
 * termination enquiry response for submission, formats its base price as the monthly cost, stores
 * the centre info, and merges active and expired-to-terminate products into one list. NextCommand
 * runs CommonFunctionality, which sends the stored enquiries to the agreements service and moves
 * to the confirmation page only if the service reports success. CentreNumber and ProductType are
 * overridden for use by the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using Product = GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices.Product;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
  public sealed class
    ReviewBusinessContinuitySummaryPageViewModel : BaseAgreementsViewModel
  {
    private readonly IAgreementsRemoteService _agreementsRemoteService;
    private ObservableCollection<Product> products;
    private ProductCentreInfo centreInfo;
    private string bcMonthlyCost;
    /// <summary>
    /// CommonFunctionality reads TerminationEnquiries from this field, so submitting depends on
    /// InitializeAwareAsync having received the EndAgreementEnquiriesResponse parameter.
    /// </summary>
    private TerminationEnquiryResponse bcData;
    private readonly IAsyncCommand nextCommand;

    public ReviewBusinessContinuitySummaryPageViewModel(IBaseService baseService, IAgreementsRemoteService agreementsRemoteService)
      : base(baseService)
    {
      this._agreementsRemoteService = agreementsRemoteService;
      // The command can run only while ArePoliciesChecked is true.
      this.nextCommand = (IAsyncCommand) new CustomAsyncCommand((Func<Task>) (() => this.CommonFunctionality()), (Func<bool>) (() => this.ArePoliciesChecked), (Action<Exception>) null, false, false);
    }

    public ProductCentreInfo CentreInfo
    {
      get => this.centreInfo;
      set => this.SetProperty<ProductCentreInfo>(ref this.centreInfo, value, nameof (CentreInfo), (Action) null, (Action) null, (Func<ProductCentreInfo, ProductCentreInfo, bool>) null);
    }

    public ObservableCollection<Product> Products
    {
      get => this.products;
      set => this.SetProperty<ObservableCollection<Product>>(ref this.products, value, nameof (Products), (Action) null, (Action) null, (Func<ObservableCollection<Product>, ObservableCollection<Product>, bool>) null);
    }

    public string BCMonthlyCost
    {
      get => this.bcMonthlyCost;
      set => this.SetProperty<string>(ref this.bcMonthlyCost, value, nameof (BCMonthlyCost), (Action) null, (Action) null, (Func<string, string, bool>) null);
    }

    public override IAsyncCommand NextCommand => this.nextCommand;

    /// <summary>
    /// Falls back to 0 when no centre info was passed in.
    /// </summary>
    protected override int CentreNumber => this.CentreInfo?.CentreNumber ?? 0;

    // Business continuity is sold as a virtual office plan.
    protected override ProductType ProductType => ProductType.VirtualOffice;

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
      await base.InitializeAwareAsync(navigationParameters);
      // The same key is read twice: once here into the field used for submission, and again below
      // to format the price.
      navigationParameters.TryGetValue<TerminationEnquiryResponse>("EndAgreementEnquiriesResponse", out this.bcData);
      ProductCentreInfo result;
      if (navigationParameters.TryGetValue<ProductCentreInfo>("CentreInfo", out result))
        this.CentreInfo = result;
      TerminationEnquiryResponse enquiryResponse;
      if (navigationParameters.TryGetValue<TerminationEnquiryResponse>("EndAgreementEnquiriesResponse", out enquiryResponse))
        this.BCMonthlyCost = enquiryResponse?.BasePrice?.Amount?.ToPriceFormat(enquiryResponse.BasePrice.Currency, this.Translator, (IFlowDirectionHelper) null);
      // Products is replaced only when at least one of the two keys is present, and null lists are
      // skipped. Active products come first, so two active plus one expired product give three
      // items in that order.
      if (navigationParameters.ContainsKey("ActiveAgreementProducts") || navigationParameters.ContainsKey("ExpiredAgreementProductsToTerminate"))
      {
        List<Product> productList = new List<Product>();
        IEnumerable<Product> source;
        if (navigationParameters.TryGetValue<IEnumerable<Product>>("ActiveAgreementProducts", out source) && source != null)
          productList.AddRange(source);
        IEnumerable<Product> sourceToTerminate;
        if (navigationParameters.TryGetValue<IEnumerable<Product>>("ExpiredAgreementProductsToTerminate", out sourceToTerminate) && sourceToTerminate != null)
          productList.AddRange(sourceToTerminate);
        this.Products = new ObservableCollection<Product>((IEnumerable<Product>) productList);
      }
    }

    private async Task CommonFunctionality()
    {
      this.ShowLoader(true);
      // ProcessRequest wraps the remote call. Moving on requires both a successful response and a
      // Data value of true.
      ResponseData<bool> remoteResult = await this.ProcessRequest<bool>((Func<Task<ResponseData<bool>>>) (() => this._agreementsRemoteService.ConfirmAgreementsTerminations(this.bcData.TerminationEnquiries, new bool?(true))));
      if (remoteResult.IsSuccessful && remoteResult.Data)
      {
        // The navigation parameters held by the base class are passed on unchanged to the
        // confirmation page.
        await this.NavigationService.NavigateAsync<EndAgreementConfirmationPageViewModel>(this._navigationParameters);
        // The loader is hidden here on the success path; after a failure or a false result it is
        // hidden in the else branch.
        this.HideLoader();
      }
      else
        this.HideLoader();
    }
  }
}
