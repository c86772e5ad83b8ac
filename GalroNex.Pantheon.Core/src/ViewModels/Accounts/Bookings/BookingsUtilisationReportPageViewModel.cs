/*
 * Lets a user pick a date range for a bookings utilisation report and download it as Excel or CSV.
 * On initialisation the range defaults to the whole previous month. Each date picked through the
 * dialog is bounded by the other date, and the range is then rechecked against a twelve-month
 * limit. Both download commands share one routine: it builds a request from the current dates and
 * the visits-and-charges flag, calls the remote service while a loader is shown, and passes any
 * returned data to the downloads manager.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Bookings
{
  public class BookingsUtilisationReportPageViewModel : BaseViewModel
  {
    private readonly IBookingRemoteService _bookingRemoteService;
    private readonly IDownloadsManager _downloadsManager;
    private readonly IDateProvider _dateProvider;
    private readonly IDateTimePickerDialog _dateTimePickerDialog;

    private DateTime _fromDate;
    private DateTime _toDate;

    /// <summary>
    /// Upper limit on the span between FromDate and ToDate, enforced only through
    /// ValidateDateRange.
    /// </summary>
    private readonly int _maxDateRangeInMonths = 12;

    private bool _includeVisitsAndCharges = true;
    /// <summary>
    /// Starts true and is recomputed only after a date is picked in a dialog, not when the dates
    /// are set during initialisation.
    /// </summary>
    private bool _isDateRangeValid = true;

    public BookingsUtilisationReportPageViewModel(
      IBaseService baseService,
      IBookingRemoteService bookingRemoteService,
      IDownloadsManager downloadsManager,
      IDateProvider dateProvider,
      IDateTimePickerDialog dateTimePickerDialog) : base(baseService)
    {
      _bookingRemoteService = bookingRemoteService;
      _downloadsManager = downloadsManager;
      _dateProvider = dateProvider;
      _dateTimePickerDialog = dateTimePickerDialog;

      ManageFromDateCommand = new CustomAsyncCommand(ManageFromDate);
      ManageToDateCommand = new CustomAsyncCommand(ManageToDate);

      // Both download commands are gated by CanExecuteDownloadCommand, so they are disabled while
      // busy or when the range exceeds the limit.
      DownloadXLSBookingsReportCommand = new CustomAsyncCommand(
        DownloadXLSBookingsUtilisationReport,
        CanExecuteDownloadCommand);

      DownloadCSVBookingsReportCommand = new CustomAsyncCommand(
        DownloadCSVBookingsUtilisationReport,
        CanExecuteDownloadCommand);
    }
    public IAsyncCommand ManageFromDateCommand { get; }

    public IAsyncCommand ManageToDateCommand { get; }

    public IAsyncCommand DownloadXLSBookingsReportCommand { get; }
    public IAsyncCommand DownloadCSVBookingsReportCommand { get; }

    public bool CanExecuteDownloadCommand() => !IsBusy && IsDateRangeValid;

    public DateTime FromDate
    {
      get => _fromDate;
      set => SetProperty(ref _fromDate, value);
    }

    public DateTime ToDate
    {
      get => _toDate;
      set => SetProperty(ref _toDate, value);
    }

    public bool IncludeVisitsAndCharges
    {
      get => _includeVisitsAndCharges;
      set => SetProperty(ref _includeVisitsAndCharges, value);
    }

    public bool IsDateRangeValid
    {
      get => _isDateRangeValid;
      set => SetProperty(ref _isDateRangeValid, value);
    }

    public string TooltipText => string.Format(
      Translator["DownloadFormatTypePlaceholder"],
      Translator["Excel"],
      Translator["CSV"]);

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
      await base.InitializeAwareAsync(navigationParameters);

      // If today is in March, the range becomes 1 February through the last day of February (28 or
      // 29). If today is in January, it becomes the whole of the previous December.
      var lastMonthDate = _dateProvider.Today.AddMonths(-1);

      FromDate = new DateTime(lastMonthDate.Year, lastMonthDate.Month, 1, 0, 0, 0, DateTimeKind.Local);
      ToDate = new DateTime(
        lastMonthDate.Year,
        lastMonthDate.Month,
        DateTime.DaysInMonth(lastMonthDate.Year, lastMonthDate.Month),
        0, 0, 0, DateTimeKind.Local);
    }

    private async Task ManageFromDate()
    {
      // Capping the picker at ToDate stops FromDate from being chosen after ToDate.
      var newFromDate = await _dateTimePickerDialog.PickDate(
        Translator["SelectDate"],
        Translator["Done"],
        maxDate: ToDate,
        currentDate: FromDate);

      if (newFromDate.HasValue)
      {
        FromDate = newFromDate.Value;
        // Revalidation is needed here because the picker bounds only the order of the dates, not
        // the length of the span.
        ValidateDateRange();
      }
    }

    private async Task ManageToDate()
    {
      // Setting minDate to FromDate stops ToDate from being chosen before FromDate.
      var newToDate = await _dateTimePickerDialog.PickDate(
        Translator["SelectDate"],
        Translator["Done"],
        minDate: FromDate,
        currentDate: ToDate);

      if (newToDate.HasValue)
      {
        ToDate = newToDate.Value;
        ValidateDateRange();
      }
    }

    private void ValidateDateRange()
      => IsDateRangeValid = ToDate.AddMonths(-_maxDateRangeInMonths) <= FromDate;

    private Task DownloadXLSBookingsUtilisationReport()
      => DownloadBookingsUtilisationReport(ReportFormatType.Excel);

    private Task DownloadCSVBookingsUtilisationReport()
      => DownloadBookingsUtilisationReport(ReportFormatType.CSV);

    private async Task DownloadBookingsUtilisationReport(ReportFormatType reportType)
    {
      try
      {
        // The finally block hides the loader even if the remote call throws, and the exception
        // still propagates to the caller.
        ShowLoader();

        var request = new BookingReportRequest
        {
          ReportType = reportType,
          FromDate = FromDate,
          ToDate = ToDate,
          IncludeVisitsAndCharges = IncludeVisitsAndCharges
        };

        var report = await _bookingRemoteService.DownloadBookingsUtilisationReportDocument(request);

        // An unsuccessful response, or one without data, is silently skipped, so nothing is saved
        // and no message is shown.
        if (report.IsSuccessful && report.Data != null)
        {
          await _downloadsManager.SaveFile(report.Data);
        }
      }
      finally
      {
        HideLoader();
      }
    }
  }
}
