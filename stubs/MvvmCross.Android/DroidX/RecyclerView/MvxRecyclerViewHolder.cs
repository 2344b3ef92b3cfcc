// Stand-in for MvvmCross (DroidX): a recycler row with its own binding context; its data context is
// the row's item, and a tap or long tap on the row runs the list's command with it.
using System.Windows.Input;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.DroidX.RecyclerView
{
    public class MvxRecyclerViewHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder, IMvxBindingContextOwner
    {
        public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
        {
            BindingContext = context;
            itemView.Click += (sender, e) => Execute(Click);
            itemView.LongClick += (sender, e) => e.Handled = Execute(LongClick);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public ICommand Click { get; set; }

        public ICommand LongClick { get; set; }

        private bool Execute(ICommand command)
        {
            if (command == null || !command.CanExecute(DataContext))
                return false;
            command.Execute(DataContext);
            return true;
        }
    }
}
