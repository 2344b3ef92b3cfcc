namespace JalvaVan.Resources.Language {
    using System.Reflection;
    
    
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JalvaVan.Resources.Language.AppResource", typeof(AppResource).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Adults {
            get {
                return ResourceManager.GetString("Adults", resourceCulture);
            }
        }
        
        internal static string AirportCannotBeTheSameText {
            get {
                return ResourceManager.GetString("AirportCannotBeTheSameText", resourceCulture);
            }
        }
        
        internal static string RepeatedViewAllAttentionText {
            get {
                return ResourceManager.GetString("RepeatedViewAllAttentionText", resourceCulture);
            }
        }
        
        internal static string LinkExternalBrowser {
            get {
                return ResourceManager.GetString("LinkExternalBrowser", resourceCulture);
            }
        }
        
        internal static string EmptyAssistantTasks {
            get {
                return ResourceManager.GetString("EmptyAssistantTasks", resourceCulture);
            }
        }
        
        internal static string ArrivalTime {
            get {
                return ResourceManager.GetString("ArrivalTime", resourceCulture);
            }
        }
        
        internal static string RepeatedViewArrivalTimeBetweenText {
            get {
                return ResourceManager.GetString("RepeatedViewArrivalTimeBetweenText", resourceCulture);
            }
        }
        
        internal static string AssistantsTasks {
            get {
                return ResourceManager.GetString("AssistantsTasks", resourceCulture);
            }
        }
        
        internal static string Business {
            get {
                return ResourceManager.GetString("Business", resourceCulture);
            }
        }
        
        internal static string BuyTickets {
            get {
                return ResourceManager.GetString("BuyTickets", resourceCulture);
            }
        }
        
        internal static string DetailButtonForTime {
            get {
                return ResourceManager.GetString("DetailButtonForTime", resourceCulture);
            }
        }
        
        internal static string DetailButtonFromCarrier {
            get {
                return ResourceManager.GetString("DetailButtonFromCarrier", resourceCulture);
            }
        }
        
        internal static string DetailButton {
            get {
                return ResourceManager.GetString("DetailButton", resourceCulture);
            }
        }
        
        internal static string DetailInfoButton {
            get {
                return ResourceManager.GetString("DetailInfoButton", resourceCulture);
            }
        }
        
        internal static string CabinClass {
            get {
                return ResourceManager.GetString("CabinClass", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        internal static string Accept {
            get {
                return ResourceManager.GetString("Accept", resourceCulture);
            }
        }
        
        internal static string NavigationBarContinue {
            get {
                return ResourceManager.GetString("NavigationBarContinue", resourceCulture);
            }
        }
        
        internal static string Carrier {
            get {
                return ResourceManager.GetString("Carrier", resourceCulture);
            }
        }
        
        internal static string Children {
            get {
                return ResourceManager.GetString("Children", resourceCulture);
            }
        }
        
        internal static string RepeatedViewDailyText {
            get {
                return ResourceManager.GetString("RepeatedViewDailyText", resourceCulture);
            }
        }
        
        internal static string Departure {
            get {
                return ResourceManager.GetString("Departure", resourceCulture);
            }
        }
        
        internal static string DepartureDateEarlier {
            get {
                return ResourceManager.GetString("DepartureDateEarlier", resourceCulture);
            }
        }
        
        internal static string RepeatedViewDepartureFlight {
            get {
                return ResourceManager.GetString("RepeatedViewDepartureFlight", resourceCulture);
            }
        }
        
        internal static string DepartureTime {
            get {
                return ResourceManager.GetString("DepartureTime", resourceCulture);
            }
        }
        
        internal static string RepeatedViewDepartureTimeBetweenText {
            get {
                return ResourceManager.GetString("RepeatedViewDepartureTimeBetweenText", resourceCulture);
            }
        }
        
        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        internal static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        internal static string Economy {
            get {
                return ResourceManager.GetString("Economy", resourceCulture);
            }
        }
        
        internal static string EnoughResultsText {
            get {
                return ResourceManager.GetString("EnoughResultsText", resourceCulture);
            }
        }
        
        internal static string EnterDestinationAirportText {
            get {
                return ResourceManager.GetString("EnterDestinationAirportText", resourceCulture);
            }
        }
        
        internal static string EnterOriginAirportText {
            get {
                return ResourceManager.GetString("EnterOriginAirportText", resourceCulture);
            }
        }
        
        internal static string First {
            get {
                return ResourceManager.GetString("First", resourceCulture);
            }
        }
        
        internal static string FlightNumber {
            get {
                return ResourceManager.GetString("FlightNumber", resourceCulture);
            }
        }
        
        internal static string Flights {
            get {
                return ResourceManager.GetString("Flights", resourceCulture);
            }
        }
        
        internal static string FlightSearch {
            get {
                return ResourceManager.GetString("FlightSearch", resourceCulture);
            }
        }
        
        internal static string Found {
            get {
                return ResourceManager.GetString("Found", resourceCulture);
            }
        }
        
        internal static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        internal static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        internal static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        internal static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        internal static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        internal static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        internal static string LastResults {
            get {
                return ResourceManager.GetString("LastResults", resourceCulture);
            }
        }
        
        internal static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }
        
        internal static string NonStop {
            get {
                return ResourceManager.GetString("NonStop", resourceCulture);
            }
        }
        
        internal static string RepeatedViewNonStopOnly {
            get {
                return ResourceManager.GetString("RepeatedViewNonStopOnly", resourceCulture);
            }
        }
        
        internal static string OpenResultInApp {
            get {
                return ResourceManager.GetString("OpenResultInApp", resourceCulture);
            }
        }
        
        internal static string OpenResultInBrowser {
            get {
                return ResourceManager.GetString("OpenResultInBrowser", resourceCulture);
            }
        }
        
        internal static string Passenger {
            get {
                return ResourceManager.GetString("Passenger", resourceCulture);
            }
        }
        
        internal static string Passengers {
            get {
                return ResourceManager.GetString("Passengers", resourceCulture);
            }
        }
        
        internal static string ResultByGroupPassengersEndA {
            get {
                return ResourceManager.GetString("ResultByGroupPassengersEndA", resourceCulture);
            }
        }
        
        internal static string ResultByGroupPassengersEnd {
            get {
                return ResourceManager.GetString("ResultByGroupPassengersEnd", resourceCulture);
            }
        }
        
        internal static string PeriodOfRepeatedSearch {
            get {
                return ResourceManager.GetString("PeriodOfRepeatedSearch", resourceCulture);
            }
        }
        
        internal static string Please {
            get {
                return ResourceManager.GetString("Please", resourceCulture);
            }
        }
        
        internal static string PremiumEconomy {
            get {
                return ResourceManager.GetString("PremiumEconomy", resourceCulture);
            }
        }
        
        internal static string PreviousResults {
            get {
                return ResourceManager.GetString("PreviousResults", resourceCulture);
            }
        }
        
        internal static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        internal static string RepeatedViewPriceMustBeGreaterText {
            get {
                return ResourceManager.GetString("RepeatedViewPriceMustBeGreaterText", resourceCulture);
            }
        }
        
        internal static string RepeatedViewReadyForANewAssignmentText {
            get {
                return ResourceManager.GetString("RepeatedViewReadyForANewAssignmentText", resourceCulture);
            }
        }
        
        internal static string RepeatedViewRequestAcceptedText {
            get {
                return ResourceManager.GetString("RepeatedViewRequestAcceptedText", resourceCulture);
            }
        }
        
        internal static string WaitViewResult {
            get {
                return ResourceManager.GetString("WaitViewResult", resourceCulture);
            }
        }
        
        internal static string WaitViewResultEndA {
            get {
                return ResourceManager.GetString("WaitViewResultEndA", resourceCulture);
            }
        }
        
        internal static string WaitViewResultEnd {
            get {
                return ResourceManager.GetString("WaitViewResultEnd", resourceCulture);
            }
        }
        
        internal static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        internal static string ReturnDateEarlier {
            get {
                return ResourceManager.GetString("ReturnDateEarlier", resourceCulture);
            }
        }
        
        internal static string RepeatedViewReturnFlight {
            get {
                return ResourceManager.GetString("RepeatedViewReturnFlight", resourceCulture);
            }
        }
        
        internal static string Roundtrip {
            get {
                return ResourceManager.GetString("Roundtrip", resourceCulture);
            }
        }
        
        internal static string RepeatedViewRremindMeText {
            get {
                return ResourceManager.GetString("RepeatedViewRremindMeText", resourceCulture);
            }
        }
        
        internal static string SearchCarrierInGoogle {
            get {
                return ResourceManager.GetString("SearchCarrierInGoogle", resourceCulture);
            }
        }
        
        internal static string Searching {
            get {
                return ResourceManager.GetString("Searching", resourceCulture);
            }
        }
        
        internal static string SearchNow {
            get {
                return ResourceManager.GetString("SearchNow", resourceCulture);
            }
        }
        
        internal static string RepeatedViewSearchOnBehalfOfMeText {
            get {
                return ResourceManager.GetString("RepeatedViewSearchOnBehalfOfMeText", resourceCulture);
            }
        }
        
        internal static string Seniors {
            get {
                return ResourceManager.GetString("Seniors", resourceCulture);
            }
        }
        
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string RepeatedViewPriceIsNoGreater {
            get {
                return ResourceManager.GetString("RepeatedViewPriceIsNoGreater", resourceCulture);
            }
        }
        
        internal static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        internal static string TravelAssistant {
            get {
                return ResourceManager.GetString("TravelAssistant", resourceCulture);
            }
        }
        
        internal static string Travellers {
            get {
                return ResourceManager.GetString("Travellers", resourceCulture);
            }
        }
        
        internal static string RepeatedViewTimeRemindText {
            get {
                return ResourceManager.GetString("RepeatedViewTimeRemindText", resourceCulture);
            }
        }
        
        internal static string RepeatedViewWeeklyText {
            get {
                return ResourceManager.GetString("RepeatedViewWeeklyText", resourceCulture);
            }
        }
        
        internal static string RepeatedViewEnterPriceError {
            get {
                return ResourceManager.GetString("RepeatedViewEnterPriceError", resourceCulture);
            }
        }
        
        internal static string SelectPassengersError {
            get {
                return ResourceManager.GetString("SelectPassengersError", resourceCulture);
            }
        }
        
        internal static string HistoryRepeatedViewTitleAssistantsTasks {
            get {
                return ResourceManager.GetString("HistoryRepeatedViewTitleAssistantsTasks", resourceCulture);
            }
        }
        
        internal static string TitleSettings {
            get {
                return ResourceManager.GetString("TitleSettings", resourceCulture);
            }
        }
        
        internal static string RepeatedViewTitleTravelAssistant {
            get {
                return ResourceManager.GetString("RepeatedViewTitleTravelAssistant", resourceCulture);
            }
        }
        
        internal static string RepeatedViewAndText {
            get {
                return ResourceManager.GetString("RepeatedViewAndText", resourceCulture);
            }
        }
        
        internal static string RepeatedViewRequestIsIncorrectText {
            get {
                return ResourceManager.GetString("RepeatedViewRequestIsIncorrectText", resourceCulture);
            }
        }
        
        internal static string DialogBrowserText {
            get {
                return ResourceManager.GetString("DialogBrowserText", resourceCulture);
            }
        }
        
        internal static string CheckDialogText {
            get {
                return ResourceManager.GetString("CheckDialogText", resourceCulture);
            }
        }
        
        internal static string NoResultsFoundAlert {
            get {
                return ResourceManager.GetString("NoResultsFoundAlert", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationTitle {
            get {
                return ResourceManager.GetString("RepeatedNotificationTitle", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationMessage {
            get {
                return ResourceManager.GetString("RepeatedNotificationMessage", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationBestPriceTitle {
            get {
                return ResourceManager.GetString("RepeatedNotificationBestPriceTitle", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationBestPriceMessage {
            get {
                return ResourceManager.GetString("RepeatedNotificationBestPriceMessage", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationTwiceTitle {
            get {
                return ResourceManager.GetString("RepeatedNotificationTwiceTitle", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationTwiceMessage {
            get {
                return ResourceManager.GetString("RepeatedNotificationTwiceMessage", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationTwiceWithResultMessage {
            get {
                return ResourceManager.GetString("RepeatedNotificationTwiceWithResultMessage", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationStillProgressSearchADay {
            get {
                return ResourceManager.GetString("RepeatedNotificationStillProgressSearchADay", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationStillProgressSearchDaily {
            get {
                return ResourceManager.GetString("RepeatedNotificationStillProgressSearchDaily", resourceCulture);
            }
        }
        
        internal static string RepeatedNotificationStillProgressSearchWeekly {
            get {
                return ResourceManager.GetString("RepeatedNotificationStillProgressSearchWeekly", resourceCulture);
            }
        }
        
        internal static string OneWay {
            get {
                return ResourceManager.GetString("OneWay", resourceCulture);
            }
        }
        
        internal static string CurrentCurrency {
            get {
                return ResourceManager.GetString("CurrentCurrency", resourceCulture);
            }
        }
        
        internal static string SettingsFormatCurrencyText {
            get {
                return ResourceManager.GetString("SettingsFormatCurrencyText", resourceCulture);
            }
        }
        
        internal static string SearchText {
            get {
                return ResourceManager.GetString("SearchText", resourceCulture);
            }
        }
        
        internal static string SettingsViewCurrencyText {
            get {
                return ResourceManager.GetString("SettingsViewCurrencyText", resourceCulture);
            }
        }
        
        internal static string SettingsViewPriceFormatText {
            get {
                return ResourceManager.GetString("SettingsViewPriceFormatText", resourceCulture);
            }
        }
        
        internal static string SettingsViewFullDateFormatText {
            get {
                return ResourceManager.GetString("SettingsViewFullDateFormatText", resourceCulture);
            }
        }
        
        internal static string SettingsViewShortDateFormatText {
            get {
                return ResourceManager.GetString("SettingsViewShortDateFormatText", resourceCulture);
            }
        }
        
        internal static string SettingsViewTimeFormatText {
            get {
                return ResourceManager.GetString("SettingsViewTimeFormatText", resourceCulture);
            }
        }
        
        internal static string WizardViewWelcomeText {
            get {
                return ResourceManager.GetString("WizardViewWelcomeText", resourceCulture);
            }
        }
        
        internal static string WizardViewNameAppText {
            get {
                return ResourceManager.GetString("WizardViewNameAppText", resourceCulture);
            }
        }
        
        internal static string WizardViewDescriptionText {
            get {
                return ResourceManager.GetString("WizardViewDescriptionText", resourceCulture);
            }
        }
        
        internal static string CurrencySettingsTitleText {
            get {
                return ResourceManager.GetString("CurrencySettingsTitleText", resourceCulture);
            }
        }
        
        internal static string MenuTextWizard {
            get {
                return ResourceManager.GetString("MenuTextWizard", resourceCulture);
            }
        }
        
        internal static string FinishWizardText {
            get {
                return ResourceManager.GetString("FinishWizardText", resourceCulture);
            }
        }
        
        internal static string FinishWizardTextButton {
            get {
                return ResourceManager.GetString("FinishWizardTextButton", resourceCulture);
            }
        }
        
        internal static string LanguageSettingsTitle {
            get {
                return ResourceManager.GetString("LanguageSettingsTitle", resourceCulture);
            }
        }
        
        internal static string SettingsCurrentLanguageLabel {
            get {
                return ResourceManager.GetString("SettingsCurrentLanguageLabel", resourceCulture);
            }
        }
        
        internal static string CurrencyFormatText {
            get {
                return ResourceManager.GetString("CurrencyFormatText", resourceCulture);
            }
        }
        
        internal static string DecimalSymbolText {
            get {
                return ResourceManager.GetString("DecimalSymbolText", resourceCulture);
            }
        }
        
        internal static string GroupSymbolText {
            get {
                return ResourceManager.GetString("GroupSymbolText", resourceCulture);
            }
        }
        
        internal static string WizardViewSkipText {
            get {
                return ResourceManager.GetString("WizardViewSkipText", resourceCulture);
            }
        }
        
        internal static string FullDateFormatTitleText {
            get {
                return ResourceManager.GetString("FullDateFormatTitleText", resourceCulture);
            }
        }
        
        internal static string ShortDateFormatTitleText {
            get {
                return ResourceManager.GetString("ShortDateFormatTitleText", resourceCulture);
            }
        }
        
        internal static string SettingsViewTitle {
            get {
                return ResourceManager.GetString("SettingsViewTitle", resourceCulture);
            }
        }
        
        internal static string SettingsRepeatedSearchSectionTitle {
            get {
                return ResourceManager.GetString("SettingsRepeatedSearchSectionTitle", resourceCulture);
            }
        }
        
        internal static string SettingsLanguageSectionTitle {
            get {
                return ResourceManager.GetString("SettingsLanguageSectionTitle", resourceCulture);
            }
        }
        
        internal static string SettingsCurrencySectionTitle {
            get {
                return ResourceManager.GetString("SettingsCurrencySectionTitle", resourceCulture);
            }
        }
        
        internal static string SettingsBrowserSectionTitle {
            get {
                return ResourceManager.GetString("SettingsBrowserSectionTitle", resourceCulture);
            }
        }
        
        internal static string SettingsDataTimeSectionTitle {
            get {
                return ResourceManager.GetString("SettingsDataTimeSectionTitle", resourceCulture);
            }
        }
        
        internal static string RepeatedViewStartButtonText {
            get {
                return ResourceManager.GetString("RepeatedViewStartButtonText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineMorningText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineMorningText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineEarlyMorningText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineEarlyMorningText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineLateMorningText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineLateMorningText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineAfternoonText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineAfternoonText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineEarlyAfternoonText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineEarlyAfternoonText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineLateAfternoonText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineLateAfternoonText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineEveningText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineEveningText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineEarlyEveningText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineEarlyEveningText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineNightText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineNightText", resourceCulture);
            }
        }
        
        internal static string ResultByGroupAirlineServiceText {
            get {
                return ResourceManager.GetString("ResultByGroupAirlineServiceText", resourceCulture);
            }
        }
        
        internal static string WelcomeWizardNextPageText {
            get {
                return ResourceManager.GetString("WelcomeWizardNextPageText", resourceCulture);
            }
        }
        
        internal static string FullDateFormatDefault {
            get {
                return ResourceManager.GetString("FullDateFormatDefault", resourceCulture);
            }
        }
        
        internal static string ShortDateFormatDefault {
            get {
                return ResourceManager.GetString("ShortDateFormatDefault", resourceCulture);
            }
        }
        
        internal static string VeryShortDateFormatDefault {
            get {
                return ResourceManager.GetString("VeryShortDateFormatDefault", resourceCulture);
            }
        }
        
        internal static string ResultViewDurationShortNameHours {
            get {
                return ResourceManager.GetString("ResultViewDurationShortNameHours", resourceCulture);
            }
        }
        
        internal static string ResultViewDurationShortNameMinutes {
            get {
                return ResourceManager.GetString("ResultViewDurationShortNameMinutes", resourceCulture);
            }
        }
        
        internal static string ResultViewDurationShortNameDays {
            get {
                return ResourceManager.GetString("ResultViewDurationShortNameDays", resourceCulture);
            }
        }
        
        internal static string DeleteQuestionText {
            get {
                return ResourceManager.GetString("DeleteQuestionText", resourceCulture);
            }
        }
        
        internal static string CurrencyFormatPositionSymbol {
            get {
                return ResourceManager.GetString("CurrencyFormatPositionSymbol", resourceCulture);
            }
        }
        
        internal static string HistoryTepeatedViewLastReques {
            get {
                return ResourceManager.GetString("HistoryTepeatedViewLastReques", resourceCulture);
            }
        }
        
        internal static string MenuTextSendPush {
            get {
                return ResourceManager.GetString("MenuTextSendPush", resourceCulture);
            }
        }
        
        internal static string Hotels {
            get {
                return ResourceManager.GetString("Hotels", resourceCulture);
            }
        }
        
        internal static string Rooms {
            get {
                return ResourceManager.GetString("Rooms", resourceCulture);
            }
        }
        
        internal static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }
        
        internal static string TextCheckIn {
            get {
                return ResourceManager.GetString("TextCheckIn", resourceCulture);
            }
        }
        
        internal static string TextCheckOut {
            get {
                return ResourceManager.GetString("TextCheckOut", resourceCulture);
            }
        }
        
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        internal static string Star {
            get {
                return ResourceManager.GetString("Star", resourceCulture);
            }
        }
        
        internal static string Stars {
            get {
                return ResourceManager.GetString("Stars", resourceCulture);
            }
        }
        
        internal static string AnyStars {
            get {
                return ResourceManager.GetString("AnyStars", resourceCulture);
            }
        }
        
        internal static string Miles {
            get {
                return ResourceManager.GetString("Miles", resourceCulture);
            }
        }
        
        internal static string Mile {
            get {
                return ResourceManager.GetString("Mile", resourceCulture);
            }
        }
        
        internal static string AnyMiles {
            get {
                return ResourceManager.GetString("AnyMiles", resourceCulture);
            }
        }
        
        internal static string HotelsSearch {
            get {
                return ResourceManager.GetString("HotelsSearch", resourceCulture);
            }
        }
        
        internal static string TextEnterCityError {
            get {
                return ResourceManager.GetString("TextEnterCityError", resourceCulture);
            }
        }
        
        internal static string TextGuest {
            get {
                return ResourceManager.GetString("TextGuest", resourceCulture);
            }
        }
        
        internal static string TextGuests {
            get {
                return ResourceManager.GetString("TextGuests", resourceCulture);
            }
        }
        
        internal static string TextVisitSite {
            get {
                return ResourceManager.GetString("TextVisitSite", resourceCulture);
            }
        }
        
        internal static string TextDescriptions {
            get {
                return ResourceManager.GetString("TextDescriptions", resourceCulture);
            }
        }
        
        internal static string TextLocation {
            get {
                return ResourceManager.GetString("TextLocation", resourceCulture);
            }
        }
        
        internal static string TextAmenities {
            get {
                return ResourceManager.GetString("TextAmenities", resourceCulture);
            }
        }
        
        internal static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        internal static string NotFound {
            get {
                return ResourceManager.GetString("NotFound", resourceCulture);
            }
        }
        
        internal static string Map {
            get {
                return ResourceManager.GetString("Map", resourceCulture);
            }
        }
        
        internal static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string DistanceCenterCity {
            get {
                return ResourceManager.GetString("DistanceCenterCity", resourceCulture);
            }
        }
        
        internal static string NumberFloors {
            get {
                return ResourceManager.GetString("NumberFloors", resourceCulture);
            }
        }
        
        internal static string NumberRooms {
            get {
                return ResourceManager.GetString("NumberRooms", resourceCulture);
            }
        }
        
        internal static string YearOpened {
            get {
                return ResourceManager.GetString("YearOpened", resourceCulture);
            }
        }
        
        internal static string YearRenovated {
            get {
                return ResourceManager.GetString("YearRenovated", resourceCulture);
            }
        }
        
        internal static string NoDescriptionOfHotel {
            get {
                return ResourceManager.GetString("NoDescriptionOfHotel", resourceCulture);
            }
        }
        
        internal static string ClearFilterText {
            get {
                return ResourceManager.GetString("ClearFilterText", resourceCulture);
            }
        }
        
        internal static string FiltersText {
            get {
                return ResourceManager.GetString("FiltersText", resourceCulture);
            }
        }
        
        internal static string MapViewText {
            get {
                return ResourceManager.GetString("MapViewText", resourceCulture);
            }
        }
        
        internal static string RatingText {
            get {
                return ResourceManager.GetString("RatingText", resourceCulture);
            }
        }
        
        internal static string DistanceText {
            get {
                return ResourceManager.GetString("DistanceText", resourceCulture);
            }
        }
        
        internal static string TextGuestRating {
            get {
                return ResourceManager.GetString("TextGuestRating", resourceCulture);
            }
        }
        
        internal static string CallTravelers {
            get {
                return ResourceManager.GetString("CallTravelers", resourceCulture);
            }
        }
        
        internal static string ShareToFacebook {
            get {
                return ResourceManager.GetString("ShareToFacebook", resourceCulture);
            }
        }
        
        internal static string FacebookLogout {
            get {
                return ResourceManager.GetString("FacebookLogout", resourceCulture);
            }
        }
        
        internal static string LeftFacebookText {
            get {
                return ResourceManager.GetString("LeftFacebookText", resourceCulture);
            }
        }
        
        internal static string CallToUsa {
            get {
                return ResourceManager.GetString("CallToUsa", resourceCulture);
            }
        }
        
        internal static string Call {
            get {
                return ResourceManager.GetString("Call", resourceCulture);
            }
        }
        
        internal static string InputPhoneNumber {
            get {
                return ResourceManager.GetString("InputPhoneNumber", resourceCulture);
            }
        }
        
        internal static string ErrorLenghtPhoneNumber {
            get {
                return ResourceManager.GetString("ErrorLenghtPhoneNumber", resourceCulture);
            }
        }
        
        internal static string IncomingCall {
            get {
                return ResourceManager.GetString("IncomingCall", resourceCulture);
            }
        }
        
        internal static string OutcomingCall {
            get {
                return ResourceManager.GetString("OutcomingCall", resourceCulture);
            }
        }
        
        internal static string EmptyName {
            get {
                return ResourceManager.GetString("EmptyName", resourceCulture);
            }
        }
        
        internal static string EmptyPhone {
            get {
                return ResourceManager.GetString("EmptyPhone", resourceCulture);
            }
        }
        
        internal static string BookingSuccess {
            get {
                return ResourceManager.GetString("BookingSuccess", resourceCulture);
            }
        }
        
        internal static string BookingFailed {
            get {
                return ResourceManager.GetString("BookingFailed", resourceCulture);
            }
        }
        
        internal static string TextNoTask {
            get {
                return ResourceManager.GetString("TextNoTask", resourceCulture);
            }
        }
        
        internal static string RentalCarTitle {
            get {
                return ResourceManager.GetString("RentalCarTitle", resourceCulture);
            }
        }
        
        internal static string RentalCarMenu {
            get {
                return ResourceManager.GetString("RentalCarMenu", resourceCulture);
            }
        }
        
        internal static string PickUp {
            get {
                return ResourceManager.GetString("PickUp", resourceCulture);
            }
        }
        
        internal static string TextDriverAge {
            get {
                return ResourceManager.GetString("TextDriverAge", resourceCulture);
            }
        }
        
        internal static string TextSelectRoomError {
            get {
                return ResourceManager.GetString("TextSelectRoomError", resourceCulture);
            }
        }
        
        internal static string TextSelectRoomCountError {
            get {
                return ResourceManager.GetString("TextSelectRoomCountError", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string TextNext {
            get {
                return ResourceManager.GetString("TextNext", resourceCulture);
            }
        }
        
        internal static string PleaseLogInToFacebook {
            get {
                return ResourceManager.GetString("PleaseLogInToFacebook", resourceCulture);
            }
        }
    }
}
