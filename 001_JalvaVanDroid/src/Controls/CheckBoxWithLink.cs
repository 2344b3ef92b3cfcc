/*
 * A CheckBox whose text can mark one phrase between "#<a>" and "</a>#". The Text setter strips the
 * markers, and ParseText draws the marked phrase bold and blue. OnTouchEvent decides whether a tap
 * fell on the text or on a drawable area. A tap on the text does not toggle the box; if Source has
 * items, it opens a NumberPicker dialog instead. Choosing an entry with Done replaces the phrase
 * everywhere in the text and highlights the new value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Text;
using MvvmCross.DroidX;
using MvvmCrossLib.Droid.UI;
using MvvmCrossLib.Droid.Views.Activities;
using static Android.Util.TypedValue;
using Exception = System.Exception;

namespace JalvaVan.Droid.Controls
{
	public class CheckBoxWithLink : CheckBox
	{
		/// <summary>
		/// The choices shown in the picker; the picker only opens when this list has at least one
		/// entry.
		/// </summary>
		private List<string> _items = new List<string>();
		/// <summary>
		/// The phrase that is currently highlighted; OnDoneDialog searches for it and replaces it.
		/// </summary>
		string SelectedLink;
		Context _context;
		NumberPicker _picker;
		Dialog _dialog;
		/// <summary>
		/// Set on each touch-up; true means the tap landed outside both drawable areas.
		/// </summary>
		bool _onTextClick;

		public List<string> Source
		{
			get => _items;
			set => _items = value;
		}

		/// <summary>
		/// Declared with new, so only code that holds a CheckBoxWithLink reference goes through
		/// this setter; access through a CheckBox reference bypasses the parsing.
		/// </summary>
		public new string Text
		{
			get => base.Text;
			set
			{
				string temp = value.Replace("#<a>", "");
				temp = temp.Replace("</a>#", "");
				base.Text = temp;
				// ParseText gets the raw value, because it needs the markers to find the phrase;
				// it then replaces the plain text with styled text.
				ParseText(value);
			}
		}

		public CheckBoxWithLink(Context context) : base(context)
		{
			Init(context);
		}

		public CheckBoxWithLink(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init(context);
		}

		public CheckBoxWithLink(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
			defStyleAttr)
		{
			Init(context);
		}

		public CheckBoxWithLink(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context,
			attrs, defStyleAttr, defStyleRes)
		{
			Init(context);
		}

		protected CheckBoxWithLink(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Init(null);
		}

		/// <summary>
		/// Installs an MvxMovementMethod so that taps on the text reach OnClickLink.
		/// </summary>
		void Init(Context context)
		{
			_context = context;
			LinksClickable = true;
			MvxMovementMethod movementMethod = new MvxMovementMethod();
			movementMethod.OnClick += OnClickLink;
			MovementMethod = movementMethod;
		}

		/// <summary>
		/// Opens the picker only when the last touch-up was on the text and there are choices to
		/// show.
		/// </summary>
		private void OnClickLink(string link)
		{
			if (_onTextClick && _items.Count > 0)
			{
				SetupPicker(_context);
			}
		}

		/// <summary>
		/// For example, "Accept #&lt;a&gt;terms&lt;/a&gt;# now" becomes "Accept terms now".
		/// Splitting the raw text on '#' yields the piece "&lt;a&gt;terms&lt;/a&gt;", which reduces
		/// to "terms" at index 7, so characters 7 to 12 are styled.
		/// </summary>
		void ParseText(string text)
		{
			string temp = text.Replace("#<a>", "");
			temp = temp.Replace("</a>#", "");
			var ssb = new SpannableStringBuilder(temp);
			var split = text.Split('#', StringSplitOptions.None);
			foreach (var item in split)
			{
				if (item.Contains("<a>"))
				{
					var temporary = item.Replace("\u003ca\u003e", "");
					temporary = temporary.Replace("\u003c/a\u003e", "");
					int index = temp.IndexOf(temporary);
					// When several phrases are marked, the last one found becomes SelectedLink.
					SelectedLink = temporary;
					ssb.SetSpan(new StyleSpan(TypefaceStyle.Bold), index, index + temporary.Length, SpanTypes.ExclusiveExclusive);
					ssb.SetSpan(new ForegroundColorSpan(Android.Graphics.Color.Blue), index, index + temporary.Length, SpanTypes.ExclusiveExclusive);
				}
			}

			TextFormatted = ssb;
		}

		/// <summary>
		/// The picker's range is 0 to Count-1, and it shows the Source strings in place of the
		/// numbers.
		/// </summary>
		private void SetupPicker(Context context)
		{
			_picker = new NumberPicker(context);
			_picker.MinValue = 0;
			_picker.MaxValue = _items.Count - 1;
			_picker.SetDisplayedValues(_items.ToArray());
			// Starts the picker on the entry that matches the current phrase.
			_picker.Value = Source.IndexOf(SelectedLink);
			
			// The dialog is built on the manager's current activity, not on the stored _context.
			AlertDialog.Builder builder = new AlertDialog.Builder(ManagerActivity.CurrentActivity);
			builder.SetView(_picker);
			builder.SetPositiveButton("Done", OnDoneDialog);
			
			_dialog = builder.Create();
			_dialog.Show();
			
			var window = _dialog.Window.DecorView;
			// The background is set after Show, once the dialog window's decor view exists.
			window.SetBackgroundResource(Resource.Drawable.cornerround);
		}

		/// <summary>
		/// The new Text value has no markers, so the setter leaves it unstyled. The span is then
		/// applied again at the first place where the chosen value occurs.
		/// </summary>
		void OnDoneDialog(object sender, DialogClickEventArgs e)
		{
			var temp = Source[_picker.Value] ?? "";
		    Text = Text.Replace(SelectedLink, temp);
			int index = Text.IndexOf(temp);
			var ssb = new SpannableStringBuilder(Text);
			ssb.SetSpan(new StyleSpan(TypefaceStyle.Bold), index, index + temp.Length, SpanTypes.ExclusiveExclusive);
			ssb.SetSpan(new ForegroundColorSpan(Android.Graphics.Color.Blue), index, index + temp.Length, SpanTypes.ExclusiveExclusive);
			TextFormatted = ssb;
			// Remembered so that the next pick replaces this value.
			SelectedLink = temp;
			_dialog.Dismiss();
		}

		/// <summary>
		/// Returning false when the tap was on the text keeps the check state unchanged; taps on a
		/// drawable area still toggle it.
		/// </summary>
		public override bool PerformClick()
		{
			return _onTextClick ? false : base.PerformClick();
		}

		public override bool OnTouchEvent(MotionEvent evt)
		{
			if (evt.Action == MotionEventActions.Up)
			{
				// This must run before base.OnTouchEvent, because that call triggers PerformClick
				// on touch-up, which reads the flag.
				_onTextClick = !IsLeftDrawableClick(evt) && !IsRightDrawableClick(evt);
			}
			
			return base.OnTouchEvent(evt);
		}

		/// <summary>
		/// True when x is at or beyond Right minus the total right padding.
		/// </summary>
		bool IsRightDrawableClick(MotionEvent evt)
		{
			return evt.GetX() >= (Right - TotalPaddingRight);
		}

		/// <summary>
		/// TotalPaddingLeft covers the left padding and the check box's button drawable, so a tap
		/// in that strip counts as a drawable tap.
		/// </summary>
		bool IsLeftDrawableClick(MotionEvent evt)
		{
			return evt.GetX() <= (TotalPaddingLeft);
		}
	}
}
