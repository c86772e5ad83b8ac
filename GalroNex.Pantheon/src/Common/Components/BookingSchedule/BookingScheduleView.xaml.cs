/*
 * Renders one day's booking schedule as a column of hour labels beside a list of 30-minute slot
 * rows, and lets the user pick a range by tapping a row or by dragging a start and an end pointer.
 * Setting BookingTimeRangesSource calls RebuildView, which builds the labels, then the rows, then
 * places the pointers. A tap proposes a one-hour range through CreateNewTimeSlotIfPossible, flags
 * the matching source entries and rebuilds the rows. A drag runs through OnTouchEffectAction.
 * Pressed saves the selected row indexes into _startFilledIndex and _endFilledIndex, Moved toggles
 * IsUserSelected on the rows, and Released writes the result back into UserSelectedTimeRange
 * through UpdateUserSelection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingScheduleView : Grid, IEnableLogger
    {
        /// <summary>
        /// Height of one 30-minute row; every pointer margin is a row index times this value.
        /// </summary>
        private const int SlotHeight = 30;
        /// <summary>
        /// Minutes per row; all conversions between durations and row counts divide by this.
        /// </summary>
        private const int TimeSlotLength = 30;
        private const int MinutesInHour = 60;
        /// <summary>
        /// Used both as the pointers' horizontal inset and as the start pointer's vertical offset
        /// above its row.
        /// </summary>
        private const int PointerSideMargin = 10;

        /// <summary>
        /// Composite format with {0} as the range start and {1} as its end; built once in the
        /// constructor.
        /// </summary>
        private readonly string _timeSlotFormat;
        /// <summary>
        /// Length of a range proposed by a tap, and the duration checked against non-editable
        /// entries.
        /// </summary>
        private readonly TimeSpan DefaultBookingTime = TimeSpan.FromHours(1);
        private readonly TouchTrackingEffect _startTouchEffect;
        private readonly TouchTrackingEffect _endTouchEffect;
        /// <summary>
        /// Last set of hour labels; compared with each new set so the label column is only
        /// recreated when its text changes.
        /// </summary>
        private List<string> _oldScheduleTimesSource = new List<string>();
        /// <summary>
        /// Label column currently in scheduleView, kept so it can be removed before its replacement
        /// is added.
        /// </summary>
        private CustomCollectionView _scheduleTimeDisplay;
        /// <summary>
        /// 60 units per hour label, e.g. 10 labels give 600; sizes both the label column and the
        /// row list and bounds pointer drags.
        /// </summary>
        private int _totalHeight;
        /// <summary>
        /// First and last user-selected row at the moment a drag was pressed, or -1 when none; drag
        /// maths measures from these and CheckIfTimeRangeChanged compares against them.
        /// </summary>
        private int _startFilledIndex;
        private int _endFilledIndex;

        public BookingScheduleView()
        {
            // Must run first because startPointer, endPointer and schedule are elements created by
            // the XAML.
            InitializeComponent();

            _startTouchEffect = new TouchTrackingEffect();
            _endTouchEffect = new TouchTrackingEffect();
            // Both pointers share one handler, which tells them apart by comparing the sender with
            // startPointer.
            _startTouchEffect.TouchAction += OnTouchEffectAction;
            _endTouchEffect.TouchAction += OnTouchEffectAction;

            startPointer.Effects.Add(_startTouchEffect);
            endPointer.Effects.Add(_endTouchEffect);

            // Width is read once, from the main page at construction time.
            WidthRequest = Application.Current.MainPage.Width;

            var chevron = FlowDirectionHelper.Instance.IsRightToLeft ? "←" : "→";
            // Uses the thread's culture, not the bound CurrentCulture property: cultures without
            // an AM designator get 24-hour times, others 12-hour times with the designator.
            var timeFormat = string.IsNullOrEmpty(CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator)
                ? @"HH\:mm"
                : @"hh\:mm tt";

            // Left to right this yields "{0:hh\:mm tt} → {1:hh\:mm tt}", e.g. "09:00 AM → 10:00
            // AM"; right to left the end time is printed first with a left arrow.
            _timeSlotFormat = FlowDirectionHelper.Instance.IsRightToLeft
                ? $"{{1:{timeFormat}}} {chevron} {{0:{timeFormat}}}"
                : $"{{0:{timeFormat}}} {chevron} {{1:{timeFormat}}}";
            // Returns early while both day bounds are still zero.
            BuildScheduleTimesDisplay();
            // Tapping a row hands the row's Grid to ItemClicked.
            schedule.ItemClickedCommand = new Command<Grid>(ItemClicked);
        }

        ~BookingScheduleView()
        {
            // Detaches the handlers that the constructor attached.
            _startTouchEffect.TouchAction -= OnTouchEffectAction;
            _endTouchEffect.TouchAction -= OnTouchEffectAction;
        }

        #region BindableProperties

        #region SelectedCommand

        /// <summary>
        /// Executed with UserSelectedTimeRange each time a selection is committed.
        /// </summary>
        public static readonly BindableProperty SelectedCommandProperty =
            BindableProperty.Create(nameof(SelectedCommand),
                typeof(ICommand),
                typeof(BookingScheduleView),
                null,
                BindingMode.TwoWay);

        public ICommand SelectedCommand
        {
            get => (ICommand)GetValue(SelectedCommandProperty);
            set => SetValue(SelectedCommandProperty, value);
        }
        #endregion

        #region SetScrollCommand

        /// <summary>
        /// Executed with false when a drag is pressed and with true after it is released, so the
        /// host can hold scrolling still during a drag.
        /// </summary>
        public static readonly BindableProperty SetScrollCommandProperty =
            BindableProperty.Create(nameof(SetScrollCommand),
                typeof(ICommand),
                typeof(BookingScheduleView),
                null,
                BindingMode.TwoWay);

        public ICommand SetScrollCommand
        {
            get => (ICommand)GetValue(SetScrollCommandProperty);
            set => SetValue(SetScrollCommandProperty, value);
        }
        #endregion

        #region CurrentCulture

        /// <summary>
        /// Culture used to format the hour labels; changing it does not rebuild them by itself.
        /// </summary>
        public static readonly BindableProperty CurrentCultureProperty =
            BindableProperty.Create(nameof(CurrentCulture),
                typeof(CultureInfo),
                typeof(BookingScheduleView),
                null,
                BindingMode.TwoWay);

        public CultureInfo CurrentCulture
        {
            get => (CultureInfo)GetValue(CurrentCultureProperty);
            set => SetValue(CurrentCultureProperty, value);
        }
        #endregion

        #region BookingTimeRangesSource

        /// <summary>
        /// Replacing the list rebuilds labels, rows and pointers; flag changes made inside the list
        /// do not, which is why the selection code calls BuildScheduleTimeSlots itself.
        /// </summary>
        public static readonly BindableProperty BookingTimeRangesSourceProperty =
            BindableProperty.Create(nameof(BookingTimeRangesSource),
                typeof(List<BookingTimeRange>),
                typeof(BookingScheduleView),
                propertyChanged: (v, o, n) =>
                {
                    (v as BookingScheduleView)?.RebuildView();
                },
                defaultBindingMode: BindingMode.TwoWay);

        public List<BookingTimeRange> BookingTimeRangesSource
        {
            get => (List<BookingTimeRange>)GetValue(BookingTimeRangesSourceProperty);
            set => SetValue(BookingTimeRangesSourceProperty, value);
        }
        #endregion

        #region MaxBookingTime

        /// <summary>
        /// Defaults to two hours; caps drags in GetNewSelectedTimeRange and trims ranges in
        /// ShouldSetTimeRangeStart.
        /// </summary>
        public static readonly BindableProperty MaxBookingTimeProperty =
            BindableProperty.Create(nameof(MaxBookingTime),
                typeof(TimeSpan),
                typeof(BookingScheduleView),
                TimeSpan.FromHours(2),
                BindingMode.TwoWay);

        public TimeSpan MaxBookingTime
        {
            get => (TimeSpan)GetValue(MaxBookingTimeProperty);
            set => SetValue(MaxBookingTimeProperty, value);
        }
        #endregion

        #region StartOfTheDay

        /// <summary>
        /// A change here only rebuilds the hour labels, not the rows.
        /// </summary>
        public static readonly BindableProperty StartOfTheDayProperty =
            BindableProperty.Create(nameof(StartOfTheDay),
                typeof(TimeSpan),
                typeof(BookingScheduleView),
                propertyChanged: (v, o, n) =>
                {
                    (v as BookingScheduleView).BuildScheduleTimesDisplay();
                },
                defaultBindingMode: BindingMode.TwoWay);

        public TimeSpan StartOfTheDay
        {
            get => (TimeSpan)GetValue(StartOfTheDayProperty);
            set => SetValue(StartOfTheDayProperty, value);
        }
        #endregion

        #region EndOfTheDay

        public static readonly BindableProperty EndOfTheDayProperty =
            BindableProperty.Create(nameof(EndOfTheDay),
                typeof(TimeSpan),
                typeof(BookingScheduleView),
                propertyChanged: (v, o, n) =>
                {
                    (v as BookingScheduleView).BuildScheduleTimesDisplay();
                },
                defaultBindingMode: BindingMode.TwoWay);

        public TimeSpan EndOfTheDay
        {
            get => (TimeSpan)GetValue(EndOfTheDayProperty);
            set => SetValue(EndOfTheDayProperty, value);
        }
        #endregion

        #region UserSelectedTimeRange

        /// <summary>
        /// Current selection; ItemClicked replaces the instance, while UpdateUserSelection changes
        /// its fields in place.
        /// </summary>
        public static readonly BindableProperty UserSelectedTimeRangeProperty =
            BindableProperty.Create(nameof(UserSelectedTimeRange),
                typeof(BookingTimeRange),
                typeof(BookingScheduleView),
                defaultBindingMode: BindingMode.TwoWay);

        public BookingTimeRange UserSelectedTimeRange
        {
            get => (BookingTimeRange)GetValue(UserSelectedTimeRangeProperty);
            set => SetValue(UserSelectedTimeRangeProperty, value);
        }
        #endregion

        #region Date

        /// <summary>
        /// The default is taken once, when this static field is initialised; Date turns a time of
        /// day into a full DateTime.
        /// </summary>
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date),
                typeof(DateTime),
                typeof(BookingScheduleView),
                DateTime.UtcNow.Date,
                BindingMode.TwoWay);

        public DateTime Date
        {
            get => (DateTime)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }
        #endregion

        #region ShowUnavailableLabel

        /// <summary>
        /// When true, BuildScheduleTimeSlots marks the first range of each run of non-editable
        /// ranges.
        /// </summary>
        public static readonly BindableProperty ShowUnavailableLabelProperty =
            BindableProperty.Create(nameof(ShowUnavailableLabel),
                typeof(bool),
                typeof(BookingScheduleView),
                defaultBindingMode: BindingMode.TwoWay);

        public bool ShowUnavailableLabel
        {
            get => (bool)GetValue(ShowUnavailableLabelProperty);
            set => SetValue(ShowUnavailableLabelProperty, value);
        }
        #endregion

        #endregion

        #region ItemClicked
        private void ItemClicked(Grid item)
        {
            this.Log().LogMethodStart();
            // The tapped row's SlotTime, a time of day, is the proposed start.
            var startTime = (((item.BindingContext as BookingSlot)) as TimeSlot).SlotTime;
            var slot = CreateNewTimeSlotIfPossible(BookingTimeRangesSource, startTime);

            var isValidSlotClicked = false;

            // A proposal lying wholly inside the current selection is ignored; with no selection
            // IntersectTimeSlots returns false, so a first tap is accepted.
            if (slot is not null
                && !IntersectTimeSlots(slot, UserSelectedTimeRange))
            {
                isValidSlotClicked = true;
                MarkUserSelected(slot);
                UserSelectedTimeRange = slot;
                ExecuteSelectCommandSafely();
            }

            // Rows are rebuilt even when the tap was rejected, so the list always reflects the
            // source flags.
            BuildScheduleTimeSlots();

            if (isValidSlotClicked && UserSelectedTimeRange is not null)
            {
                // Pointers are placed around the new range's first row; e.g. index 4 gives tops
                // 110 and 170, which matches GetPointerTopMargin for the end row 5. Index 0 is
                // placed as if it were 1.
                var pointerIndex = (schedule.ItemsSource as List<EmptySlot>).FindIndex(f => f.SlotTime == slot.BeginningDateTime.TimeOfDay);

                startPointer.Margin = new Thickness(10, ((pointerIndex == 0 ? 1 : pointerIndex) * SlotHeight) - PointerSideMargin, 0, 0);
                endPointer.Margin = new Thickness(0, ((pointerIndex == 0 ? 1 : pointerIndex) * SlotHeight) + 50, PointerSideMargin, 0);
            }
            this.Log().LogMethodEnd();
        }
        #endregion

        #region UpdateUserSelection
        private void UpdateUserSelection(IEnumerable<EmptySlot> slots)
        {
            // When the first and last selected rows equal the ones saved at press, nothing is
            // committed and scrolling is only re-enabled.
            if (!CheckIfTimeRangeChanged(slots.ToList()))
            {
                SetScrollCommand.SafeExecute(true);
                return;
            }

            // Selected rows are read in list order: the first gives the start and the count times
            // 30 gives the length, e.g. three rows from 10:00 give 10:00 for 90 minutes.
            var newUserSelectedTimes = slots.Where(w => w is BookingSlot { IsUserSelected: true });

            if (newUserSelectedTimes.Any())
            {
                var beginningDateTime = newUserSelectedTimes.First().SlotTime;
                var takes = TimeSpan.FromMinutes(TimeSlotLength * newUserSelectedTimes.Count());

                // Updates UserSelectedTimeRange in place, or leaves it unchanged when the new span
                // hits a non-editable entry; the source flags are then re-derived from it.
                ShouldSetTimeRangeStart(UserSelectedTimeRange, beginningDateTime, takes);

                MarkUserSelected(UserSelectedTimeRange);
                ExecuteSelectCommandSafely();

                BuildScheduleTimeSlots();

                SetScrollCommand.SafeExecute(true);
            }
        }
        #endregion

        private void ExecuteSelectCommandSafely()
        {
            SelectedCommand.SafeExecute(UserSelectedTimeRange);
        }

        private void MarkUserSelected(BookingTimeRange timeRange)
        {
            // Without a source there is nothing to flag.
            if (BookingTimeRangesSource is null) return;

            // All previous flags are cleared so only one selection is marked.
            foreach (var booking in BookingTimeRangesSource.Where(x => x.IsUserSelected))
                booking.IsUserSelected = false;

            // One source entry is flagged per 30 minutes whose start equals the selection start
            // plus i times 30; e.g. 10:00 for 60 minutes flags the 10:00 and 10:30 entries, and
            // entries not found are skipped.
            var slotsCount = Convert.ToInt32(timeRange.Takes.TotalMinutes / TimeSlotLength);

            for (var i = 0; i < slotsCount; i++)
            {
                var timeSlot = BookingTimeRangesSource?.Find(x => x.BeginningDateTime == timeRange.BeginningDateTime.AddMinutes(i * TimeSlotLength));
                if (timeSlot is not null) timeSlot.IsUserSelected = true;
            }
        }

        private void RebuildView()
        {
            // Order matters: the label build sets _totalHeight before the row build uses it, and
            // UpdatePointers reads the rows the row build assigned.
            BuildScheduleTimesDisplay();
            BuildScheduleTimeSlots();
            UpdatePointers();
        }

        public void BuildScheduleTimesDisplay()
        {
            // Both bounds at zero means the day has not been set yet.
            if (StartOfTheDay == TimeSpan.Zero && EndOfTheDay == TimeSpan.Zero)
                return;

            // A start off the hour is rounded up, e.g. 08:30 becomes 09:00; with EndOfTheDay 17:00
            // endHour is 8, giving nine labels 09:00 to 17:00 and a _totalHeight of 540.
            var minutesInStartHour = StartOfTheDay.TotalMinutes % MinutesInHour;
            var startHour = IsBeginningOfTheHour(StartOfTheDay)
                ? StartOfTheDay
                : StartOfTheDay.Add(TimeSpan.FromMinutes(MinutesInHour - minutesInStartHour));
            var endHour = (EndOfTheDay - startHour).TotalMinutes / MinutesInHour;

            var scheduleTimesSource = new List<string>();
            // The bound is inclusive so the end hour gets a label; a fractional endHour such as
            // 7.5 stops at 7.
            for (int i = 0; i <= endHour; i++)
            {
                var currentSchedulerHour = startHour.Add(TimeSpan.FromHours(i));
                // DateTime.Today only carries the time of day so it can be formatted with
                // CurrentCulture.
                scheduleTimesSource.Add(DateTime.Today.Add(currentSchedulerHour).ToShortTimeFormat(CurrentCulture));
            }

            if (!scheduleTimesSource.SequenceEqual(_oldScheduleTimesSource))
            {
                _oldScheduleTimesSource = scheduleTimesSource;
                _totalHeight = MinutesInHour * scheduleTimesSource.Count;

                // The old column is removed before the new one is added, so cell 0,0 holds a
                // single label column.
                DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                {
                    var scheduleTimeDisplay = new CustomCollectionView()
                    {
                        IsScrollingEnabled = false,
                        ItemTemplate = TimeDisplayTemplate,
                        WidthRequest = 80.5,
                        HeightRequest = _totalHeight,
                        ItemsSource = scheduleTimesSource
                    };
                    if (_scheduleTimeDisplay is not null)
                        scheduleView.Children.Remove(_scheduleTimeDisplay);
                    _scheduleTimeDisplay = scheduleTimeDisplay;
                    scheduleView.Children.Add(scheduleTimeDisplay, 0, 0);
                });
            }
        }

        public void BuildScheduleTimeSlots()
        {
            var ranges = BookingTimeRangesSource ?? new List<BookingTimeRange>();
            var scheduleTimeSlotsSource = new List<EmptySlot>();
            // Cursor marking where the next gap starts; it moves to the end of each range in turn.
            var startOftheDayFullHour = StartOfTheDay;

            // A day starting on the hour gets a disabled filler row at the top, which shifts every
            // later row index by one.
            if (IsBeginningOfTheHour(startOftheDayFullHour))
            {
                AddDisabledTimeSlot(scheduleTimeSlotsSource);
            }

            // Ranges are sorted by start so gaps are filled in time order.
            var orderedRanges = ranges.OrderBy(x => x.BeginningDateTime).ToList();

            List<BookingTimeRange> disabledTimeRanges = null;
            if (ShowUnavailableLabel)
            {
                // Pairs each range with its successor and keeps a non-editable range whose
                // predecessor is editable; e.g. editable, locked, locked, editable, locked keeps
                // the second and fifth.
                disabledTimeRanges = orderedRanges
                    .Zip(orderedRanges.Skip(1), (current, next) => new { current, next })
                    .Where(x => x.next is not null && x.next.NotEditable && !x.current.NotEditable)
                    .Select(x => x.next)
                    .ToList();

                // The first range has no predecessor, so it is checked on its own.
                if (orderedRanges.Count > 0 && orderedRanges[0].NotEditable)
                {
                    disabledTimeRanges.Add(orderedRanges[0]);
                }
            }

            foreach (var range in orderedRanges)
            {
                // Fills the gap from the cursor to the range start with empty rows; a start at or
                // before the cursor adds none.
                FillEmptySlots(scheduleTimeSlotsSource, startOftheDayFullHour, range.BeginningDateTime.TimeOfDay);

                var beginningDateTime = range.BeginningDateTime;
                // Only the time of day of the end is kept, so a range ending at midnight sets the
                // cursor to zero.
                var endDateTime = beginningDateTime.Add(range.Takes);

                startOftheDayFullHour = endDateTime.TimeOfDay;

                scheduleTimeSlotsSource.Add(new BookingSlot
                {
                    Message = string.Format(_timeSlotFormat, range.BeginningDateTime, endDateTime),
                    ShouldSeparate = IsBeginningOfTheHour(range.BeginningDateTime.TimeOfDay),
                    SlotTime = range.BeginningDateTime.TimeOfDay,
                    HeightRequest = SlotHeight * AmountOfTimeSlotsInTheSpan(range.Takes),
                    IsDisabled = range.NotEditable,
                    IsUserSelected = range.IsUserSelected,
                    ShowUnavailableLabel = ShowUnavailableLabel && disabledTimeRanges != null && disabledTimeRanges.Contains(range)
                });
            }

            // A zero cursor, as after a range ending at midnight or with StartOfTheDay zero and no
            // ranges, skips the trailing fill.
            if (startOftheDayFullHour != TimeSpan.Zero)
                FillEmptySlots(scheduleTimeSlotsSource, startOftheDayFullHour, EndOfTheDay);

            // A day ending on the hour gets a trailing disabled row with a separator.
            if (IsBeginningOfTheHour(EndOfTheDay))
            {
                AddDisabledTimeSlot(scheduleTimeSlotsSource, true);
            }

            // The list and its height are assigned on the main thread; the height reuses the value
            // from the label build.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
            {
                schedule.HeightRequest = _totalHeight;
                schedule.ItemsSource = scheduleTimeSlotsSource;
            });
        }

        #region ScheduleTimeLabels
        private void AddDisabledTimeSlot(List<EmptySlot> list, bool isBeginningOfTheHour = false)
        {
            // Disabled rows carry no SlotTime, and GetUpdatableTimeSlots refuses any drag that
            // would cover one.
            list.Add(new EmptySlot()
            {
                IsDisabled = true,
                ShouldSeparate = isBeginningOfTheHour
            });
        }

        private int AmountOfTimeSlotsInTheSpan(TimeSpan timeSpan)
        {
            // Truncates toward zero, e.g. 45 minutes gives 1 row.
            return (int)(timeSpan.TotalMinutes / TimeSlotLength);
        }

        private bool IsBeginningOfTheHour(TimeSpan time)
        {
            // E.g. 09:30 is 570 minutes, 570 % 60 is 30, so false.
            return time.TotalMinutes % MinutesInHour == 0;
        }
        #endregion

        #region ScheduleSlots

        private BookingTimeRange CreateNewTimeSlotIfPossible(List<BookingTimeRange> ranges, TimeSpan desiredStartTime)
        {
            if (ranges == null)
                return null;

            // Finds the gap from the tapped start to the next range start, or to EndOfTheDay when
            // it is the last; with an empty source the gap runs to EndOfTheDay.
            var startedSlots = ranges.Select(x => x.BeginningDateTime.TimeOfDay).ToList();
            startedSlots = startedSlots.OrderBy(x => x.Ticks).ToList();
            var desiredStartedSlotIndex = startedSlots.IndexOf(desiredStartTime);
            var timeToNextSlot = TimeSpan.Zero;
            var nextIndex = desiredStartedSlotIndex + 1;
            if (nextIndex != startedSlots.Count)
                timeToNextSlot = startedSlots[nextIndex] - desiredStartTime;

            if (nextIndex == startedSlots.Count)
                timeToNextSlot = EndOfTheDay - desiredStartTime;

            var desiredEndTime = desiredStartTime.Add(DefaultBookingTime);
            // When the next range starts within 30 minutes, the tentative end is pushed 30 minutes
            // later.
            if (timeToNextSlot <= TimeSpan.FromMinutes(TimeSlotLength))
                desiredEndTime += TimeSpan.FromMinutes(TimeSlotLength);

            // When the hour from the tap covers a non-editable entry or runs past the source, the
            // start moves back one row. E.g. a tap at 16:30 with the day ending at 17:00 finds one
            // entry, needs two, and retries from 16:00.
            if (IsOverlapWithDisabledFields(Date.Date.Add(desiredStartTime), DefaultBookingTime))
            {
                desiredEndTime -= TimeSpan.FromMinutes(TimeSlotLength);
                desiredStartTime -= TimeSpan.FromMinutes(TimeSlotLength);
            }

            if (desiredEndTime > EndOfTheDay)
            {
                desiredEndTime = EndOfTheDay;
            }

            // The returned range always lasts DefaultBookingTime from the possibly shifted start;
            // desiredEndTime only gates it. In the 16:30 example the gap is 30 minutes, so 16:00
            // to 17:00 is returned if both entries are editable.
            if (timeToNextSlot.TotalMinutes >= TimeSlotLength && desiredEndTime <= EndOfTheDay)
            {
                if (!IsOverlapWithDisabledFields(Date.Date.Add(desiredStartTime), DefaultBookingTime))
                {
                    return new BookingTimeRange()
                    {
                        BeginningDateTime = Date.Add(desiredStartTime),
                        Takes = DefaultBookingTime,
                        IsUserSelected = true,
                    };
                }
            }

            return null;
        }

        private void FillEmptySlots(List<EmptySlot> collection, TimeSpan from, TimeSpan to)
        {
            // A fractional count still adds a whole row, e.g. 09:00 to 10:15 gives 2.5 and three
            // rows 09:00, 09:30, 10:00; a zero or negative span adds none.
            var amount = (to - from).TotalMinutes / TimeSlotLength;

            for (int i = 0; i < amount; i++)
            {
                var currentTime = from.Add(TimeSpan.FromMinutes(i * TimeSlotLength));

                collection.Add(new EmptySlot()
                {
                    ShouldSeparate = IsBeginningOfTheHour(currentTime),
                    SlotTime = currentTime,
                });
            }
        }

        private void ShouldSetTimeRangeStart(BookingTimeRange range, TimeSpan newStart, TimeSpan takes)
        {
            // Keeps the selection's end when it exceeds MaxBookingTime: the start moves later by
            // the excess, e.g. 10:00 for 150 minutes with a 120-minute cap becomes 10:30 for 120
            // minutes.
            var newStartDateTime = Date.Add(newStart);

            if (takes > MaxBookingTime)
            {
                newStartDateTime += (takes - MaxBookingTime);
                takes -= (takes - MaxBookingTime);
            }

            // On a clash the range is left as it was.
            if (IsOverlapWithDisabledFields(newStartDateTime, takes))
            {
                return;
            }

            range.BeginningDateTime = newStartDateTime;
            range.Takes = takes;
        }

        private bool IsOverlapWithDisabledFields(DateTime newBeginingOfTime, TimeSpan newTakes)
        {
            if (BookingTimeRangesSource is null) return false;

            // Source entries are treated as consecutive 30-minute slots in list order: entries
            // starting at or after the given time are taken up to the needed count.
            var amountOfSlots = Convert.ToInt32(newTakes.TotalMinutes / TimeSlotLength);

            var frames = BookingTimeRangesSource.Where(x => x.BeginningDateTime >= newBeginingOfTime).Take(amountOfSlots).ToList();

            // Fewer entries than needed, e.g. near the end of the day, also count as an overlap.
            return frames.Exists(x => x.NotEditable) || frames.Count < amountOfSlots;
        }
        #endregion

        #region TimeSlotExtentions

        /// <summary>
        /// Check if the new time slot 
        /// intersects with the user selected time slot
        /// </summary>
        /// <param name="newSlot">New generate time slot</param>
        /// <param name="oldSlot">User selected time slot</param>
        private bool IntersectTimeSlots(BookingTimeRange newSlot, BookingTimeRange oldSlot)
        {
            // Two nulls count as intersecting and one null as not.
            if (newSlot is null && oldSlot is null) return true;
            if (newSlot is null || oldSlot is null) return false;

            var newSlotEndTime = newSlot.BeginningDateTime + newSlot.Takes;
            var oldSlotEndTime = oldSlot.BeginningDateTime + oldSlot.Takes;

            // This is containment rather than overlap: true only when the new range lies fully
            // inside the old one.
            return newSlot.BeginningDateTime >= oldSlot.BeginningDateTime && newSlotEndTime <= oldSlotEndTime;
        }

        /// <summary>
        /// Event handling for user interactive pointer effect
        /// </summary>
        private void OnTouchEffectAction(object sender, TouchActionEventArgs args)
        {
            var pointer = sender as StackLayout;
            var isStartPointer = pointer == startPointer;
            // A non-positive Y in the touch location is treated as an upward move.
            var isMoveToTop = args.Location.Y <= 0;

            int leftMargin = isStartPointer ? PointerSideMargin : 0;
            int rightMargin = isStartPointer ? 0 : PointerSideMargin;

            var slots = ((schedule.ItemsSource as List<EmptySlot>));
            // First selected row for the start pointer or last for the end pointer, computed
            // before this event changes any flags; -1 when nothing is selected.
            var updatedIndex = GetUpdatedIndex(isStartPointer, slots);

            switch (args.Type)
            {
                case TouchActionType.Pressed:
                    // Saves the selection bounds that the Moved steps measure from, then suspends
                    // scrolling.
                    SetStartAndEndSlotIndexes(slots);
                    SetScrollCommand.SafeExecute(false);
                    break;

                case TouchActionType.Moved:

                    // New top is the pointer's current top plus the finger's offset from it.
                    var updatedTopMargin = pointer.Margin.Top + args.Location.Y;

                    // If the pointer is still in the scheduler area
                    if (!CheckIfPointerInSchedulerArea(updatedTopMargin) && !CheckIfPointerInBookableArea(isStartPointer, updatedTopMargin))
                    {
                        var elementIndex = GetSlotIndex(isStartPointer, isMoveToTop, updatedTopMargin);

                        if (elementIndex >= 0 && elementIndex <= slots.Count)
                        {
                            var updatableSlots = GetUpdatableTimeSlots(isStartPointer, isMoveToTop, slots, updatedIndex, elementIndex);

                            // Return if there is disabled slot
                            if (updatableSlots.Exists(s => s.IsDisabled)) return;

                            // Check if the new time range isn't greater than the max time range
                            if (GetNewSelectedTimeRange(isStartPointer, elementIndex) > MaxBookingTime) return;

                            // Flags change before the pointer moves, so a move stopped by an
                            // earlier check leaves both untouched.
                            UpdateTimeSlots(isStartPointer, isMoveToTop, updatableSlots);

                            pointer.Margin = new Thickness(leftMargin, updatedTopMargin, rightMargin, 0);
                        }
                    }

                    break;

                case TouchActionType.Released:

                    // On release the pointer snaps to the edge of the first or last selected row
                    // as they stand after the moves.
                    var topMargin = GetPointerTopMargin(isStartPointer, updatedIndex);
                    pointer.Margin = new Thickness(leftMargin, topMargin, rightMargin, 0);

                    // Commits the new selection, or just re-enables scrolling when nothing
                    // changed.
                    UpdateUserSelection(slots);

                    break;
            }
        }

        /// <summary>
        /// Get updated index by pointer type
        /// </summary>
        /// <param name="isStartPointer">Pointer type</param>
        /// <param name="slots">Updated collection</param>
        /// <returns>Last user selected element index of pointer type or zero</returns>
        private int GetUpdatedIndex(bool isStartPointer, List<EmptySlot> slots)
        {
            // Returns -1 when no row is selected.
            return isStartPointer
                        ? slots.FindIndex(f => (f as BookingSlot)?.IsUserSelected ?? false)
                        : slots.FindLastIndex(f => (f as BookingSlot)?.IsUserSelected ?? false);
        }

        private void SetStartAndEndSlotIndexes(List<EmptySlot> slots)
        {
            // Set indexes for current selected range 
            _startFilledIndex = slots.FindIndex(f => (f as BookingSlot)?.IsUserSelected ?? false);
            _endFilledIndex = slots.FindLastIndex(f => (f as BookingSlot)?.IsUserSelected ?? false);
        }

        /// <summary>
        /// Get slots to update selection state
        /// </summary>
        /// <param name="isStartPointer">Start is or end pointer</param>
        /// <param name="isMoveToTop">Move to top or bottom</param>
        /// <param name="slots">Slots collection</param>
        /// <param name="updatedIndex">Index before pointer move</param>
        /// <param name="elementIndex">Index after pointer move</param>
        private List<EmptySlot> GetUpdatableTimeSlots(bool isStartPointer, bool isMoveToTop, List<EmptySlot> slots, int updatedIndex, int elementIndex)
        {
            // E.g. selection rows 5 to 6: dragging the start pointer up to row 3 returns rows 3
            // and 4; dragging the end pointer down to row 8 returns rows 7 and 8, counted from
            // _startFilledIndex plus 2.
            List<EmptySlot> updatableSlots = new();

            if (isStartPointer)
            {
                var startFilledSlotsCount = GetStartFilledSlotsCount(isMoveToTop, updatedIndex, elementIndex);

                if (startFilledSlotsCount > 0)
                {
                    // Moving up takes rows from the new index toward the saved end; moving down
                    // takes rows from the current first selected row to the new index inclusive.
                    updatableSlots = isMoveToTop
                        ? slots.GetRange(elementIndex, startFilledSlotsCount)
                        : slots.GetRange(updatedIndex, startFilledSlotsCount);
                }
            }
            else
            {
                var endFilledSlotsCount = GetEndFilledSlotsCount(isMoveToTop, updatedIndex, elementIndex);
                if (endFilledSlotsCount > 0)
                {
                    // Moving the end pointer up takes rows from the new index to the current last
                    // selected row, e.g. last row 8 and index 7 give rows 7 and 8.
                    updatableSlots = isMoveToTop
                        ? slots.GetRange(elementIndex, endFilledSlotsCount)
                        : slots.GetRange(_startFilledIndex + 2, endFilledSlotsCount);
                }
            }

            return updatableSlots;
        }

        /// <summary>
        /// Update user selected state for slots
        /// </summary>
        private void UpdateTimeSlots(bool isStartPointer, bool isMoveToTop, List<EmptySlot> updatableSlots)
        {
            // Start pointer up and end pointer down add rows; the other two directions remove
            // them. Rows that are not BookingSlot are skipped.
            foreach (var slot in updatableSlots)
            {
                if (slot is BookingSlot bookingSlot)
                {
                    if (isStartPointer && isMoveToTop)
                    {
                        bookingSlot.IsUserSelected = true;
                    }
                    else if (!isStartPointer && !isMoveToTop)
                    {
                        bookingSlot.IsUserSelected = true;
                    }
                    else
                    {
                        bookingSlot.IsUserSelected = false;
                    }
                }
            }
        }

        private int GetPointerTopMargin(bool isStartPointer, int updatedIndex)
        {
            // E.g. row 4 gives 110 for the start pointer and 140 for the end pointer.
            return (updatedIndex * SlotHeight) + (isStartPointer ? -PointerSideMargin : 20);
        }

        /// <summary>
        /// Get index of slot where
        /// New margin should be set
        /// </summary>
        private int GetSlotIndex(bool isStartPointer, bool isMoveToTop, double topMargin)
        {
            // The index is the padded top divided by the row height, truncated; e.g. the start
            // pointer moving up to 95 gives 115 / 30, so row 3.
            var pageby = GetPaggingY(isStartPointer, isMoveToTop);
            var index = (topMargin + pageby) / SlotHeight;
            return (int)index;
        }

        private bool CheckIfPointerInBookableArea(bool isStartPointer, double topMargin)
        {
            // True when the pointers would come closer than two rows (60 units); the caller then
            // refuses the move.
            return (isStartPointer && endPointer.Margin.Top - topMargin < SlotHeight * 2) ||
                   (!isStartPointer && topMargin - startPointer.Margin.Top < SlotHeight * 2);
        }

        private bool CheckIfPointerInSchedulerArea(double topMargin)
        {
            // True when the top is at or above 20 or within 10 of the bottom; the caller then
            // refuses the move.
            return topMargin <= 20 || topMargin >= _totalHeight - PointerSideMargin;
        }

        /// <summary>
        /// Get paging for calculate new
        /// Pointer Top position
        /// </summary>
        private int GetPaggingY(bool isStartPointer, bool isMoveToTop)
        {
            // Required for correct page cursor
            if (isMoveToTop)
            {
                // Upward moves add 20, end pointer downward moves add nothing, start pointer
                // downward moves subtract 10.
                return 20;
            }

            if (!isStartPointer)
            {
                return 0;
            }

            return -PointerSideMargin;
        }

        private int GetStartFilledSlotsCount(bool isMoveToTop, int updatedIndex, int elementIndex)
        {
            if (!isMoveToTop)
            {
                // Moving down covers the rows from the current first selected row to the new index
                // inclusive.
                return elementIndex - updatedIndex + 1;
            }
            return _endFilledIndex - elementIndex - 1;
        }

        private int GetEndFilledSlotsCount(bool isMoveToTop, int updatedIndex, int elementIndex)
        {
            if (isMoveToTop)
            {
                // When the end pointer comes within one row of the saved start, nothing is
                // removed.
                if (elementIndex - _startFilledIndex <= 1)
                {
                    return 0;
                }
                return updatedIndex - elementIndex + 1;
            }
            return elementIndex - _startFilledIndex - 1;
        }

        /// <summary>
        /// Get new selected time range that will be set to user
        /// </summary>
        /// <param name="isStartPointer">Start or end pointer</param>
        /// <param name="elementIndex">New element index</param>
        private TimeSpan GetNewSelectedTimeRange(bool isStartPointer, int elementIndex)
        {
            // Measures from the bound saved at press, e.g. a saved end of 8 with the start pointer
            // at row 5 spans four rows, so 120 minutes.
            var index = isStartPointer
                ? _endFilledIndex - elementIndex
                : elementIndex - _startFilledIndex;

            return TimeSpan.FromMinutes(TimeSlotLength * (index + 1));
        }

        private bool CheckIfTimeRangeChanged(List<EmptySlot> slots)
        {
            var updatedStartFilledIndex = slots.FindIndex(f => (f as BookingSlot)?.IsUserSelected ?? false);
            var updatedEndFilledIndex = slots.FindLastIndex(f => (f as BookingSlot)?.IsUserSelected ?? false);

            // Compares the current first and last selected rows with the ones saved at press.
            return updatedStartFilledIndex != _startFilledIndex || updatedEndFilledIndex != _endFilledIndex;
        }

        private void UpdatePointers()
        {
            // Pointers move only when there is a selection; they are placed from the flagged rows,
            // not from the selection's times.
            if (UserSelectedTimeRange is not null)
            {
                var slots = (schedule.ItemsSource as List<EmptySlot>);

                var startIndexOfTheUserRange = GetUpdatedIndex(true, slots);
                var endIndexOfTheUserRange = GetUpdatedIndex(false, slots);

                // Uses the same formulas as ItemClicked and GetPointerTopMargin, e.g. rows 4 to 5
                // give tops 110 and 170.
                startPointer.Margin = new Thickness(10, ((startIndexOfTheUserRange == 0 ? 1 : startIndexOfTheUserRange) * SlotHeight) - PointerSideMargin, 0, 0);
                endPointer.Margin = new Thickness(0, GetPointerTopMargin(false, endIndexOfTheUserRange), 10, 0);
            }
        }
        #endregion
    }
}
