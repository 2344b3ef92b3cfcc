/*
 * Pages a list of image file paths in a ViewPager. Each page inflates a slider item and fills its
 * image view with a bitmap decoded from the file at that position. The page view itself is the key
 * object returned to the pager, and DestroyItem removes it again. The context passed in must be an
 * Activity, because InstantiateItem runs its work through RunOnUiThread.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Java.IO;
using Console = System.Console;

namespace JalvaVan.Droid.Adapters
{
    public class SliderAdapter : PagerAdapter
    {
        private Context _context;
        private LayoutInflater _layoutInflater;
        public List<string> Images = new System.Collections.Generic.List<string>();

        public SliderAdapter(Context context, List<string> images)
        {
            Images = images;
            _context = context;
            _layoutInflater = LayoutInflater.From(context);
        }

        public override int Count => Images.Count;

        /// <summary>
        /// PositionNone marks every page as changed, so NotifyDataSetChanged makes the pager
        /// destroy and rebuild all pages.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
            return PositionNone;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            View view = null;

            var activity = _context as Activity;
            // RunOnUiThread runs the action at once when called on the UI thread. In that case
            // view is assigned before the return below.
            activity.RunOnUiThread(() => {
                view = _layoutInflater.Inflate(Resource.Layout.SliderItem, container, false);
                var imageView = view.FindViewById<ImageView>(Resource.Id.sliderItemImage);
                SetImage(imageView, position);
                container.AddView(view);
            });

            return view;
        }

        /// <summary>
        /// Decodes the whole file at its full size. When decoding fails the bitmap is null, a
        /// message is logged, and the image view is given null.
        /// </summary>
        private void SetImage(ImageView image, int position)
        {
            var pathToFile = Images[position];
            File file = new File(pathToFile);

            var size1 = file.Length();
            var bitmap = BitmapFactory.DecodeFile(file.AbsolutePath);
            if(bitmap == null)
            {
                Console.WriteLine("!!!! file:"+pathToFile+" not decode bitmap");
            }
            else
            {
                Console.WriteLine("file:"+pathToFile+" decode bitmap");
            }
            image.SetImageBitmap(bitmap);
        }

        /// <summary>
        /// InstantiateItem returns the page view as the key, so a page matches its key only when it
        /// is that same view.
        /// </summary>
        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            return view.Equals(objectValue);
        }
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            container.RemoveView((View)objectValue);
        }
    }
}
