/*
 * Displays one car rental search result and reports taps on it by position. The constructor stores
 * the position and result, inflates the row layout into this LinearLayout, and fills the views.
 * Update replaces the result and fills the same views again. The car image is found through the
 * cache manager on a background task and then decoded and shown on the UI thread. If Update
 * changed the result's image URL in the meantime, that image is dropped.
 */
using Android.Content;
using Android.OS;
using Android.Widget;
using JalvaVan.Droid.Helpers;
using JalvaVan.Models.Car;
using View = Android.Views.View;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Views.InputMethods;
using Java.IO;
using MvvmCross;
using MvvmCrossLib.Net.Cache;

namespace JalvaVan.Droid.Views.Fragments.RentalCar.ResultView
{
    public class RentalCarResultTableViewCell : LinearLayout
    {
        public delegate void ClickDelegate(int position);

        /// <summary>
        /// Public field, invoked with the position given to the constructor.
        /// </summary>
        public ClickDelegate OnViewClick;

        int _position;

        RentalCarResult _result;

        private Context _context;

        LinearLayout _airConditionLayout;

        LinearLayout _transmissionLayout;

        ImageView _imageCar;

        TextView _carModel;

        TextView _carClass;

        TextView _transmission;

        TextView _location;

        TextView _adults;

        TextView _priceLabel;

        TextView _priceValue;

        public RentalCarResultTableViewCell(Context context, RentalCarResult result, int position) : base(context)
        {
            _position = position;
            _result = result;
            Init(context);
        }

        private void Init(Context context)
        {
            _context = context;

            var view = (context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater).Inflate(Resource.Layout.cell_car_search_result, this);

            InitControls(view);
            UpdateTheme(context);
            SetResultInCell(_result);
        }

        /// <summary>
        /// Keeps _position, so after Update a tap still reports the position given when the cell
        /// was created.
        /// </summary>
        public void Update  (RentalCarResult result)
        {
            _result = result;
            SetResultInCell(result);
        }

        private void InitControls(View view)
        {
            _airConditionLayout = view.FindViewById<LinearLayout>(Resource.Id.airConditionLayout);
            _transmissionLayout = view.FindViewById<LinearLayout>(Resource.Id.transmissionLayout);

            _imageCar = view.FindViewById<ImageView>(Resource.Id.imageCar);
            // ClipToOutline exists only from API level 21, so the call is guarded on older
            // devices.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                _imageCar.ClipToOutline = true;
            }

            _carModel = view.FindViewById<TextView>(Resource.Id.carModel);
            _carClass = view.FindViewById<TextView>(Resource.Id.carClass);
            _transmission = view.FindViewById<TextView>(Resource.Id.transmission);
            _location = view.FindViewById<TextView>(Resource.Id.location);
            _adults = view.FindViewById<TextView>(Resource.Id.adults);
            _priceLabel = view.FindViewById<TextView>(Resource.Id.priceLabel);
            _priceValue = view.FindViewById<TextView>(Resource.Id.priceValue);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            Click += OnCellViewClick;
        }

        protected override void OnDetachedFromWindow()
        {
            Click -= OnCellViewClick;
            base.OnDetachedFromWindow();
        }


        private void OnCellViewClick(object sender, System.EventArgs e)
        {
            OnViewClick?.Invoke(_position);
        }

        /// <summary>
        /// The context must be an Activity; with any other context the cast gives null and the call
        /// throws.
        /// </summary>
        public void UpdateTheme(Context context)
        {
            (context as Activity).RunOnUiThread(() =>
            {
            });
        }

        private void SetResultInCell(RentalCarResult result)
        {
            _airConditionLayout.Visibility = result.ExistAirConditioning ? ViewStates.Visible : ViewStates.Gone;
            // A null or empty transmission hides the whole transmission row.
            _transmissionLayout.Visibility = string.IsNullOrEmpty(result.Transmission) ? ViewStates.Gone : ViewStates.Visible;


            _carModel.Text = result.CarModel;
            _carClass.Text = result.CarClass;
            _transmission.Text = result.Transmission;
            _location.Text = result.LocationDescription;
            _adults.Text = result.AdultsNumber;

            _priceLabel.Text = result.PriceText;
            _priceValue.Text = result.PriceFormat;

            // Runs last and returns at once; the bitmap arrives later.
            SetCarImage(result.ImageUrl);
        }

        private void SetCarImage(string imageURL)
        {
            // With no URL the ImageView keeps whatever bitmap it already showed.
            if (string.IsNullOrEmpty(imageURL))
            {
                return ;
            }

            // The cache lookup is awaited on a thread-pool thread, so the UI thread is never
            // blocked waiting for it.
            Task.Run(async () =>
            {
                string path = await Mvx.IoCProvider.Resolve<ICacheManager>().GetPathFileFromUrl(imageURL);

                // An empty or null path means nothing is shown and the current image stays.
                if (!string.IsNullOrEmpty(path))
                {
                    (_context as Activity).RunOnUiThread(() =>
                    {
                        // Drops stale images. If the cell showed result A (URL a) and Update
                        // switched it to B (URL b) before a resolved, _result.ImageUrl is now b,
                        // which differs from a, so A's picture is not drawn.
                        if (_result.ImageUrl != imageURL)
                            return;
                        File file = new File(path);
                        System.Console.WriteLine("AbsolutePath:" + file.AbsolutePath);

                        // DecodeFile returns null for a file it cannot decode, and passing null
                        // here clears the image.
                        var bitmap = Android.Graphics.BitmapFactory.DecodeFile(file.AbsolutePath);
                        _imageCar.SetImageBitmap(bitmap);
                    });
                }
            });
        }
    }
}
