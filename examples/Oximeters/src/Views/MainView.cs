/*
 * Activity titled Oximeters that shows MainViewModel.
 */
using Android.App;
using MvvmCrossLib.Droid.Views.Activities;
using Oximeters.ViewModels;

namespace Oximeters.Views
{
    [Activity(Label = "Oximeters")]
    public class MainView : MainActivity<MainViewModel>
    {
    }
}
