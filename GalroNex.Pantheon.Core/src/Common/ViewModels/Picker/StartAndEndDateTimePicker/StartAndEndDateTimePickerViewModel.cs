/*
 * Lets the user pick a start and an end date-time, which are returned to a caller through a
 * command carried in the navigation parameters. InitializeAwareAsync seeds the start, end,
 * multi-date flag and lower bound from those parameters. The two select commands each open a date
 * dialog and then a time dialog, and they keep the start before the end. Either one sets
 * HasDateChanged, which enables CompleteSelectionCommand; that command hands back both values and
 * navigates back.
 */
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using Plugin.Calendars.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Picker.StartAndEndDateTimePicker
{
  public sealed class StartAndEndDateTimePickerViewModel
    : BaseViewModel
  {

    private readonly IDateTimePickerDialog dateTimePickerDialog;
    private bool isMultiDate;
    private bool hasDateChanged;
    private DateTime startDateTime = DateTime.Now;
    /// <summary>
    /// Defaults used when no picker parameters arrive; the end starts 30 minutes after the start.
    /// </summary>
    private DateTime endDateTime = DateTime.Now.AddMinutes(30);
    private DateTime minDateTime = DateTime.Now;
    /// <summary>
    /// Kept so that OnCompleteSelectionAsync can reach the caller's DataSelectionConfirmed command;
    /// it stays null if the parameter was absent.
    /// </summary>
    private StarAndEndDateTimePickerParameters startAndEndDateTimePickerParameters;

    public StartAndEndDateTimePickerViewModel
    (
      IBaseService baseService,
      IDateTimePickerDialog dateTimePickerDialog
    )
      : base(baseService)
    {
      this.dateTimePickerDialog = dateTimePickerDialog;

      // Completion is gated by OnCompleteSelectionOkCanExecute, so it stays disabled until one of
      // the two selections succeeds.
      CompleteSelectionCommand = new CustomAsyncCommand(OnCompleteSelectionAsync, OnCompleteSelectionOkCanExecute);
      SelectStartTimeCommand = new CustomAsyncCommand(OnSelectStartTimeAsync);
      SelectEndTimeCommand = new CustomAsyncCommand(OnSelectEndTimeAsync);

    }

    #region Properties

    public IAsyncCommand CompleteSelectionCommand { get; }

    public IAsyncCommand SelectStartTimeCommand { get; }

    public IAsyncCommand SelectEndTimeCommand { get; }

    public DateTime StartDateTime
    {
      get { return startDateTime; }
      set { SetProperty(ref startDateTime, value); }
    }

    public DateTime EndDateTime
    {
      get { return endDateTime; }
      set { SetProperty(ref endDateTime, value); }
    }


    public DateTime MinDateTime
    {
      get { return minDateTime; }
      set { SetProperty(ref minDateTime, value); }
    }

    public bool HasDateChanged
    {
      get { return hasDateChanged; }
      set { SetProperty(ref hasDateChanged, value); }
    }

    public bool IsMultiDate
    {
      get { return isMultiDate; }
      set { SetProperty(ref isMultiDate, value); }
    }

    #endregion

    #region Overrides

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
      if (navigationParameters.TryGetValue(NavigationParametersKeys.START_AND_END_DATETIME_PICKER_PARAMETER, out StarAndEndDateTimePickerParameters pickerParameters))
      {
        startAndEndDateTimePickerParameters = pickerParameters;
        // Start, end and multi-date are posted to the main thread without awaiting, so they may
        // land after this method returns, while MinDateTime below is set at once.
        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
          StartDateTime = pickerParameters.StarDateTime;
          EndDateTime = pickerParameters.EndDateTime;
          IsMultiDate = pickerParameters.IsMultiDate;

        });

        MinDateTime = pickerParameters.MinDateTime;
      }

      if(navigationParameters.TryGetValue(NavigationParametersKeys.TITLE_PARAMETER, out string title))
      {
        Title = title;

      }

      await base.InitializeAwareAsync(navigationParameters);
    }

    #endregion

    #region Private Methods

    private async Task OnCompleteSelectionAsync()
    {

      // With no stored parameters or no callback, nothing is delivered, but the page still
      // navigates back.
      startAndEndDateTimePickerParameters?.DataSelectionConfirmed?.Execute(new StarAndEndDateTimePickerResult
      {
        StarDateTime = StartDateTime.ToUnspecifiedDatetimeKind(),
        EndDateTime = EndDateTime.ToUnspecifiedDatetimeKind()
      });

      await NavigationService.NavigateBackAsync();
    }

    /// <summary>
    /// Without multi-date, the end keeps the start's calendar day and only a time is chosen. With
    /// it, the day is picked first, between the start and one year after it.
    /// </summary>
    private async Task OnSelectEndTimeAsync()
    {

      var date = StartDateTime;
      if (IsMultiDate)
      {
        var selectedDate = await dateTimePickerDialog.PickDateWithDayName(
          Translator[StringContent.Select],
          Translator[StringContent.Cancel],
          null,
          EndDateTime,
          StartDateTime,
          StartDateTime.AddYears(1));


        // A cancelled date dialog ends the handler with nothing changed.
        if (selectedDate == null)
        {
          return;
        }

        date = selectedDate.Value.Date;

      }



      // The time dialog's lower bound is one hour after the current start. On iOS, when a later
      // day was chosen, WithTime adjusts it with that day.
      var startDate = StartDateTime.AddMinutes(60);

      if (Device.RuntimePlatform == Device.iOS && date.Date > StartDateTime.Date)
      {

        startDate = startDate.WithTime(date);

      }




      var selectedStartTime = await this.dateTimePickerDialog.PickTime(
        Translator[StringContent.Select],
        Translator[StringContent.Cancel],
        null,
        EndDateTime,
        startDate,
        DateTime.MaxValue,
        30
        );


      if (selectedStartTime != null)
      {

        var selectedStartDate = date.Date
          .Add(selectedStartTime.Value.TimeOfDay);

        // The end may still land at or before the start, for example when another day's bound lets
        // an earlier time through. The start is then pulled to one hour before it: start 10:00,
        // pick 09:30 on the same day, so start becomes 08:30 and end 09:30.
        if(selectedStartDate <= StartDateTime)
        {

          StartDateTime = date.Date.Add(selectedStartTime.Value.TimeOfDay).AddMinutes(-60);
        }


        EndDateTime = date.Date.Add(selectedStartTime.Value.TimeOfDay);

        HasDateChanged = true;
        // The enablement refresh is posted to the main thread, like the UI-bound updates in
        // InitializeAwareAsync.
        DeviceExtensions.InvokeOnMainThreadAndForget(() => CompleteSelectionCommand.RaiseCanExecuteChanged());

      }

    }

    private async Task OnSelectStartTimeAsync()
    {

      // The start day can be chosen from MinDateTime to one year later, opening on the current
      // start.
      var selectedyDate = await dateTimePickerDialog.PickDateWithDayName(
       Translator[StringContent.Select],
       Translator[StringContent.Cancel],
       null,
       StartDateTime,
       MinDateTime,
       MinDateTime.AddYears(1)
       );

      if (selectedyDate != null)
      {

        var roundedMinDate = MinDateTime.RoundToHalfHour();

        // On iOS, a day after MinDateTime's day resets the rounded bound through WithTime with
        // DateTime.MinValue.
        if (Device.RuntimePlatform == Device.iOS && selectedyDate.Value.Date > MinDateTime.Date)
        {

          roundedMinDate = roundedMinDate.WithTime(DateTime.MinValue);

        }

        DateTime minTimeToPick = DateTime.MinValue;


        // The current start only seeds the time dialog when it is already past MinDateTime;
        // otherwise the rounded minimum seeds it.
        if (selectedyDate >= MinDateTime)
        {

          if (this.StartDateTime > MinDateTime)
          {
            minTimeToPick = selectedyDate.Value.WithTime(StartDateTime);
          }
          else
          {
            minTimeToPick = selectedyDate.Value.WithTime(DateTimeExtensions.RoundToHalfHour(roundedMinDate));
          }



        }
        else
        {

          minTimeToPick = selectedyDate.Value.WithTime(DateTimeExtensions.RoundToHalfHour(roundedMinDate));
        }


        // This is a TimeSpan from the rounded seed to the next midnight. If the seed is 14:00 and
        // rounding keeps 14:00, it is 10 hours, so the upper bound is midnight after the seed.
        var maxTimeToPick = minTimeToPick.Date.AddDays(1) - minTimeToPick.RoundToHalfHour();

        var selectedEndTime = await this.dateTimePickerDialog.PickTime(
          Translator[StringContent.Select],
          Translator[StringContent.Cancel],
          null,
          minTimeToPick,
          roundedMinDate,
          minTimeToPick.Add(maxTimeToPick),
          30
          );

        if (selectedEndTime != null)
        {

          var selectedStartDate = selectedyDate.Value.Date
            .Add(selectedEndTime.Value.TimeOfDay);

          // A new start always resets the end to one hour later, whatever end was chosen before.
          EndDateTime = selectedStartDate.AddMinutes(60);
          StartDateTime = selectedStartDate;

          HasDateChanged = true;
          DeviceExtensions.InvokeOnMainThreadAndForget(() =>
          {
            CompleteSelectionCommand.RaiseCanExecuteChanged();

          });


        }

      }

    }

    /// <summary>
    /// HasDateChanged is only ever set to true, so once enabled, completion stays enabled.
    /// </summary>
    private bool OnCompleteSelectionOkCanExecute() => HasDateChanged;


    #endregion
  }
}
