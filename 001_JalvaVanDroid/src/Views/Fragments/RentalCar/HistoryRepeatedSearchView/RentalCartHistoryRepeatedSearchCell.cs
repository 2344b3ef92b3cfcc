/*
 * Displays one saved repeated rental-car search and forwards the user's actions on it to delegates
 * set by the owner. The constructor stores the task and position, inflates the row layout into
 * this LinearLayout, looks up its views, and fills them from the task. The enable switch and the
 * delete button keep the task Id in their Tag. Click and check handlers are added when the view is
 * attached and removed when it is detached; they hand the Id, the new switch state or the whole
 * task to the matching delegate, and do nothing while that delegate is null.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using JalvaVan.Models.RepeatedTask;
using JalvaVan.Droid.Views.Fragments.Base.TravellAssistant;
using View = Android.Views.View;

namespace JalvaVan.Droid.Views.Fragments.RentalCar.HistoryRepeatedSearchView
{
    public class RentalCartHistoryRepeatedSearchCell : LinearLayout, IBaseHistoryRepeatedSearchCell
    {
        /// <summary>
        /// Receives the task Id read back from the delete button's Tag.
        /// </summary>
        public DeleteActionDelegate OnDeleteAction { get; set; }

        /// <summary>
        /// Receives the switch's new checked state together with the task Id.
        /// </summary>
        public EnableDelegate OnEnable { get; set; }

        /// <summary>
        /// Receives the task object passed to the constructor.
        /// </summary>
        public ShowResultsDelegate OnShowResults { get; set; }

        TextView _location;

        TextView _priceLabel;

        TextView _pickUpLabel;

        TextView _returnLabel;

        TextView _priceValue;

        TextView _pickUpValue;

        TextView _returnValue;

        TextView _bestPriceLabel;

        TextView _lastRequestLabel;

        TextView _bestPriceValue;

        TextView _lastRequestDateValue;

        Switch _taskOffSwitch;

        ImageView _deleteButton;

        Button _lastResultsButton;

        RentalCarRepeatedTask _result;

        private Context _context;

        int _position;

        public RentalCartHistoryRepeatedSearchCell(Context context, RentalCarRepeatedTask result, int position) : base(context)
        {
            // Both fields are assigned before Init, because Init's last step fills the views from
            // them.
            _result = result;
            _position = position;
            Init(context);
        }

        private void Init(Context context)
        {
            _context = context;

            // Passing this as the root attaches the layout's views as children of this cell and
            // returns the cell, so the lookups in InitControls search within it.
            var view = (context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater).Inflate(Resource.Layout.cell_car_repeated_search, this);

            InitControls(view);
            SetResultInCell(_result, _position);
        }

        private void InitControls(View view)
        {
            _location = view.FindViewById<TextView>(Resource.Id.location);
            _priceLabel = view.FindViewById<TextView>(Resource.Id.priceLabel);
            _pickUpLabel = view.FindViewById<TextView>(Resource.Id.pickUpLabel);
            _returnLabel = view.FindViewById<TextView>(Resource.Id.returnLabel);

            _priceValue = view.FindViewById<TextView>(Resource.Id.priceValue);
            _pickUpValue = view.FindViewById<TextView>(Resource.Id.pickUpValue);
            _returnValue = view.FindViewById<TextView>(Resource.Id.returnValue);

            _bestPriceLabel = view.FindViewById<TextView>(Resource.Id.bestPriceLabel);
            _lastRequestLabel = view.FindViewById<TextView>(Resource.Id.lastRequestLabel);

            _bestPriceValue = view.FindViewById<TextView>(Resource.Id.bestPriceValue);
            _lastRequestDateValue = view.FindViewById<TextView>(Resource.Id.lastRequestDateValue);

            _taskOffSwitch = view.FindViewById<Switch>(Resource.Id.taskSwitch);

            _deleteButton = view.FindViewById<ImageView>(Resource.Id.deleteButton);

            _lastResultsButton = view.FindViewById<Button>(Resource.Id.lastResultsButton);
        }

        private void SetResultInCell(RentalCarRepeatedTask result, int position)
        {
            // The label captions come from the task object, not from string resources.
            _priceLabel.Text = _result.TextPrice;
            _pickUpLabel.Text = _result.TextPickUp;
            _returnLabel.Text = _result.TextReturn;
            _location.Text = _result.Location;

            _priceValue.Text = _result.LimitPrice;
            _pickUpValue.Text = _result.PickUpDate;
            _returnValue.Text = _result.ReturnDate;

            _lastResultsButton.Text = _result.TextLastResults;
            // Gone rather than Invisible, so the button takes up no space when the task has no
            // results.
            _lastResultsButton.Visibility = _result.IsExistResults() ? ViewStates.Visible : ViewStates.Gone;

            // Boxed into the Tag here; the handlers unbox it with (int), which only works if the
            // stored value is a boxed int.
            _taskOffSwitch.Tag = _result.Id;
            // Set while the constructor runs, before OnAttachedToWindow subscribes CheckedChange,
            // so the initial state does not raise OnEnable.
            _taskOffSwitch.Checked = _result.Enable;

            _deleteButton.Tag = _result.Id;
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // Subscribing on attach and unsubscribing on detach keeps exactly one copy of each
            // handler when the view is detached and attached again.
            _deleteButton.Click += OnDeleteClick;
            _taskOffSwitch.CheckedChange += OnCheckEnable;
            _lastResultsButton.Click += OnClickLastResult;
        }

        protected override void OnDetachedFromWindow()
        {
            _deleteButton.Click -= OnDeleteClick;
            _taskOffSwitch.CheckedChange -= OnCheckEnable;
            _lastResultsButton.Click -= OnClickLastResult;
            base.OnDetachedFromWindow();
        }

        private void OnDeleteClick(object sender, System.EventArgs e)
        {
            OnDeleteAction?.Invoke((int)_deleteButton.Tag);
        }

        private void OnCheckEnable(object sender, CompoundButton.CheckedChangeEventArgs evt)
        {
            // evt.IsChecked is the state after the toggle, so turning the switch off sends false
            // along with the Id.
            OnEnable?.Invoke(evt.IsChecked, (int)_taskOffSwitch.Tag);
        }

        private void OnClickLastResult(object sender, System.EventArgs e)
        {
            OnShowResults?.Invoke(_result);
        }
    }
}
