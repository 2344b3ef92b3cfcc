/*
 * A LinearLayout button that inflates the ButtonIcon layout, which holds an image and a title.
 * Text reads and writes the title directly, and the image can be set from a drawable resource id
 * or cleared.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace JalvaVan.Droid.Controls
{
	[Register(nameof(ButtonWithIcon))]
	[DesignTimeVisible(true)]
	public class ButtonWithIcon : LinearLayout
	{

		ImageView _icon;
		/// <summary>
		/// Public, so callers can style the title directly as well as through Text.
		/// </summary>
		public TextView _title;

		public string Text
		{
			get => _title.Text;
			set => _title.Text = value;
		}

		public ButtonWithIcon(Context context) : base(context)
		{
			Init();
		}

		public ButtonWithIcon(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init();
		}

		public ButtonWithIcon(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Init();
		}

		public ButtonWithIcon(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context,
			attrs, defStyleAttr, defStyleRes)
		{
			Init();
		}

		protected ButtonWithIcon(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Init();
		}

		void Init()
		{
			var inflater = LayoutInflater.From(Context);
			var view = inflater.Inflate(Resource.Layout.ButtonIcon, this, true);

			_icon = view.FindViewById<ImageView>(Resource.Id.imageIcon);
			_title = view.FindViewById<TextView>(Resource.Id.textTitle);
		}

		/// <summary>
		/// A null drawable leaves the image view empty while the title stays in place.
		/// </summary>
		public void ClearIcon()
		{
			_icon.SetImageDrawable(null);
		}

		/// <summary>
		/// Loads the drawable through ContextCompat with this view's Context, then shows it in the
		/// image view.
		/// </summary>
		public void SetIcon(int imageId)
		{
			var drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(Context, imageId);
			_icon.SetImageDrawable(drawable);
		}
	}
}
