/*
 * Gives models property-change notification by inheriting from MvxNotifyPropertyChanged, without
 * adding members.
 */
using MvvmCross.ViewModels;

namespace MvvmCrossLib.Model
{
    public class BaseModel : MvxNotifyPropertyChanged
    {
    }
}
