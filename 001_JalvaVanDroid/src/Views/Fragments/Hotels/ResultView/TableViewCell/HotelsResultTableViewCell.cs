/*
 * Displays one hotel search result as a list cell. The cell inflates its layout into itself and
 * shows the hotel name, the formatted price, the distance and a star-rating image found by
 * resource name. The photo is fetched as a cached file on a background task and then decoded on
 * the UI thread. The position given at construction is reported through OnViewClick on a tap, but
 * only while the cell is attached to a window. Update refills the cell with another result and
 * keeps the same position.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using JalvaVan.Models.Hotels;
using JalvaVan.ViewModels.Hotels;
using JalvaVan.Models.BaseSearchObject;
using MvvmCrossLib.Net.Cache;
using JalvaVan.Droid.Helpers;
using MvvmCross;
using Utils = JalvaVan.Droid.Helpers.Utils;

namespace JalvaVan.Droid.Views.Fragments.Hotels.ResultView.TableViewCell
{
    public class HotelsResultTableViewCell : LinearLayout
    {
        /// <summary>
        /// Receives the position fixed at construction; Update does not change it.
        /// </summary>
        public delegate void ClickDelegate(int position);

        public event ClickDelegate OnViewClick;
        
        int _position;
        /// <summary>
        /// The result currently shown. SetHotelImage compares against it to drop photo loads that
        /// are no longer current.
        /// </summary>
        HotelSearchResult _result;
        Context _context;
        public ResultHotelsViewModel ViewModel { get; set; }

        private ImageView _hotelImage;
        private TextView _description;
        private TextView _price;
        private TextView _distance;
        private ImageView _starsImage;

        public HotelsResultTableViewCell(Context context, ResultHotelsViewModel viewModel, HotelSearchResult result, int position) : base(context)
        {
            ViewModel = viewModel;
            _position = position;
            _result = result;
            Init(context);
        }

        void Init(Context context)
        {
            _context = context;
            var inflater = context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            // Inflating with this cell as the root attaches the layout to the cell itself, which
            // is why the controls are looked up on this.
            var view = inflater.Inflate(Resource.Layout.HotelsResultTableViewCell, this);
            InitControls(this);
            UpdateTheme(context);
            SetResultInCell(_result);
        }

        public void Update(HotelSearchResult result)
        {
            SetResultInCell(result);
        }

        private void InitControls(View view)
        {
            _hotelImage = view.FindViewById<ImageView>(Resource.Id.hotelImage);

            // ClipToOutline exists only from API 21; on older versions the photo is not clipped to
            // its outline.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                _hotelImage.ClipToOutline = true;
            }

            _description = view.FindViewById<TextView>(Resource.Id.descriptionTextView);
            _price = view.FindViewById<TextView>(Resource.Id.priceTextView);
            _distance = view.FindViewById<TextView>(Resource.Id.distanceTextView);


            _starsImage = view.FindViewById<ImageView>(Resource.Id.imageRating);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // The click handler exists only while the cell is attached: it is added here and
            // removed on detach.
            Click += OnCellViewClick;
        }

        protected override void OnDetachedFromWindow()
        {
            Click -= OnCellViewClick;
            base.OnDetachedFromWindow();
        }

        private void OnCellViewClick(object sender, EventArgs e)
        {
            OnViewClick?.Invoke(_position);
        }

        public void UpdateTheme(Context context)
        {
            var activity = context as Android.App.Activity;
            activity.RunOnUiThread(() =>
            {
            });
        }

        void SetResultInCell(HotelSearchResult result)
        {
            _description.Text = result.HotelName;
            _price.Text = result.PriceFormat;
            _distance.Text = result.DistanceText;
            this.SetHotelImage(result);
            SetImageStars(result);
        }
        
        private void SetHotelImage(HotelSearchResult result)
        {
            _result = result;
            // The cache lookup runs off the UI thread; decoding and display are posted back to the
            // UI thread.
            System.Threading.Tasks.Task.Run(async () =>
            {
                string path = await Mvx.IoCProvider.Resolve<ICacheManager>().GetPathFileFromUrl(result.Photo, result.HotelId.ToString() ?? "");
                var activity = _context as Android.App.Activity;
                activity.RunOnUiThread(() =>
                {
                    // If Update gave the cell another result while the file was being fetched,
                    // this late photo is dropped so it cannot replace the newer one.
                    if (_result != result)
                        return;
                    var localFile = new Java.IO.File(path);
                    var myBitmap = BitmapFactory.DecodeFile(localFile.AbsolutePath);
                    _hotelImage.SetImageBitmap(myBitmap);
                });
            });
        }
        
        private void SetImageStars(HotelSearchResult result)
        {
           string resource = "";
            // A count above 1 maps to a plural name and 1 or less to a singular one: 5 gives
            // "stars5", 1 gives "star1", 0 gives "star0".
            if(result.Stars > 1)
            {
                resource = $"stars{result.Stars}";
            }
            else{
                resource = $"star{result.Stars}";
            }

            // The name is resolved at runtime to an id among the mipmap resources of the given
            // package.
            var id = JalvaVan.Droid.Helpers.Utils.GetResourceId(_context, resource, "mipmap", "JalvaVan.Droid");
            _starsImage.SetImageResource(id);
        }
    }
}
