/*
 * Extends the base EventsType with string keys for saving results, hotel detail and photo updates,
 * hotel filter application and menu refresh.
 */
using MvvmCrossLib.EventFirer;

namespace JalvaVan.Events
{
    public class EventsType : MvvmCrossLib.EventFirer.EventsType
    {
        public const string SAVE_RESULT = "saveResult";
        public const string HOTEL_UPDATE_DETAIL = "hotel_update_detail";
        public const string HOTEL_LOAD_PHOTO_FINISH = "hotel_load_photo_finish";
        public const string HOTEL_FILTER_APPLY = "hotel_filter_apply";
        public const string REFRESH_MENU = "refreshMenu";
    }
}
