/*
 * Holds every remote service address the app uses as compile-time constants, so requests are built
 * by concatenating or formatting these strings. Flight, hotel and car providers each have their
 * own search endpoints, and token endpoints sit beside the searches that need them. The backend
 * entries share one base and differ only in the route parameter value. Being const, each value is
 * copied into calling assemblies when they compile, so those assemblies must be rebuilt for a
 * change here to reach them.
 */
namespace JalvaVan.Services
{
    public static class ApiEndpoints{

        public const string SABRE_TOKEN_URL = "https://api.test.sabre.com/v2/auth/token";

        public const string SABRE_SEARCH_URL = "https://api.test.sabre.com/v1/shop/flights";

        public const string SABRE_GET_AIRLINE_INFO = "https://api.test.sabre.com/v1/lists/utilities/airlines";

        public const string SKYPICKER_SEARCH_URL = "https://kiwicom-prod.apigee.net/v2/search";

        public const string GOIBIBO_SEARCH_URL = "https://developer.goibibo.com/api/search/";

        public const string AVIASALES_SEARCH_HOTELS_URL = "http://engine.hotellook.com/api/v2/cache.json";

        public const string AVIASALES_HOTEL_INFO_URL = "http://engine.hotellook.com/api/v2/static/hotels.json";

        /// <summary>
        /// Ends with the query parameter name and equals sign, so callers append the search text,
        /// escaped, directly after it.
        /// </summary>
        public const string GOOGLE_SEARCH_URL = "http://www.google.com/search?q=";

        public const string AMADEUS_TOKEN_URL = "https://test.api.amadeus.com/v1/security/oauth2/token";

        public const string AMADEUS_FLIGHT_SEARCH_URL = "https://test.api.amadeus.com/v1/shopping/flight-offers";

        public const string AMADEUS_HOTEL_SEARCH_URL = "https://test.api.amadeus.com/v2/shopping/hotel-offers";

        /// <summary>
        /// Contains a {0} placeholder; callers fill it through string.Format before requesting the
        /// image.
        /// </summary>
        public const string LOGO_AIRLINE_URL = "https://dev.assets.example/upload/images/logo/{0}.png";

        public const string AUTHORIZATION_PHONE_URL = "http://backend.example/task/web/index.php/?r=authorization";

        public const string CREATE_TASK_URL = "http://backend.example/task/web/index.php/?r=createSearchTask";

        public const string CHANGE_TASK_STATE_URL = "http://backend.example/task/web/index.php/?r=changeTaskState";

        public const string HOTEL_INFO_URL = "http://backend.example/task/web/index.php/?r=getHotel";

        public const string HOTEL_DISTANCE_URL = "http://backend.example/task/web/index.php/?r=getDistanceHotels";

        public const string CHECK_APP_URL = "http://backend.example/task/web/index.php/?r=checkApp";

        public const string SETTINGS_APP_URL = "http://backend.example/task/web/index.php/?r=settingsApp";

        public const string VOIP_APP_PUSH_URL = "http://backend.example/task/web/index.php/?r=voipPush";

        public const string SET_FACEBOOK_ACCOUNT = "http://backend.example/task/web/index.php/?r=setFacebookAccount";

        /// <summary>
        /// Both Hotwire searches already carry the format parameter and a trailing ampersand, so
        /// further parameters are appended directly without another separator.
        /// </summary>
        public const string HOTWIRE_RENTAL_CAR_SEARCH_URL = "http://api.hotwire.com/v1/search/car?format=json&";

        public const string HOTWIRE_HOTEL_SEARCH_URL = "http://api.hotwire.com/v1/search/hotel?format=json&";
    }
    

}
