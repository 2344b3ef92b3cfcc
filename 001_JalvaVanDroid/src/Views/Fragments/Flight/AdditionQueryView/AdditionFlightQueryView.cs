/*
 * Dialog fragment where the user picks counts of adults, seniors and children and a cabin class,
 * then writes them back to the flight query view model. OnCreateDialog inflates the layout, and
 * InitControls finds the views, caps the counters and copies the view model's counts, texts and
 * cabin index into them. The cabin class is shown both as a slider and as four labels. Slider
 * moves and label taps keep the two in step by bolding the label whose index matches. Nothing
 * reaches the view model until the Done button's OnClick calls SaveValue, so closing the dialog
 * any other way discards the edits.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using JalvaVan.Droid.Controls;
using JalvaVan.ViewModels;

namespace JalvaVan.Droid.Views.Fragments.Flight.AdditionQueryView
{
    [Register("AdditionFlightQueryView")]
    public class AdditionFlightQueryView : DialogFragment, View.IOnClickListener, SeekBar.IOnSeekBarChangeListener
    {
        /// <summary>
        /// Source of the initial values and target of SaveValue. It is null only in the
        /// system-recreated instance, which OnCreate dismisses.
        /// </summary>
        private BaseFlightQueryViewModel<Models.FlightQuery> _flightViewModel;
        private Context _context;
        private CountView _adultsCount, _seniorsCount, _childrenCount;
        private TextView _travellersLabel, _economyLabel, _premiumEconomyLabel,
                         _businessLabel, _firstLabel, _cabinClassLabel;
        private SeekBar _flightClassSlider;
        private Button _doneButton;

        public AdditionFlightQueryView(Context context, BaseFlightQueryViewModel<Models.FlightQuery> viewModel)
        {
            _context = context;
            _flightViewModel = viewModel;
        }

        /// <summary>
        /// Used by the system when it recreates the fragment; such an instance closes itself.
        /// </summary>
        public AdditionFlightQueryView()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (_flightViewModel == null)
            {
                // Turning off ShowsDialog before dismissing keeps the fragment from building its
                // dialog, whose setup in OnCreateDialog would read the null view model and
                // context.
                ShowsDialog = false;
                DismissAllowingStateLoss();
            }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Inflates with the context given to the constructor and no parent, because the view
            // becomes the content of a plain Dialog rather than part of a fragment container.
            LayoutInflater lf = LayoutInflater.From(_context);
            View view = lf.Inflate(Resource.Layout.custom_flight_addition_query, null);
            InitControls(view);
            Dialog dialog = new Dialog(_context);
            dialog.SetContentView(view);
            return dialog;
        }

        private void InitControls(View view)
        {
            _adultsCount = view.FindViewById<CountView>(Resource.Id.adults);
            _seniorsCount = view.FindViewById<CountView>(Resource.Id.seniors);
            _childrenCount = view.FindViewById<CountView>(Resource.Id.childrens);
            _travellersLabel = view.FindViewById<TextView>(Resource.Id.travellers_label);
            _flightClassSlider = view.FindViewById<SeekBar>(Resource.Id.flight_class_slider);
            _economyLabel = view.FindViewById<TextView>(Resource.Id.economy_label);
            _premiumEconomyLabel = view.FindViewById<TextView>(Resource.Id.premium_economy_label);
            _businessLabel = view.FindViewById<TextView>(Resource.Id.business_lebel);
            _firstLabel = view.FindViewById<TextView>(Resource.Id.first_class_label);
            _cabinClassLabel = view.FindViewById<TextView>(Resource.Id.cabin_class_label);
            _doneButton = view.FindViewById<Button>(Resource.Id.done_button);
            _doneButton.SetOnClickListener(this);
            SetTheme();
            SetTravelersMaxValue();
            BindControls();
        }

        /// <summary>
        /// Задать тему для контролов
        /// </summary>
        private void SetTheme()
        {
        }

        /// <summary>
        /// Задать максимальные значения для выбора
        /// </summary>
        private void SetTravelersMaxValue()
        {
            _adultsCount.MaxNumber = 9;
            _seniorsCount.MaxNumber = 9;
            _childrenCount.MaxNumber = 9;
        }

        /// <summary>
        /// Привязать контролы к вью модели
        /// </summary>
        private void BindControls()
        {
            _adultsCount.Count = _flightViewModel.AdultsCount;
            _seniorsCount.Count = _flightViewModel.SeniorsCount;
            _childrenCount.Count = _flightViewModel.ChildrenCount;
            _adultsCount.TitleTextView.Text = _flightViewModel.TextAdults;
            _seniorsCount.TitleTextView.Text = _flightViewModel.TextSeniors;
            _childrenCount.TitleTextView.Text = _flightViewModel.TextChildrens;
            _travellersLabel.Text = _flightViewModel.TextTravellers;
            // Progress is set before the seek bar listener is registered, so OnProgressChanged
            // does not run here. MarkSelectedView is therefore called directly to bold the
            // starting label.
            _flightClassSlider.Progress = _flightViewModel.CabinClassTypeIndex;
            MarkSelectedView(_flightViewModel.CabinClassTypeIndex);
            _economyLabel.Text = _flightViewModel.TextEcomomy;
            _premiumEconomyLabel.Text = _flightViewModel.TextPremiumEconomy;
            _businessLabel.Text = _flightViewModel.TextBusiness;
            _firstLabel.Text = _flightViewModel.TextFirst;
            _cabinClassLabel.Text = _flightViewModel.TextCabinClass;
            _doneButton.Text = _flightViewModel.TextDoneButton;
           
            _flightClassSlider.SetOnSeekBarChangeListener(this);
            // All four labels share one handler, which reads the class index from the tapped
            // label's Tag.
            _economyLabel.Click += OnLabelClick;
            _premiumEconomyLabel.Click += OnLabelClick;
            _businessLabel.Click += OnLabelClick;
            _firstLabel.Click += OnLabelClick;
        }

        /// <summary>
        /// Реакция на клик на label 
        /// </summary>
        private void OnLabelClick(object sender, EventArgs e)
        {
            // Only TextView senders that carry a Tag are handled. The Tag must be a string holding
            // the index; for example, "2" bolds the business label and moves the slider to 2.
            if (sender is TextView)
            {
                TextView label = (TextView)sender;
                if (label.Tag == null) {
                    return;
                }
                int id = int.Parse((string)label.Tag);
                // Clearing first leaves only the new label bold. Setting Progress afterwards may
                // fire OnProgressChanged, which repeats the same clear-and-mark for the same
                // index.
                CleanAllTextEffects();
                MarkSelectedView(id);
                _flightClassSlider.Progress = id;
            }
        }

        public void OnClick(View v)
        {
            // Values are saved before Dismiss, so the view model holds them once the dialog is
            // gone.
            SaveValue();
            Dismiss();
        }

        private void SaveValue()
        {
            _flightViewModel.AdultsCount = _adultsCount.Count;
            _flightViewModel.SeniorsCount = _seniorsCount.Count;
            _flightViewModel.ChildrenCount = _childrenCount.Count;
            // The slider position is stored as-is as the cabin class index, the same index that
            // MarkSelectedView maps to a label.
            _flightViewModel.CabinClassTypeIndex = _flightClassSlider.Progress;
        }

        public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
            // Runs for user drags and for programmatic Progress changes alike, since fromUser is
            // not checked.
            CleanAllTextEffects();
            MarkSelectedView(progress);
        }

        /// <summary>
        /// Убрать выделание всех полей класса
        /// </summary>
        void CleanAllTextEffects()
        {
            // Resets all four labels to normal, so the following MarkSelectedView leaves at most
            // one label in bold.
            _premiumEconomyLabel.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
            _businessLabel.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
            _firstLabel.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
            _economyLabel.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
        }

        /// <summary>
        /// Выделить поле по id для класса
        /// </summary>
        /// <param name="id">Идентификатор класса</param>
        void MarkSelectedView(int id)
        {
            // Index order is economy 0, premium economy 1, business 2 and first 3. Any other value
            // leaves every label normal.
            switch (id)
            {
                case 0:
                    _economyLabel.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    break;
                case 1:
                    _premiumEconomyLabel.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    break;
                case 2:
                    _businessLabel.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    break;
                case 3:
                    _firstLabel.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    break;
            }
        }

        /// <summary>
        /// Touch start and stop need no action, because the selection is tracked through
        /// OnProgressChanged.
        /// </summary>
        public void OnStartTrackingTouch(SeekBar seekBar)
        {
        }

        public void OnStopTrackingTouch(SeekBar seekBar)
        {
        }
    }
}
