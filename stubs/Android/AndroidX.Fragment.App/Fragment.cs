// Stand-in for androidx.fragment.app Fragment and DialogFragment (Xamarin.AndroidX.Fragment): fragments
// follow their manager's host through the lifecycle.
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        /// <summary>0 none, 1 created, 2 view and activity created, 3 started, 4 resumed.</summary>
        internal int State;
        internal FragmentManager Manager;
        internal int ContainerId;
        internal bool Hidden;
        internal bool Removing;
        FragmentManager childManager;

        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity => Manager?.Host;
        public Context Context => Activity;
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public int Id => ContainerId;
        public View View { get; private set; }
        public bool IsAdded => Manager != null && !Removing;
        public bool IsVisible => IsAdded && !Hidden && View != null && View.IsAttachedToWindow && View.Visibility == ViewStates.Visible;
        public bool RetainInstance { get; set; }
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ParentFragmentManager => Manager ?? throw new Java.Lang.IllegalStateException($"Fragment {this} not associated with a fragment manager.");
        public FragmentManager ChildFragmentManager => childManager ??= new FragmentManager(null, this);
        public Resources Resources => RequireContext().Resources;
        public LayoutInflater LayoutInflater => LayoutInflater.From(RequireContext());

        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException($"Fragment {this} not attached to an activity.");
        public Context RequireContext() => RequireActivity();
        public string GetString(int resId) => RequireContext().GetString(resId);
        public void StartActivity(Intent intent) => RequireActivity().StartActivity(intent);

        public static Fragment Instantiate(Context context, string fname) => Instantiate(context, fname, null);

        public static Fragment Instantiate(Context context, string fname, Bundle args)
        {
            var type = Type.GetType(fname) ?? Array.Find(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetType(fname) != null)?.GetType(fname)
                ?? throw new InvalidOperationException("Unable to instantiate fragment " + fname);
            var fragment = (Fragment)Activator.CreateInstance(type);
            fragment.Arguments = args;
            return fragment;
        }

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        internal void MoveTo(int target)
        {
            while (State != target)
            {
                if (target > State)
                {
                    switch (State)
                    {
                        case 0:
                            OnAttach(Manager.Host);
                            if (Manager.Parent == null)
                                Manager.Host.OnAttachFragment(this);
                            // Saved state is always null in this lifecycle, so OnCreate,
                            // OnCreateView and the later callbacks never get a Bundle, unlike
                            // Android after a recreation.
                            OnCreate(null);
                            break;
                        case 1:
                            CreateView();
                            OnActivityCreated(null);
                            break;
                        case 2:
                            OnStart();
                            break;
                        default:
                            OnResume();
                            break;
                    }
                    State++;
                    childManager?.Dispatch(State);
                }
                else
                {
                    childManager?.Dispatch(State - 1);
                    switch (State)
                    {
                        case 4:
                            OnPause();
                            break;
                        case 3:
                            OnStop();
                            break;
                        case 2:
                            OnDestroyView();
                            DestroyView();
                            break;
                        default:
                            OnDestroy();
                            OnDetach();
                            break;
                    }
                    State--;
                }
            }
        }

        internal virtual void CreateView()
        {
            var container = ContainerId != 0 ? Manager.FindContainer(ContainerId) : null;
            if (ContainerId != 0 && container == null)
                throw new Java.Lang.IllegalArgumentException($"No view found for id 0x{ContainerId:x} ({Android.StandIn.ResourceTable.GetName(ContainerId)}) for fragment {GetType().Name}");
            View = OnCreateView(LayoutInflater.From(Manager.Host), container, null);
            if (View == null)
                return;
            if (Hidden)
                View.Visibility = ViewStates.Gone;
            container?.AddView(View);
            OnViewCreated(View, null);
        }

        internal virtual void DestroyView()
        {
            if (View?.Parent is ViewGroup parent)
                parent.RemoveView(View);
            View = null;
        }

        internal void SetHidden(bool hidden)
        {
            if (Hidden == hidden)
                return;
            Hidden = hidden;
            if (View != null)
                View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }
    }

    /// <summary>Show(manager, tag) shows its dialog (OnCreateDialog, holding OnCreateView's view).</summary>
    public class DialogFragment : Fragment
    {
        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }
        public bool ShowsDialog { get; set; } = true;
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(RequireContext());
        /// <summary>
        /// Style and theme are ignored here. Android applies them to the dialog it creates.
        /// </summary>
        public void SetStyle(int style, int theme) { }

        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();

        /// <summary>
        /// Removal is committed allowing state loss, so dismissing after state is saved does not
        /// throw here. Android's Dismiss uses a plain commit, which throws then, and only
        /// DismissAllowingStateLoss avoids that.
        /// </summary>
        public virtual void Dismiss()
        {
            Dialog?.Dismiss();
            if (IsAdded)
                Manager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        public void DismissAllowingStateLoss() => Dismiss();

        internal override void CreateView()
        {
            // ShowsDialog stays true even for a fragment added to a container, so such a fragment
            // still gets a dialog. Android's DialogFragment turns ShowsDialog off in OnCreate when
            // the fragment has a container id.
            if (!ShowsDialog)
            {
                base.CreateView();
                return;
            }
            Dialog = OnCreateDialog(null);
            // Cancelable is read only here, when the dialog is made. On Android, setting it later
            // also updates a dialog already shown.
            Dialog.SetCancelable(Cancelable);
            Dialog.DismissEvent += (s, e) =>
            {
                if (Dialog != null && IsAdded && !Removing)
                    Manager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
            };
            var view = OnCreateView(LayoutInflater.From(Manager.Host), null, null);
            if (view != null)
            {
                Dialog.SetContentView(view);
                OnViewCreated(view, null);
            }
        }

        public override void OnStart()
        {
            base.OnStart();
            Dialog?.Show();
        }

        public override void OnStop()
        {
            base.OnStop();
            Dialog?.Hide();
        }

        internal override void DestroyView()
        {
            var dialog = Dialog;
            Dialog = null;
            dialog?.Dismiss();
            base.DestroyView();
        }
    }
}
