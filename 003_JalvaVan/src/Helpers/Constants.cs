/*
 * Shared constants: authorization scheme names, date and time format patterns, and a localized
 * error message.
 */
using JalvaVan.Resources.Language;

namespace JalvaVan.Helpers
{
    public class Constants
    {
        public const string SabreAuthTokenScheme = "Basic";
        public const string SabreSearchTokenScheme = "Bearer";
        /// <summary>
        /// A 12-hour clock with an AM/PM designator. DateTimeHelper parses it with the invariant
        /// culture, so input such as "07:30 PM" is expected.
        /// </summary>
        public const string CURRENT_TIME_FORMAT = "hh:mm tt";
        /// <summary>
        /// TimeSpan custom formats need the colon escaped. This pattern is meant for
        /// TimeSpan.ToString, not for DateTime.
        /// </summary>
        public const string SERVICES_TIME_FORMAT = "hh\\:mm";
        public const string DATE_PANEL_FORMAT = "MMM dd";

        /// <summary>
        /// These two are static fields rather than const, so any code can reassign them at runtime.
        /// </summary>
        public static string DateFormatForServer = "yyyy-MM-dd";
        public static string DateFormatForSkypickerService = "dd/MM/yyyy";
        
        /// <summary>
        /// Read from the resources on every access, so the text follows the current UI language.
        /// </summary>
        public static string ERROR_LENGTH_PHONE_NUMBER
        {
            get
            {
                return AppResource.ErrorLenghtPhoneNumber;
            }
        }
    }
}
