/*
 * A date field that keeps the soft keyboard hidden: every touch hides it, and lifting the finger
 * opens a DatePickerFrame with this field's date and bounds. The frame assigns Date, whose setter
 * rewrites Text in the app's full date format and raises PropertyChanged. Draw replaces the normal
 * EditText rendering with an underline and the text or hint above it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using JalvaVan.Droid.Helpers;
using JalvaVan.Helpers;

namespace JalvaVan.Droid.Controls
{
    [Register("DateTextField")]
    [DesignTimeVisible(true)]
    public class DateTextField : EditText
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime Date
        {
            get => _date;

            // Text is rewritten and PropertyChanged raised on every assignment, even when the
            // value is unchanged.
            set
            {
                _date = value;

                Text = _date.ToString(Settings.FullDateFormate);

                OnPropertyChanged(nameof(Date));
            }
        }

        public DateTime MinDate
        {
            get => _minDate;

            set => _minDate = value;
        }

        public DateTime MaxDate
        {
            get => _maxDate;

            set => _maxDate = value;
        }

        private float _lineSpacing = 8f;

        /// <summary>
        /// These defaults bypass the Date setter, so no text is shown until Date is assigned.
        /// </summary>
        private DateTime _date = DateTime.Now;
        private DateTime _minDate = DateTime.MinValue;
        private DateTime _maxDate = DateTime.MaxValue;

        #region Constructors
        public DateTextField(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Init(Context); }

        public DateTextField(Context context) : base(context) { Init(context); }

        public DateTextField(Context context, IAttributeSet attrs) : base(context, attrs) { Init(context); }

        public DateTextField(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Init(context); }
        public DateTextField(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Init(context); }
        #endregion

        #region EditText methods
        /// <summary>
        /// Converts the spacing from density-independent units to pixels, so 8 at density 2.0
        /// becomes 16. With a null context it stays 8.
        /// </summary>
        void Init(Context context)
        {
            if (context != null)
            {
                float density = context.Resources.DisplayMetrics.Density;
                _lineSpacing *= density;
            }
        }

        /// <summary>
        /// Disable focus while dislplay date picker
        /// </summary>
        public override bool RequestFocus(FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            // Hides the keyboard using the window token of the next focusable view. Returning true
            // without calling the base reports focus as handled, so the field never takes normal
            // focus.
            View view = FocusSearch(FocusSearchDirection.Forward);
            InputMethodManager imm = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(view.WindowToken, 0);

            return true;
        }

        public override bool OnTouchEvent(MotionEvent evt)
        {
            View view = FocusSearch(FocusSearchDirection.Forward);
            InputMethodManager imm = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(view.WindowToken, 0);

            // Only the finger-up action opens the picker, so one tap gives one dialog. Down and
            // move events just hide the keyboard.
            if (evt.Action == MotionEventActions.Up)
            {
                // The frame gets the current date and bounds, and Control lets it write the picked
                // date back to this field.
                DatePickerFrame picker = new DatePickerFrame
                {
                    Control = this,
                    Date = Date,
                    MinDate = MinDate,
                    MaxDate = MaxDate
                };

                AppCompatActivity relatedActivity = Utils.GetActivity(this);

                picker.Show(relatedActivity.SupportFragmentManager, "date picker");
            }

            // Returning true without calling the base consumes every touch, so the EditText's own
            // touch handling never runs.
            return true;
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override void Draw(Canvas canvas)
        {
            // The base Draw is never called. The underline spans the padded content width, one
            // pixel above the bottom padding.
            int contentWidth = Width - PaddingRight - PaddingLeft;
            int pL = PaddingLeft;
            int yOffset = Height - PaddingBottom - 1;

            Color oldColor = Paint.Color;
            Color lineDefaultColor;

            // Foreground is read only on API 23 or later. A ColorDrawable foreground sets the
            // underline color; anything else gives white.
            if ((int)Build.VERSION.SdkInt >= 23 && Foreground != null)
            {
                ColorDrawable cdLine = Foreground as ColorDrawable;
                lineDefaultColor = cdLine != null ? cdLine.Color : Android.Graphics.Color.White;
            }
            else
            {
                lineDefaultColor = Android.Graphics.Color.White;
            }

            Paint.Color = lineDefaultColor;
            canvas.DrawLine(pL, yOffset, pL + contentWidth, yOffset, Paint);

            // Each color change on the shared Paint is undone so later drawing uses the original
            // color.
            Paint.Color = oldColor;

            int l = Text.Length;
            var widths = new float[l];
            Paint.GetTextWidths(Text, 0, l, widths);

            // When the text is empty, the hint is drawn in the hint color instead. Both sit
            // _lineSpacing pixels above the underline.
            if (l > 0)
            {
                oldColor = Paint.Color;
                Paint.Color = new Color(TextColors.DefaultColor);
                canvas.DrawText(Text, 0, l, pL, yOffset - _lineSpacing, Paint);
                Paint.Color = oldColor;
            }
            else
            {
                oldColor = Paint.Color;
                Paint.Color = new Color(HintTextColors.DefaultColor);
                canvas.DrawText(Hint ?? string.Empty, 0, Hint?.Length ?? 0, pL, yOffset - _lineSpacing, Paint);
                Paint.Color = oldColor;
            }
        }
        #endregion
    }
}
