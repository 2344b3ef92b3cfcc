/*
 * Shows flight results in an expandable list, grouped the way the view model's current group
 * filter says, with a row of buttons built from the view model's group filters to switch between
 * groupings. InitControls finds the views, gives the list its adapter and builds the buttons, and
 * BindControls ties the info label to the view model. SubscribeEvents attaches the click handlers
 * to the buttons already in the container, so the buttons must be built before it runs, and
 * UnSubscribeEvents removes the same handlers. A click on a button other than the current one
 * sends that button's tag to GroupFilterCommand and refreshes the list.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using MvvmCross.Binding.BindingContext;
using JalvaVan.Droid.Adapters;
using JalvaVan.Models.Flight;
using JalvaVan.Models.Flight.FlightResultFilter;
using JalvaVan.Models.Flight.FlightResultFilter.GroupResult;
using JalvaVan.ViewModels;
using AView = Android.Views.View;

namespace JalvaVan.Droid.Views.Fragments.Flight
{
	[MvvmCross.Platforms.Android.Presenters.Attributes.MvxFragmentPresentationAttribute (typeof (StartViewModel), JalvaVan.Droid.Resource.Id.main_content, true)]
	[Register ("jalvaVan.droid.views.fragments.flight.resultByGroupAirlineViewFragment")]
	public class ResultByGroupAirlineViewController : BaseFragment<ResultByGroupAirlineViewModel>
	{
		const float GROUP_BUTTON_PADDING = 5;
		const float GROUP_BUTTON_HEIGHT = 40;
		const float GROUP_BUTTON_BORDER_WIDTH = 2;

		const float RESULT_TABLE_SEPARATOR_PADDING = 20;

		/// <summary>
		/// Holds the button whose tag matched SelectGroupTag when the buttons were built, then the
		/// last button clicked; clicks compare against it by reference.
		/// </summary>
		Button _selectedGroupButton;
		LinearLayout _buttonContainer;
		ResultByGroupAirlineAdapter _adapter;
		TextView _infoLabel;
		MvvmCross.Platforms.Android.Binding.Views.MvxExpandableListView ResultTableView { get; set; }
		protected CoordinatorLayout ViewLayout { get; set; }

		protected override int FragmentId {
			get { return Resource.Layout.result_by_group_airline_fragment; }
		}
		public override AView OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			ShowHamburgerMenu = false;
			var view = base.OnCreateView (inflater, container, savedInstanceState);

			Title = ViewModel.Title;

			return view;
		}
		protected override void BindControls ()
		{
			base.BindControls ();

			var set = this.CreateBindingSet<ResultByGroupAirlineViewController, ResultByGroupAirlineViewModel> ();
			// The property is named by a string, so it must match the view model's property
			// spelling exactly, including "Passangers".
			set.Bind (_infoLabel).For("Text").To("PassangersCountAndDate");

			set.Apply ();
		}
		protected override void InitControls (AView view)
		{
			base.InitControls (view);

			ViewLayout = view.FindViewById<CoordinatorLayout>(Resource.Id.resultGroupByAirlineContainer);
			_infoLabel = view.FindViewById<TextView>(Resource.Id.resultGroupAirline_info);
			_buttonContainer = view.FindViewById<LinearLayout>(Resource.Id.resultGroupAirline_container);

			InitResultTable(view);
			InitGroupButtonsView(view);
		}

#region ResultTable
		void InitResultTable (AView view)
		{
			ResultTableView = view.FindViewById<MvvmCross.Platforms.Android.Binding.Views.MvxExpandableListView>(Resource.Id.resultGroupByAirline_list);

			if (ResultTableView != null)
			{
				// The adapter shares this fragment's binding context and view model, so its rows
				// bind to the same data as the rest of the screen.
				_adapter = new ResultByGroupAirlineAdapter (Activity, this.BindingContext as MvvmCross.Platforms.Android.Binding.BindingContext.IMvxAndroidBindingContext) {ViewModel = ViewModel };

				ResultTableView.SetAdapter (_adapter);

				ExpandAllGroup ();
			}
		}

		void ExpandAllGroup ()
		{
			var groups = ViewModel.GroupResults;
			// Opens every group, since an expandable list shows groups collapsed by default; with
			// three groups, indexes 0, 1 and 2 are expanded.
			for (int i = 0; i < groups.Count; i++) {
				ResultTableView.ExpandGroup (i);
			}
		}
#endregion

#region GroupButtons
		void InitGroupButtonsView (AView view)
		{
			ConfigGroupButtons(view);
		}
		void ConfigGroupButtons (AView view)
		{
			var sequence = ViewModel.GroupFilters;
			int i = 0;
			foreach (var option in sequence) 
			{
				var button = CreateGroupButton (option);

				SetThemeButton (button);

				var param = new LinearLayout.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
				// Only the first button has no left margin, so three buttons get left margins of
				// 0, 8 and 8 pixels, leaving gaps only between buttons.
				param.SetMargins (i == 0 ? 0 : (int)8, 0, 0, 0);

				button.LayoutParameters = param;

				AddGroupButtonToView (button);

				// The button matching the view model's current group tag becomes the remembered
				// selection; if no tag matches, none is remembered.
				if(ViewModel.SelectGroupTag == option.Tag)
				{
					_selectedGroupButton = button;

					SelectGroupButton (_selectedGroupButton);
				}

				i++;
			}
		}
		Button CreateGroupButton (GroupFilterItem option)
		{
			var button = new Button (Context) {
				Text = option.Name,
				Tag = option.Tag,
			};

			return button;
		}

		void SetThemeButton (Button button)
		{
			// The tag was set from option.Tag in CreateGroupButton and is read back here as an
			// int.
			int tag = (int)button.Tag;

			// Only the first carrier tag gets the left-edge background, and this branch does not
			// return, so a later departure or arrival match can replace it.
			if (tag == ViewModel.GetButtonByIndex(GroupType.CARRIER).FirstOrDefault())
			{
				button.SetBackgroundResource (Resource.Drawable.button_filterGroupLeftButton);
                
			}

			foreach (var item in ViewModel.GetButtonByIndex(GroupType.DEPARTURE)) 
			{
				// Returning on the first match means a tag in both the departure and the arrival
				// lists keeps the center background.
				if (tag == item) {
					button.SetBackgroundResource (Resource.Drawable.button_filterGroupCenterButton);
					return;
				}
			}

			foreach (var item in ViewModel.GetButtonByIndex(GroupType.ARRIVAL)) 
			{
				if (tag == item) {
					button.SetBackgroundResource (Resource.Drawable.button_filterGroupRightButton);
					return;
				}
			}
		}
		void AddGroupButtonToView (Button button)
		{
			_buttonContainer.AddView (button);
		}

		void SelectGroupButton (Button button)
		{

		}

		void UnSelectGroupButton (Button button)
		{

		}
#endregion
		protected override void SubscribeEvents ()
		{
			base.SubscribeEvents ();

			// The view model groups the results on a background task, which may end after the list was
			// built: the list takes each grouping as it comes, with its groups open.
			ViewModel.PropertyChanged += OnViewModelPropertyChanged;
			ShowGroups ();

			// Only Button children get a handler; any other view in the container is skipped.
			for(int i = 0; i < _buttonContainer.ChildCount; i++) 
			{
				var button = _buttonContainer.GetChildAt (i) as Button;

				if (button != null) {
					button.Click += OnClickGroupButton;
				}
			}
		}
		protected override void UnSubscribeEvents ()
		{
			base.UnSubscribeEvents ();

			// Detaches the same handlers added in SubscribeEvents, so the view model no longer
			// calls into this fragment after unsubscription.
			ViewModel.PropertyChanged -= OnViewModelPropertyChanged;

			for(int i = 0; i < _buttonContainer.ChildCount; i++) 
			{
				var button = _buttonContainer.GetChildAt (i) as Button;

				if (button != null) {
					button.Click -= OnClickGroupButton;
				}
			}
		}

		void OnViewModelPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Other property changes are ignored; only a new grouping rebuilds the list.
			if (e.PropertyName == nameof (ViewModel.GroupResults))
				ShowGroups ();
		}

		void ShowGroups ()
		{
			// The adapter is null when the list view was not found in the layout, and the
			// null-conditional call skips the refresh in that case.
			_adapter?.NotifyDataSetChanged ();
			ExpandAllGroup ();
		}

		void OnClickGroupButton (object sender, EventArgs e)
		{
			var button = sender as Button;
			if(button != null) {
				// A click on the button that is already selected does nothing, so the same
				// grouping is not requested twice.
				if (_selectedGroupButton != button) {
					UnSelectGroupButton (_selectedGroupButton);
					_selectedGroupButton = button;
					SelectGroupButton (button);

					// The view model receives the button's tag and regroups; the list is then told
					// its data changed.
					ViewModel.GroupFilterCommand.Execute(button.Tag);

					_adapter.NotifyDataSetChanged ();
				}
			}
		}
	}
}
