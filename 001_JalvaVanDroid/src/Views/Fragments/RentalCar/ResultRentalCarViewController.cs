/*
 * Lists rental car results in a recycler view and lets the user narrow them by group through a row
 * of buttons. The buttons are built at runtime from ViewModel.GroupFilters. InitControls finds the
 * views, attaches a RentalCarResultsAdapter and fills the button container. SubscribeEvents then
 * hooks every button in that container, so it relies on the container being filled first. Tapping
 * a group button moves the highlight to it, runs GroupFilterCommand with the button's tag and
 * tells the adapter to redraw. _selectedGroupButton holds the single highlighted button, which
 * starts as the first one created.
 */
using System;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.RecyclerView.Widget;
using JalvaVan.Droid.Adapters;
using JalvaVan.Models.RentalCar.Filter;
using JalvaVan.ViewModels;
using JalvaVan.ViewModels.RentalCar;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;

namespace JalvaVan.Droid.Views.Fragments.RentalCar
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    public class ResultRentalCarViewController : BaseFragment<ResultRentalCarViewModel>
    {
        private const float GROUP_BUTTON_PADDING = 5f;
        private const float GROUP_BUTTON_HEIGHT = 40f;
        private const float GROUP_BUTTON_BORDER_WIDTH = 2f;
        private const float RESULT_TABLE_SEPARATOR_PADDING = 20f;
        protected override int FragmentId => Resource.Layout.result_rent_a_car; private Button _selectedGroupButton;
        private LinearLayout _buttonContainer;
        private RentalCarResultsAdapter _adapter;
        private TextView _infoLabel;
        private MvxRecyclerView ResultTableView { get; set; }
        protected CoordinatorLayout ViewLayout { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.ShowHamburgerMenu = false;
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            this.Title = ViewModel.Title;

            return view;
        }

        protected override void BindControls()
        {
            base.BindControls();

            var set = this.CreateBindingSet<ResultRentalCarViewController, ResultRentalCarViewModel>();
            set.Bind(_infoLabel).For(v => v.Text).To(v => v.QueryInfoText);
            set.Apply();
        }

        /// <summary>
        /// Init custom controls, link to TableView, Buttons and more
        /// </summary>
        /// <param name="view">View which contain controls</param>
        protected override void InitControls(View view)
        {
            base.InitControls(view);

            ViewLayout = view.FindViewById<CoordinatorLayout>(Resource.Id.results_root_view);
            _infoLabel = view.FindViewById<TextView>(Resource.Id.rentalCarinfoText);
            _buttonContainer = view.FindViewById<LinearLayout>(Resource.Id.groupButtonContainer);

            InitResultTable(view);
            InitGroupButtonsView(view);
        }

        private void InitResultTable(View view)
        {
            ResultTableView = view.FindViewById<MvxRecyclerView>(Resource.Id.resultTable);
            if (ResultTableView != null)
            {
                // The adapter gets the fragment's binding context through an as-cast, so it
                // receives null if the context is not an IMvxAndroidBindingContext. The adapter is
                // created only when resultTable exists; otherwise _adapter stays null.
                _adapter = new RentalCarResultsAdapter(Activity, this.BindingContext as IMvxAndroidBindingContext) { ViewModel = ViewModel };
                ResultTableView.Adapter = _adapter;
            }
        }

        private void InitGroupButtonsView(View view)
        {
            ConfigGroupButtons(view);
        }

        private void ConfigGroupButtons(View view)
        {
            var buttonOptions = ViewModel.GroupFilters;
            // buttonON counts the buttons placed so far and is used only to give the first button
            // no left margin.
            int buttonON = 0;

            foreach (RentalCarGroupFilterItem option in buttonOptions)
            {
                Button button = CreateGroupButton(option);
                SetThemeButton(button);

                LinearLayout.LayoutParams btnLayoutParams = new LinearLayout.LayoutParams(
                                ViewGroup.LayoutParams.WrapContent,
                                ViewGroup.LayoutParams.WrapContent
                        );
                // SetMargins takes pixels. With three filters, the left margins are 0, 8 and 8.
                btnLayoutParams.SetMargins((buttonON == 0 ? 0 : 8), 0, 0, 0);
                button.LayoutParameters = btnLayoutParams;

                AddGroupButtonToView(button);

                // Only the first button created finds _selectedGroupButton null, so only that
                // button starts highlighted. If GroupFilters is empty, no button is created and
                // none is selected.
                if (_selectedGroupButton == null)
                {
                    _selectedGroupButton = button;
                    SelectGroupButton(button);
                }

                buttonON++;
            }
        }

        private Button CreateGroupButton(RentalCarGroupFilterItem option)
        {
            Button button = new Button(Context);
            button.Text = option.Name;
            // The tag carries the filter's identifier, which OnClickGroupButton later passes to
            // GroupFilterCommand.
            button.Tag = option.Tag;

            return button;
        }

        private void SetThemeButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.btn_white_rounded);
        }

        private void AddGroupButtonToView(Button button)
        {
            _buttonContainer.AddView(button);
        }

        /// <summary>
        /// A selected button has a blue background with white text; UnSelectGroupButton restores
        /// the white background with dark gray text.
        /// </summary>
        private void SelectGroupButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.btn_blue_rounded);
            button.SetTextColor(Resources.GetColorStateList(Resource.Color.white, Context.Theme));
        }

        private void UnSelectGroupButton(Button button)
        {
            button.SetBackgroundResource(Resource.Drawable.btn_white_rounded);
            button.SetTextColor(Resources.GetColorStateList(Resource.Color.darkgray, Context.Theme));
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // Only children that are Buttons get the handler, because the as-cast yields null for
            // anything else.
            for (int i = 0; i < _buttonContainer.ChildCount; i++)
            {
                Button button = _buttonContainer.GetChildAt(i) as Button;
                if (button != null)
                {
                    button.Click += OnClickGroupButton;
                }
            }
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            for (int i = 0; i < _buttonContainer.ChildCount; i++)
            {
                Button button = _buttonContainer.GetChildAt(i) as Button;
                if (button != null)
                {
                    button.Click -= OnClickGroupButton;
                }
            }
        }

        private void OnClickGroupButton(object sender, EventArgs e)
        {
            Button button = sender as Button;
            // Tapping the button that is already selected does nothing: no restyle, no command and
            // no redraw.
            if (button != null && _selectedGroupButton != button)
            {
                UnSelectGroupButton(_selectedGroupButton);
                _selectedGroupButton = button;
                SelectGroupButton(button);

                // The command runs before NotifyDataSetChanged, so the redraw follows the newly
                // chosen group.
                ViewModel.GroupFilterCommand.Execute(button.Tag);
                _adapter.NotifyDataSetChanged();
            }
        }
    }

}
