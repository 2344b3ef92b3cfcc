/*
 * Lists the assistant's repeated tasks in a recycler view, or shows a text message when there are
 * none. The adapter gets this fragment's view model and binding context. Its delete, enable and
 * show-results callbacks are forwarded straight to view model methods.
 */
using Android.Runtime;
using Android.Views;
using JalvaVan.ViewModels;
using JalvaVan.Droid.Helpers;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using JalvaVan.Droid.Adapters;
using JalvaVan.Models.RepeatedTask;

namespace JalvaVan.Droid.Views.Fragments
{
    [MvxFragmentPresentation(typeof(StartViewModel), Resource.Id.content_frame, true)]
    [Register("jalvaVan.droid.views.fragments.HistoryRepeatedSearchViewController")]
    public class HistoryRepeatedSearchViewController : BaseFragment<HistoryRepeatedSearchViewModel>
    {
        #region Override methods and properties

        protected override int FragmentId => Resource.Layout.repeated_tasks_list;
        private MvxRecyclerView _resultTable;
        private HistoryRepeatedSearchAdapter _adapter;
        private Android.Widget.TextView _emptyRecyclerTextView;

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
            Android.OS.Bundle savedInstanceState)
        {
            // Set before base.OnCreateView, so the flag is in place while the base builds the
            // view.
            ShowHamburgerMenu = true;
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            this.Title = ViewModel.TextAssistantsTasksTitle;
            return view;
        }


        protected override void InitControls(View view)
        {
            base.InitControls(view);
            InitResultTable(view);
        }

        private void InitResultTable(View view)
        {
            _resultTable = view.FindViewById<MvxRecyclerView>(Resource.Id.resultRecycler);
            _emptyRecyclerTextView = view.FindViewById<Android.Widget.TextView>(Resource.Id.emptyRecyclerTextView);

            // Without the recycler in the layout, no adapter is made and the empty message stays
            // as the layout has it.
            if (_resultTable != null)
            {
                _adapter = new HistoryRepeatedSearchAdapter(Activity, BindingContext as IMvxAndroidBindingContext)
                {
                    ViewModel = ViewModel
                };

                _resultTable.Adapter = _adapter;
                _adapter.OnDeleteAction += OnDeleteTask;
                _adapter.OnEnable += OnEnableTask;
                _adapter.OnShowResults += OnShowResults;

                // The list or the message is chosen once, here, from Tasks.Count; with zero tasks
                // the recycler is removed with Gone and the message shows TextNoTask.
                if (ViewModel.Tasks.Count <= 0)
                {
                    _emptyRecyclerTextView.Text = ViewModel.TextNoTask;
                    _resultTable.Visibility = ViewStates.Gone;
                    _emptyRecyclerTextView.Visibility = ViewStates.Visible;
                    return;
                }
                _resultTable.Visibility = ViewStates.Visible;
                _emptyRecyclerTextView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The tag the adapter passes in reaches DeleteTaskById unchanged as the task id.
        /// </summary>
        private void OnDeleteTask(int tag)
        {
            ViewModel.DeleteTaskById(tag);
        }

        /// <summary>
        /// Passes the switch state and the task tag on as given.
        /// </summary>
        private void OnEnableTask(bool on, int tag)
        {
            ViewModel.OnTaskEnable(on, tag);
        }

        private void OnShowResults(RepeatedTask task)
        {
            ViewModel.ShowResults(task);
        }

        #endregion
    }
}
