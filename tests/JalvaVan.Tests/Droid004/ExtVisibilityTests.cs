/*
 * Checks that the ExtVisibility converter, used through the MvvmCross converter interface, turns
 * true into Visible and false into Gone, so a false flag removes the view instead of hiding it.
 */
using System.Globalization;
using Android.Views;
using MvvmCross.Converters;
using MvvmCrossLib.Droid.Converter;
using Xunit;

namespace JalvaVan.Tests.Droid004
{
    public class ExtVisibilityTests
    {
        [Theory]
        [InlineData(true, ViewStates.Visible)]
        [InlineData(false, ViewStates.Gone)]
        public void FlagShowsOrRemovesTheView(bool value, ViewStates expected)
        {
            IMvxValueConverter converter = new ExtVisibility();

            Assert.Equal(expected, converter.Convert(value, typeof(ViewStates), null, CultureInfo.InvariantCulture));
        }
    }
}
