using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace JalvaVan.Droid.Controls
{
    /// <summary>
    /// Slider with a lower and an upper thumb inside a range; moving a thumb raises its event.
    /// </summary>
    [Register(nameof(RangeSliderControl))]
    public class RangeSliderControl : View
    {
        public event EventHandler LowerValueChanged;
        public event EventHandler UpperValueChanged;

        private float _minValue;
        private float _maxValue;
        private float _selectedMinValue;
        private float _selectedMaxValue;
        private bool _isUpperThumbPressed;

        public RangeSliderControl(Context context) : base(context)
        {
        }

        public RangeSliderControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetRangeValues(float minValue, float maxValue)
        {
            _minValue = minValue;
            _maxValue = maxValue;
            _selectedMinValue = Math.Clamp(_selectedMinValue, minValue, maxValue);
            _selectedMaxValue = Math.Clamp(_selectedMaxValue, minValue, maxValue);
        }

        public float GetSelectedMinValue() => _selectedMinValue;

        public float GetSelectedMaxValue() => _selectedMaxValue;

        /// <summary>
        /// The value is kept inside the range and not above the upper thumb; notify raises
        /// LowerValueChanged.
        /// </summary>
        public void SetSelectedMinValue(float value, bool notify)
        {
            _selectedMinValue = Math.Clamp(value, _minValue, Math.Max(_minValue, _selectedMaxValue));
            if (notify)
                LowerValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetSelectedMaxValue(float value, bool notify)
        {
            _selectedMaxValue = Math.Clamp(value, Math.Min(_selectedMinValue, _maxValue), _maxValue);
            if (notify)
                UpperValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Down picks the thumb nearer the finger; move and up set that thumb's value from the
        /// finger's x over the view's width.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (Width <= 0)
                return false;
            float value = _minValue + Math.Clamp(e.GetX() / Width, 0f, 1f) * (_maxValue - _minValue);
            if (e.Action == MotionEventActions.Down)
            {
                _isUpperThumbPressed = value > _selectedMaxValue
                    || Math.Abs(value - _selectedMaxValue) < Math.Abs(value - _selectedMinValue);
                return true;
            }
            if (e.Action == MotionEventActions.Move || e.Action == MotionEventActions.Up)
            {
                if (_isUpperThumbPressed)
                    SetSelectedMaxValue(value, true);
                else
                    SetSelectedMinValue(value, true);
            }
            return true;
        }
    }
}
