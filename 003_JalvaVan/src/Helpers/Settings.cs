/*
 * Persists app preferences through the cross-platform settings plugin, exposing each one as a
 * static property backed by one string key and one default. Every getter calls GetValueOrDefault
 * on the current ISettings instance, so an absent key yields the default without storing it, and
 * every setter calls AddOrUpdateValue, writing through at once. Defaults are static readonly
 * fields computed once, when the class is first touched, so any that read the clock or resources
 * are frozen at that moment. Values are typed as bool, string or int by the overload chosen;
 * dates, periods and formats travel as strings that callers parse.
 */
using Plugin.Settings;
using JalvaVan.Models.DateFormat;
using Plugin.Settings.Abstractions;
using JalvaVan.Resources.Language;
using System.Linq;

namespace JalvaVan.Helpers
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Keys name the entries in persistent storage. Renaming one makes values stored under the
        /// old name unreachable, and reads fall back to the default. Each key must stay unique, or
        /// two properties would overwrite one another.
        /// </summary>
        private const string SabreGetTokenTimeKey = "sabreToken_key";
        private const string PeriodRepeatedSearchKey = "periodRepeated_key";
        private const string OpenedExternalBrowserKey = "openedExternalBrowser_key";
        private const string IsShowDialogExternalBrowserKey = "isShowDialogExternalBrowser_key";
        private const string IsShowDialogInternalBrowserKey = "isShowDialogInternalBrowser_key";
        private const string CurrentCurrencyKey = "currentCurrency_key";
        private const string IsFirstStartApplicationKey = "isFirstStartApplication_key";
        private const string IsSetTwentyFourHourTimeKey = "setHourTime_key";
        private const string TimeFormateKey = "timeFormate_key";
        private const string FullDateFormateKey = "fullDateFormate_key";
        private const string ShortDateFormateKey = "shortDateFormate_key";
        private const string VeryShortDateFormateKey = "veryShortDateFormate_key";
        private const string PriceFormatKey = "priceFormat_key";
        private const string PriceFormatDecimalSeparatorKey = "priceFormatDecimalSeparator_key";
        private const string PriceFormatGroupSeparatorKey = "priceFormatGroupSeparator_key";
        private const string IsFinishedWizardKey = "isFinishedWizard_key";
        private const string LanguageKey = "language_key";
        private const string IsShowAgreementRepeatedSearchKey = "isShowAgreementRepeatedSearchKey";
        private const string DefaultPluginTypeKey = "default_plugin_type_key";
        private const string IsOpenNotificationFromInactiveAppKey = "isOpenNotificationFromInactiveAppKey";
        private const string IsFlightQueryViewModelOpenKey = "isFlightQueryViewModelOpenKey";
        private const string IsShowInnerCallServiceKey = "isShowInnerCallServiceKey";
        private const string IsShowFreeCallServiceKey = "isShowFreeCallServiceKey";
        private const string FacebookTokenKey = "facebookTokenKey";
        private const string FacebookAppIdKey = "FacebookAppIdKey";
        private const string FacebookUserIdKey = "FacebookUserIdKey";
        private const string FacebookExpirationDateKey = "FacebookExpirationDateKey";
        private const string FacebookRefreshDateKey = "FacebookRefreshDataKey";
        private const string FacebookDataAccessExpirationDateKey = "FacebookDataAccessExpirationDateKey";

        /// <summary>
        /// Taken from DateTimeHelper.Now once, during type initialization. An unset
        /// SabreGetTokenTime therefore reads as the time the class was first used, not the time of
        /// the read, formatted with Constants.DateFormatForServer.
        /// </summary>
        private static readonly string SabreGetTokenTimeDefault = DateTimeHelper.Now().ToString(Constants.DateFormatForServer);
        /// <summary>
        /// Kept as text rather than a number, so the period has to be parsed wherever it is used;
        /// the default is the number 14400 converted to its string.
        /// </summary>
        private static readonly string PeriodRepeatedSearchDefault = 14400.ToString();
        private static readonly bool OpenedExternalBrowserDefault = true;
        private static readonly bool IsShowDialogExternalBrowserDefault = true;
        private static readonly bool IsShowDialogInternalBrowserDefault = true;
        private static readonly string CurrentCurrencyDefault = "USD";
        private static readonly bool IsFirstStartApplicationDefault = true;
        private static readonly bool IsSetTwentyFourHourTimeDefault = true;
        private static readonly string TimeFormateDefault = "HH:mm";
        /// <summary>
        /// These defaults read AppResource during type initialization, so later changes to what
        /// those resource members return never reach the defaults.
        /// </summary>
        private static readonly string FullDateFormateDefault = AppResource.FullDateFormatDefault;
        private static readonly string ShortDateFormateDefault = AppResource.ShortDateFormatDefault;
        /// <summary>
        /// First() throws if SHORT_DATE_FORMAT is empty. Because this runs in the static
        /// initializer, that failure would surface as a type initialization error on every Settings
        /// member, not just this one.
        /// </summary>
        private static readonly string VeryShortDateFormateDefault = DeveloperOptions.SHORT_DATE_FORMAT.First().VeryShortDateFormat;
        private static readonly string PriceFormatDefault = AppResource.CurrencyFormatPositionSymbol;
        private static readonly string PriceFormatDecimalSeparatorDefault = ".";
        private static readonly string PriceFormatGroupSeparatorDefault = "";
        private static readonly bool IsFinishedWizardDefault = false;
        private static readonly string LanguageDefault = "en";
        private static readonly bool IsShowAgreementRepeatedSearchDefault = false;
        /// <summary>
        /// Kept as a plain int rather than an enum value; callers convert it themselves, and an
        /// unset key reads as 0.
        /// </summary>
        private static readonly int DefaultPluginTypeDefault = 0;
        private static readonly bool IsOpenNotificationFromInactiveAppDefault = false;
        private static readonly bool IsFlightQueryViewModelOpenDefault = false;
        private static readonly bool IsShowInnerCallServiceDefault = true;
        private static readonly bool IsShowFreeCallServiceDefault = true;
        private static readonly string FacebookTokenDefault = "";
        private static readonly string FacebookAppIdDefault = "";
        private static readonly string FacebookUserIdDefault = "";
        private static readonly string FacebookExpirationDateDefault = "";
        private static readonly string FacebookRefreshDateDefault = "";
        private static readonly string FacebookDataAccessExpirationDateDefault = "";

        /// <summary>
        /// Fetches CrossSettings.Current on each access rather than caching it, so every property
        /// goes through whatever instance the plugin returns at that moment.
        /// </summary>
        static Plugin.Settings.Abstractions.ISettings AppSettings
        {
            get { return Plugin.Settings.CrossSettings.Current; }
        }

        /// <summary>
        /// Reads true until some code writes false, so first-run logic depends on that later
        /// explicit store.
        /// </summary>
        public static bool IsFirstStartApplication
        {
            get { return AppSettings.GetValueOrDefault(IsFirstStartApplicationKey, IsFirstStartApplicationDefault); }
            set { AppSettings.AddOrUpdateValue(IsFirstStartApplicationKey, value); }
        }

        /// <summary>
        /// A timestamp held as a string. Its default is built with Constants.DateFormatForServer,
        /// so values written here stay consistent with the default only when they use the same
        /// format.
        /// </summary>
        public static string SabreGetTokenTime
        {
            get { return AppSettings.GetValueOrDefault(SabreGetTokenTimeKey, SabreGetTokenTimeDefault); }
            set { AppSettings.AddOrUpdateValue(SabreGetTokenTimeKey, value); }
        }

        /// <summary>
        /// Comes back as a string; a non-numeric value written here is stored without complaint and
        /// only fails once a caller parses it.
        /// </summary>
        public static string PeriodSecondRepeatedSearch
        {
            get { return AppSettings.GetValueOrDefault(PeriodRepeatedSearchKey, PeriodRepeatedSearchDefault); }
            set { AppSettings.AddOrUpdateValue(PeriodRepeatedSearchKey, value); }
        }

        public static bool OpenedExternalBrowser
        {
            get { return AppSettings.GetValueOrDefault(OpenedExternalBrowserKey, OpenedExternalBrowserDefault); }
            set { AppSettings.AddOrUpdateValue(OpenedExternalBrowserKey, value); }
        }

        /// <summary>
        /// The external and internal dialog flags use separate keys and separate defaults, so
        /// writing one leaves the other unchanged.
        /// </summary>
        public static bool IsShowDialogExternalBrowser
        {
            get { return AppSettings.GetValueOrDefault(IsShowDialogExternalBrowserKey, IsShowDialogExternalBrowserDefault); }
            set { AppSettings.AddOrUpdateValue(IsShowDialogExternalBrowserKey, value); }
        }

        public static bool IsShowDialogInternalBrowser
        {
            get { return AppSettings.GetValueOrDefault(IsShowDialogInternalBrowserKey, IsShowDialogInternalBrowserDefault); }
            set { AppSettings.AddOrUpdateValue(IsShowDialogInternalBrowserKey, value); }
        }

        public static string CurrentCurrency
        {
            get { return AppSettings.GetValueOrDefault(CurrentCurrencyKey, CurrentCurrencyDefault); }
            set { AppSettings.AddOrUpdateValue(CurrentCurrencyKey, value); }
        }

        /// <summary>
        /// Stored apart from TimeFormate, and neither setter touches the other key, so keeping the
        /// 24-hour flag and the time format string in agreement is left to callers.
        /// </summary>
        public static bool IsSetTwentyFourHourTime
        {
            get { return AppSettings.GetValueOrDefault(IsSetTwentyFourHourTimeKey, IsSetTwentyFourHourTimeDefault); }
            set { AppSettings.AddOrUpdateValue(IsSetTwentyFourHourTimeKey, value); }
        }

        public static string TimeFormate
        {
            get { return AppSettings.GetValueOrDefault(TimeFormateKey, TimeFormateDefault); }
            set { AppSettings.AddOrUpdateValue(TimeFormateKey, value); }
        }

        /// <summary>
        /// Date formats are stored as whole format strings, not as references to a culture. A
        /// stored value therefore stays as written after Language changes, until it is overwritten.
        /// </summary>
        public static string FullDateFormate
        {
            get { return AppSettings.GetValueOrDefault(FullDateFormateKey, FullDateFormateDefault); }
            set { AppSettings.AddOrUpdateValue(FullDateFormateKey, value); }
        }

        public static string ShortDateFormate
        {
            get { return AppSettings.GetValueOrDefault(ShortDateFormateKey, ShortDateFormateDefault); }
            set { AppSettings.AddOrUpdateValue(ShortDateFormateKey, value); }
        }

        public static string VeryShortDateFormate
        {
            get { return AppSettings.GetValueOrDefault(VeryShortDateFormateKey, VeryShortDateFormateDefault); }
            set { AppSettings.AddOrUpdateValue(VeryShortDateFormateKey, value); }
        }

        /// <summary>
        /// PriceFormat and its two separators are three separate keys. Each falls back to its own
        /// default, so writing only one of them leaves the others at their defaults.
        /// </summary>
        public static string PriceFormat
        {
            get { return AppSettings.GetValueOrDefault(PriceFormatKey, PriceFormatDefault); }
            set { AppSettings.AddOrUpdateValue(PriceFormatKey, value); }
        }

        public static string PriceFormatGroupSeparator
        {
            get { return AppSettings.GetValueOrDefault(PriceFormatGroupSeparatorKey, PriceFormatGroupSeparatorDefault); }
            set { AppSettings.AddOrUpdateValue(PriceFormatGroupSeparatorKey, value); }
        }

        public static string PriceFormatDecimalSeparator
        {
            get { return AppSettings.GetValueOrDefault(PriceFormatDecimalSeparatorKey, PriceFormatDecimalSeparatorDefault); }
            set { AppSettings.AddOrUpdateValue(PriceFormatDecimalSeparatorKey, value); }
        }

        /// <summary>
        /// Defaults to false, unlike IsFirstStartApplication, which defaults to true; the two are
        /// independent keys and setting one never changes the other.
        /// </summary>
        public static bool IsFinishedWizard
        {
            get { return AppSettings.GetValueOrDefault(IsFinishedWizardKey, IsFinishedWizardDefault); }
            set { AppSettings.AddOrUpdateValue(IsFinishedWizardKey, value); }
        }

        /// <summary>
        /// A language code string, "en" when nothing has been stored.
        /// </summary>
        public static string Language
        {
            get { return AppSettings.GetValueOrDefault(LanguageKey, LanguageDefault); }
            set { AppSettings.AddOrUpdateValue(LanguageKey, value); }
        }

        public static bool IsShowAgreementRepeatedSearch
        {
            get { return AppSettings.GetValueOrDefault(IsShowAgreementRepeatedSearchKey, IsShowAgreementRepeatedSearchDefault); }
            set { AppSettings.AddOrUpdateValue(IsShowAgreementRepeatedSearchKey, value); }
        }

        public static int DefaultPluginType
        {
            get { return AppSettings.GetValueOrDefault(DefaultPluginTypeKey, DefaultPluginTypeDefault); }
            set { AppSettings.AddOrUpdateValue(DefaultPluginTypeKey, value); }
        }

        /// <summary>
        /// Like every property here, this flag stays in storage across restarts until overwritten,
        /// so a value set for one session is still read in the next.
        /// </summary>
        public static bool IsOpenNotificationFromInactiveApp
        {
            get { return AppSettings.GetValueOrDefault(IsOpenNotificationFromInactiveAppKey, IsOpenNotificationFromInactiveAppDefault); }
            set { AppSettings.AddOrUpdateValue(IsOpenNotificationFromInactiveAppKey, value); }
        }

        public static bool IsFlightQueryViewModelOpen
        {
            get { return AppSettings.GetValueOrDefault(IsFlightQueryViewModelOpenKey, IsFlightQueryViewModelOpenDefault); }
            set { AppSettings.AddOrUpdateValue(IsFlightQueryViewModelOpenKey, value); }
        }

        /// <summary>
        /// Both call-service toggles read true until some code writes false.
        /// </summary>
        public static bool IsShowInnerCallService
        {
            get { return AppSettings.GetValueOrDefault(IsShowInnerCallServiceKey, IsShowInnerCallServiceDefault); }
            set { AppSettings.AddOrUpdateValue(IsShowInnerCallServiceKey, value); }
        }

        public static bool IsShowFreeCallService
        {
            get { return AppSettings.GetValueOrDefault(IsShowFreeCallServiceKey, IsShowFreeCallServiceDefault); }
            set { AppSettings.AddOrUpdateValue(IsShowFreeCallServiceKey, value); }
        }

        /// <summary>
        /// The account values from here on are all strings, expiration and refresh dates included,
        /// so callers serialize and parse them. Each is written on its own by its setter, and
        /// writing one does not update the rest.
        /// </summary>
        public static string FacebookToken
        {
            get { return AppSettings.GetValueOrDefault(FacebookTokenKey, FacebookTokenDefault); }
            set { AppSettings.AddOrUpdateValue(FacebookTokenKey, value); }
        }

        public static string FacebookAppId
        {
            get { return AppSettings.GetValueOrDefault(FacebookAppIdKey, FacebookAppIdDefault); }
            set { AppSettings.AddOrUpdateValue(FacebookAppIdKey, value); }
        }

        public static string FacebookUserId
        {
            get { return AppSettings.GetValueOrDefault(FacebookUserIdKey, FacebookUserIdDefault); }
            set { AppSettings.AddOrUpdateValue(FacebookUserIdKey, value); }
        }

        public static string FacebookExpirationDate
        {
            get { return AppSettings.GetValueOrDefault(FacebookExpirationDateKey, FacebookExpirationDateDefault); }
            set { AppSettings.AddOrUpdateValue(FacebookExpirationDateKey, value); }
        }

        public static string FacebookRefreshDate
        {
            get { return AppSettings.GetValueOrDefault(FacebookRefreshDateKey, FacebookRefreshDateDefault); }
            set { AppSettings.AddOrUpdateValue(FacebookRefreshDateKey, value); }
        }

        public static string FacebookDataAccessExpirationDate
        {
            get { return AppSettings.GetValueOrDefault(FacebookDataAccessExpirationDateKey, FacebookDataAccessExpirationDateDefault); }
            set { AppSettings.AddOrUpdateValue(FacebookDataAccessExpirationDateKey, value); }
        }
    }
}
