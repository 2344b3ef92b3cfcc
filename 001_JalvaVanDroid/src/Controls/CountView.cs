/*
 * A counter with minus and plus buttons, a title and a number label. The Count setter updates the
 * label and greys out a button that has reached its bound. The click handlers read the current
 * number back from the label, step it by one, and clamp it to MinNumber and, when one is set,
 * MaxNumber.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace JalvaVan.Droid.Controls
{
	[Register(nameof(CountView))]
	[DesignTimeVisible(true)]
	public class CountView : RelativeLayout
	{

		public Button MinusButton;
		public Button PlusButton;
		public TextView CountTextView;
		public TextView TitleTextView;

		/// <summary>
		/// Raising the minimum pulls Count up to it; the minus button turns grey when Count is not
		/// above it.
		/// </summary>
		private int _minNumber;
		public int MinNumber
		{
			get => _minNumber;
			set
			{
				_minNumber = value;
				if (Count < _minNumber)
				{
					Count = _minNumber;
				}
				MinusButton.SetTextColor(Count > MinNumber ? Color.Blue : Color.Gray);
			}
		}

		/// <summary>
		/// -1 means there is no upper bound; the plus button then keeps whatever colour it already
		/// has.
		/// </summary>
		private int _maxNumber = -1;
		public int MaxNumber
		{
			get => _maxNumber;
			set => _maxNumber = value;
		}

		private int _count;
		/// <summary>
		/// For example, with MinNumber 1, setting 0 first shows "0", then the setter sets 1 on
		/// itself, which ends the chain.
		/// </summary>
		public int Count
		{
			get => _count;
			set
			{
				_count = value;
				CountTextView.Text = value.ToString();
				if (MaxNumber > -1)
				{
					PlusButton.SetTextColor(Count < MaxNumber ? Color.Blue : Color.Gray);
				}

				if (Count < MinNumber)
				{
					Count = MinNumber;
				}
				MinusButton.SetTextColor(Count > MinNumber ? Color.Blue : Color.Gray);
			}
		}

		public CountView(Context context) : base(context)
		{
			Init();
		}

		public CountView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init();
		}

		public CountView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Init();
		}

		public CountView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs,
			defStyleAttr, defStyleRes)
		{
			Init();
		}

		protected CountView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Init();
		}

		void Init()
		{
			var inflater = LayoutInflater.From(Context);
			var view = inflater.Inflate(Resource.Layout.CountView, this, true);

			MinusButton = view.FindViewById<Button>(Resource.Id.countDown);
			PlusButton = view.FindViewById<Button>(Resource.Id.countUp);
			CountTextView = view.FindViewById<TextView>(Resource.Id.countValue);
			TitleTextView = view.FindViewById<TextView>(Resource.Id.countTitle);

			MinusButton.Click += OnMinusClick;
			PlusButton.Click += OnPlusClick;
		}

		/// <summary>
		/// Works from the number in the label, not from _count, so an edited or non-numeric label
		/// counts too.
		/// </summary>
		void OnMinusClick(object sender, EventArgs e)
		{
			if (GetCountViewNumber() <= MinNumber)
			{
				Count = MinNumber;
				return;
			}

			int value = GetCountViewNumber() - 1;
			Count = value;
		}

		void OnPlusClick(object sender, EventArgs e)
		{

			// The bound applies only when MaxNumber is above -1; for example, with max 4 and "4"
			// shown, Count stays at 4.
			if (GetCountViewNumber() >= MaxNumber && MaxNumber > -1)
			{
				Count = MaxNumber;
				return;
			}

			int value = GetCountViewNumber() + 1;
			Count = value;
		}

		/// <summary>
		/// Parses the label text; text that does not parse as an integer returns 1.
		/// </summary>
		public int GetCountViewNumber()
		{
			bool isNumeric = int.TryParse(CountTextView.Text, out int n);
			if (isNumeric)
			{
				return n;
			}

			return 1;
		}
	}
}
