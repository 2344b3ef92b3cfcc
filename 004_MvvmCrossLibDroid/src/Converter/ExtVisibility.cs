/*
 * Maps a bound bool to an Android view state. False gives Gone, which hides the view and frees its
 * layout space; true gives Visible.
 */
using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;

namespace MvvmCrossLib.Droid.Converter
{
    public class ExtVisibility : MvxValueConverter<bool, ViewStates>
    {
        protected override ViewStates Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value)
                return ViewStates.Gone;
            return ViewStates.Visible;
        }
    }
}
