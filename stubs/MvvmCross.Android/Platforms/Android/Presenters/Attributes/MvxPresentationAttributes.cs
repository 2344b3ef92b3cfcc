// Stand-in for MvvmCross (Android platform): the attributes that tell the presenter how a view is shown,
// as its own activity or as a fragment in a container of its host activity.
using System;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    public enum MvxPopBackStack
    {
        None,
        Inclusive
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class MvxActivityPresentationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MvxFragmentPresentationAttribute : Attribute
    {
        public MvxFragmentPresentationAttribute(Type activityHostViewModelType = null, int fragmentContentId = global::Android.Resource.Id.Content,
            bool addToBackStack = false, MvxPopBackStack popBackStackImmediateFlag = MvxPopBackStack.None)
        {
            ActivityHostViewModelType = activityHostViewModelType;
            FragmentContentId = fragmentContentId;
            AddToBackStack = addToBackStack;
            PopBackStackImmediateFlag = popBackStackImmediateFlag;
        }

        /// <summary>The view model of the activity whose layout holds the container.</summary>
        public Type ActivityHostViewModelType { get; set; }

        public int FragmentContentId { get; set; }

        public bool AddToBackStack { get; set; }

        /// <summary>Inclusive: before showing, the back stack is popped down to and including this view's entry.</summary>
        public MvxPopBackStack PopBackStackImmediateFlag { get; set; }
    }
}
