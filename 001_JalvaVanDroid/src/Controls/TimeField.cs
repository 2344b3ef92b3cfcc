/*
 * Time entry field that replaces the keyboard with a dialog of number pickers. A tap hides the
 * soft keyboard and, on release, shows pickers for hours and minutes, plus an AM/PM picker in
 * 12-hour mode, all set from Date. Minutes are limited to 00 or 30. Pressing Ok turns the picker
 * indexes back into a 24-hour time on the same day and assigns Date, which rewrites the text with
 * Settings.TimeFormate and raises PropertyChanged. The control draws its own underline and text
 * instead of calling the base drawing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using JalvaVan.Helpers;
using AlertDialog = Android.App.AlertDialog;

namespace JalvaVan.Droid.Controls
{
    [Register("TimeField")]
    [DesignTimeVisible(true)]
    public class TimeField : EditText, TimePickerDialog.IOnTimeSetListener
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gap in pixels between the underline and the text baseline. Init scales this 8 from dp,
        /// so a density of 2 gives 16.
        /// </summary>
        private float _lineSpacing = 8;
        /// <summary>
        /// Starts at the construction time; the dialog changes only the time of day.
        /// </summary>
        private DateTime _date = DateTime.Now;
        private Context _context;
        private NumberPicker _hoursPicker;
        private NumberPicker _minsPicker;
        private NumberPicker _timePeriodPicker;

        /// <summary>
        /// Every assignment rewrites the text and raises PropertyChanged, even when the value is
        /// unchanged.
        /// </summary>
        public DateTime Date
        {
            get => _date;
            set
            {
                _date = value;
                Text = _date.ToString(Settings.TimeFormate);
                OnPropertyChanged();
            }
        }

        public TimeField(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            // The JNI constructor has no context argument, so the view's own Context is used.
            Init(Context);
        }

        public TimeField(Context context) : base(context)
        {
            Init(context);
        }

        public TimeField(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public TimeField(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        public TimeField(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init(context);
        }

        /// <summary>
        /// A focus request hides the keyboard and reports success without calling the base
        /// implementation.
        /// </summary>
        public override bool RequestFocus(FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect)
        {
            var view = FocusSearch(FocusSearchDirection.Forward);

            var imm = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);

            imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);

            return true;
        }

        private void Init(Context context)
        {
            _context = context;
            if (context != null)
            {
                var scale = context.Resources.DisplayMetrics.Density;
                _lineSpacing = scale * _lineSpacing;
            }
        }

        public override bool OnTouchEvent(MotionEvent evt)
        {
            // The keyboard is hidden on every touch event, using the window of the next view
            // forward.
            var view = FocusSearch(FocusSearchDirection.Forward);
            var imm = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);

            imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);

            // The dialog opens only on release, so the press and move events of one tap open a
            // single dialog.
            if (evt.Action == MotionEventActions.Up)
            {
                var dialog = new AlertDialog.Builder(_context);

                dialog.SetView(CreateDialogView());
                dialog.SetPositiveButton("Ok", OnOkClicked);
                dialog.SetNegativeButton("Cancel", OnCancelClicked);

                dialog.Create().Show();
            }

            // Returning true consumes every touch, so the base EditText never handles it.
            return true;
        }

        private void OnCancelClicked(object sender, DialogClickEventArgs e)
        {
        }

        private void OnOkClicked(object sender, DialogClickEventArgs e)
        {
            // Pressing Ok before the pickers exist leaves Date unchanged.
            if (_hoursPicker == null || _minsPicker == null)
            {
                return;
            }

            // The period picker is found in both modes but shown only in 12-hour mode, the one mode
            // whose hour needs its AM or PM.
            if (_timePeriodPicker?.Visibility == ViewStates.Visible)
            {
                OnTimeSet(_hoursPicker.Value, _minsPicker.Value, _timePeriodPicker.Value);
                return;
            }

            OnTimeSet(_hoursPicker.Value, _minsPicker.Value);
        }

        private View CreateDialogView()
        {
            var inflater = LayoutInflater.From(_context);
            // A fresh layout is inflated for each dialog and the picker fields are replaced, so Ok
            // always reads the pickers of the latest dialog.
            var timeLayout = inflater.Inflate(Resource.Layout.TimePicker, null);
            _hoursPicker = timeLayout.FindViewById<NumberPicker>(Resource.Id.hours);
            _minsPicker = timeLayout.FindViewById<NumberPicker>(Resource.Id.mins);
            _timePeriodPicker = timeLayout.FindViewById<NumberPicker>(Resource.Id.days);

            // 12-hour mode shows hours 1 to 12 plus an AM/PM picker.
            if (!Settings.IsSetTwentyFourHourTime)
            {
                var _hourArr = new string[12];
                for (int i = 0; i < 12; i++)
                {
                    _hourArr[i] = (i + 1).ToString();
                }

                _hoursPicker.MinValue = 1;
                _hoursPicker.MaxValue = 12;
                _timePeriodPicker.Visibility = ViewStates.Visible;

                var values = new[] { "AM", "PM" };
                _timePeriodPicker.MinValue = 0;
                _timePeriodPicker.MaxValue = 1;

                _timePeriodPicker.SetDisplayedValues(values);
                _hoursPicker.SetDisplayedValues(_hourArr);

                // 24-hour values map to 12-hour ones: 15 gives 3 PM, 0 gives 12 AM, 12 gives 12
                // PM, and 1 to 11 stay AM.
                if (Date.Hour > 12)
                {
                    _timePeriodPicker.Value = 1;
                    var hour = Date.Hour - 12;
                    _hoursPicker.Value = hour;
                }
                else
                {
                    _timePeriodPicker.Value = 0;
                    _hoursPicker.Value = Date.Hour == 0 ? 12 : Date.Hour;

                    if (Date.Hour == 12)
                    {
                        _timePeriodPicker.Value = 1;
                    }
                }
            }
            else
            {
                var _hourArr = new string[24];
                for (int i = 0; i < 24; i++)
                {
                    _hourArr[i] = (i).ToString();
                }

                _hoursPicker.MinValue = 0;
                _hoursPicker.MaxValue = 23;
                // 24-hour mode shows hours 0 to 23 directly and hides the period picker, which is
                // the visibility OnOkClicked checks.
                _timePeriodPicker.Visibility = ViewStates.Gone;

                _hoursPicker.SetDisplayedValues(_hourArr);
                _hoursPicker.Value = Date.Hour;
            }

            var displayValues = new[]
            {
                "00", "30"
            };

            // The minute picker holds an index, 0 for 00 and 1 for 30, which OnTimeSet turns back
            // into minutes.
            _minsPicker.MinValue = 0;
            _minsPicker.MaxValue = 1;
            _minsPicker.SetDisplayedValues(displayValues);

            // A minute other than 0 or 30 matches neither test, so the picker keeps the value it
            // already has.
            if (Date.Minute == 30)
            {
                _minsPicker.Value = 1;
            }

            if (Date.Minute == 0)
            {
                _minsPicker.Value = 0;
            }

            return timeLayout;
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override void Draw(Android.Graphics.Canvas canvas)
        {
            // The underline is white unless, on API 23 or newer, a Foreground is set; in that case
            // the colour of that ColorDrawable is used.
            var width = Width - PaddingRight - PaddingLeft;
            var left = PaddingLeft;
            var bottom = Height - PaddingBottom - 1;

            var originalColor = Paint.Color;

            var black = Android.Graphics.Color.White;

            if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
            {
                if (Foreground != null)
                {
                    var ColorError = (Foreground as Android.Graphics.Drawables.ColorDrawable);
                    black = ColorError.Color;
                }
            }

            Paint.Color = black;

            canvas.DrawLine(left, bottom, left + width, bottom, Paint);
            Paint.Color = originalColor;

            // The text is drawn by hand at the left padding, _lineSpacing above the underline, in
            // the default text colour.
            var length = Text.Length;
            var widths = new float[length];
            Paint.GetTextWidths(Text, 0, length, widths);

            if (length > 0)
            {
                originalColor = Paint.Color;
                Paint.Color = new Android.Graphics.Color(TextColors.DefaultColor);
                canvas.DrawText(Text, 0, length, left, bottom - _lineSpacing, Paint);
                Paint.Color = originalColor;
            }
        }

        /// <summary>
        /// Listener form of the callback, which receives the minute directly rather than as a
        /// picker index.
        /// </summary>
        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            Date = new DateTime(Date.Year, Date.Month, Date.Day, hourOfDay, minute, 0);
        }

        /// <summary>
        /// 24-hour result: the hour is used as is and minute index 1 means 30, so hour 14 with
        /// index 1 gives 14:30.
        /// </summary>
        private void OnTimeSet(int hourOfDay, int minute)
        {
            var minutes = 0;
            if (minute == 1)
            {
                minutes = 30;
            }

            Date = new DateTime(Date.Year, Date.Month, Date.Day, hourOfDay, minutes, 0);
        }

        private void OnTimeSet(int hourOfDay, int minute, int timePeriod)
        {
            var minutes = 0;

            if (minute == 1)
            {
                minutes = 30;
            }

            // PM adds 12, except that 12 PM stays 12; AM maps 12 to 0. For example, 7 PM becomes
            // 19 and 12 AM becomes 0.
            if (timePeriod == 1)
            {
                hourOfDay += 12;

                if (hourOfDay == 24)
                {
                    hourOfDay = 12;
                }
            }
            else
            {
                if (hourOfDay == 12)
                {
                    hourOfDay = 0;
                }
            }

            Date = new DateTime(Date.Year, Date.Month, Date.Day, hourOfDay, minutes, 0);
        }
    }
}
