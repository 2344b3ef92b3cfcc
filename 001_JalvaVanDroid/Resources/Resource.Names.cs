// aapt takes file-based resource names (layout, drawable, mipmap) from the file names, which it
// accepts only in lower case; these keep the names the code uses.
namespace JalvaVan.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int button_filterGroupCenterButton = button_filtergroupcenterbutton;
            public const int button_filterGroupLeftButton = button_filtergroupleftbutton;
            public const int button_filterGroupRightButton = button_filtergrouprightbutton;
            public const int markerButton_blue = markerbutton_blue;
            public const int markerButton_orange = markerbutton_orange;
            public const int markerButton_pink = markerbutton_pink;
            public const int markerButton_purple = markerbutton_purple;
            public const int markerButton_red = markerbutton_red;
        }

        public partial class Layout
        {
            public const int AdditionQueryView = additionqueryview;
            public const int AutoCompleteTextLayout = autocompletetextlayout;
            public const int ButtonIcon = buttonicon;
            public const int CityAutocompleteTextViewLayout = cityautocompletetextviewlayout;
            public const int CountView = countview;
            public const int CurrencyFormatViewFragment = currencyformatviewfragment;
            public const int CurrencySettingsViewFragment = currencysettingsviewfragment;
            public const int HotelsResultTableCell = hotelsresulttablecell;
            public const int HotelsResultTableViewCell = hotelsresulttableviewcell;
            public const int HotelsWaitViewController = hotelswaitviewcontroller;
            public const int InputFlightDropdownItem = inputflightdropdownitem;
            public const int LanguageSettingsViewFragment = languagesettingsviewfragment;
            public const int RentalCarResultTableCell = rentalcarresulttablecell;
            public const int RepeatedQueryView = repeatedqueryview;
            public const int ResultAirlineViewController = resultairlineviewcontroller;
            public const int ResultGroupAirlineView = resultgroupairlineview;
            public const int ResultHotelsViewController = resulthotelsviewcontroller;
            public const int SettingsViewFragment = settingsviewfragment;
            public const int SliderItem = slideritem;
            public const int TimePicker = timepicker;
            public const int fullDateFormatView = fulldateformatview;
            public const int shortDateFormatView = shortdateformatview;
        }

        public partial class Mipmap
        {
            public const int sortIcon = sorticon;
            public const int sortIconUp = sorticonup;
        }
    }
}
