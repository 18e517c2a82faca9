namespace Acars.Configuration.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LanguageStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LanguageStrings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Acars.Configuration.Resources.LanguageStrings", typeof(LanguageStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Action_CancelFlight {
            get {
                return ResourceManager.GetString("Action_CancelFlight", resourceCulture);
            }
        }
        
        public static string Action_EndFlight {
            get {
                return ResourceManager.GetString("Action_EndFlight", resourceCulture);
            }
        }
        
        public static string Action_FileFlight {
            get {
                return ResourceManager.GetString("Action_FileFlight", resourceCulture);
            }
        }
        
        public static string Action_StartFlight {
            get {
                return ResourceManager.GetString("Action_StartFlight", resourceCulture);
            }
        }
        
        public static string Aircraft {
            get {
                return ResourceManager.GetString("Aircraft", resourceCulture);
            }
        }
        
        public static string Airline {
            get {
                return ResourceManager.GetString("Airline", resourceCulture);
            }
        }
        
        public static string Bids {
            get {
                return ResourceManager.GetString("Bids", resourceCulture);
            }
        }
        
        public static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        public static string Cancel_Dialog_Text {
            get {
                return ResourceManager.GetString("Cancel_Dialog_Text", resourceCulture);
            }
        }
        
        public static string Cancel_Dialog_Title {
            get {
                return ResourceManager.GetString("Cancel_Dialog_Title", resourceCulture);
            }
        }
        
        public static string ConfirmExit_Cancel_Flight_and_Exit_ {
            get {
                return ResourceManager.GetString("ConfirmExit_Cancel_Flight_and_Exit_", resourceCulture);
            }
        }
        
        public static string ConfirmExit_You_have_an_active_flight {
            get {
                return ResourceManager.GetString("ConfirmExit_You_have_an_active_flight", resourceCulture);
            }
        }
        
        public static string Culture_Chinese_Traditional {
            get {
                return ResourceManager.GetString("Culture_Chinese_Traditional", resourceCulture);
            }
        }
        
        public static string Culture_English {
            get {
                return ResourceManager.GetString("Culture_English", resourceCulture);
            }
        }
        
        public static string Culture_French {
            get {
                return ResourceManager.GetString("Culture_French", resourceCulture);
            }
        }
        
        public static string Culture_German {
            get {
                return ResourceManager.GetString("Culture_German", resourceCulture);
            }
        }
        
        public static string Culture_Hungarian {
            get {
                return ResourceManager.GetString("Culture_Hungarian", resourceCulture);
            }
        }
        
        public static string Culture_Japanese {
            get {
                return ResourceManager.GetString("Culture_Japanese", resourceCulture);
            }
        }
        
        public static string Culture_Portugese_PT {
            get {
                return ResourceManager.GetString("Culture_Portugese_PT", resourceCulture);
            }
        }
        
        public static string Culture_Spanish {
            get {
                return ResourceManager.GetString("Culture_Spanish", resourceCulture);
            }
        }
        
        public static string Culture_Turkish {
            get {
                return ResourceManager.GetString("Culture_Turkish", resourceCulture);
            }
        }
        
        public static string Dashboard_Current_Location {
            get {
                return ResourceManager.GetString("Dashboard_Current_Location", resourceCulture);
            }
        }
        
        public static string Dashboard_Flight_Time {
            get {
                return ResourceManager.GetString("Dashboard_Flight_Time", resourceCulture);
            }
        }
        
        public static string Dashboard_Total_Flights {
            get {
                return ResourceManager.GetString("Dashboard_Total_Flights", resourceCulture);
            }
        }
        
        public static string Dialog_No {
            get {
                return ResourceManager.GetString("Dialog_No", resourceCulture);
            }
        }
        
        public static string Dialog_Not_Now {
            get {
                return ResourceManager.GetString("Dialog_Not_Now", resourceCulture);
            }
        }
        
        public static string Dialog_Yes {
            get {
                return ResourceManager.GetString("Dialog_Yes", resourceCulture);
            }
        }
        
        public static string Downloading_updates {
            get {
                return ResourceManager.GetString("Downloading_updates", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string Error_Correct_Highlighted {
            get {
                return ResourceManager.GetString("Error_Correct_Highlighted", resourceCulture);
            }
        }
        
        public static string Error_Could_Not_Load_Flightplan {
            get {
                return ResourceManager.GetString("Error_Could_Not_Load_Flightplan", resourceCulture);
            }
        }
        
        public static string Error_Flight_From_Search_Or_Bids {
            get {
                return ResourceManager.GetString("Error_Flight_From_Search_Or_Bids", resourceCulture);
            }
        }
        
        public static string Error_Loading_Simbrief_See_Logs {
            get {
                return ResourceManager.GetString("Error_Loading_Simbrief_See_Logs", resourceCulture);
            }
        }
        
        public static string Error_Must_Be_On_Ground_To_Stop {
            get {
                return ResourceManager.GetString("Error_Must_Be_On_Ground_To_Stop", resourceCulture);
            }
        }
        
        public static string Error_Simbrief_Username_Not_Set {
            get {
                return ResourceManager.GetString("Error_Simbrief_Username_Not_Set", resourceCulture);
            }
        }
        
        public static string Error_You_need_to_specify_a_simulator_in_the_settings {
            get {
                return ResourceManager.GetString("Error_You_need_to_specify_a_simulator_in_the_settings", resourceCulture);
            }
        }
        
        public static string Fare {
            get {
                return ResourceManager.GetString("Fare", resourceCulture);
            }
        }
        
        public static string Fares_Max {
            get {
                return ResourceManager.GetString("Fares_Max", resourceCulture);
            }
        }
        
        public static string Fares_Payload {
            get {
                return ResourceManager.GetString("Fares_Payload", resourceCulture);
            }
        }
        
        public static string Fields_Field {
            get {
                return ResourceManager.GetString("Fields_Field", resourceCulture);
            }
        }
        
        public static string Fields_Value {
            get {
                return ResourceManager.GetString("Fields_Value", resourceCulture);
            }
        }
        
        public static string Flight_not_found {
            get {
                return ResourceManager.GetString("Flight_not_found", resourceCulture);
            }
        }
        
        public static string Flight_Plan {
            get {
                return ResourceManager.GetString("Flight_Plan", resourceCulture);
            }
        }
        
        public static string Form_Additional_Information {
            get {
                return ResourceManager.GetString("Form_Additional_Information", resourceCulture);
            }
        }
        
        public static string Form_Arrival {
            get {
                return ResourceManager.GetString("Form_Arrival", resourceCulture);
            }
        }
        
        public static string Form_Clear {
            get {
                return ResourceManager.GetString("Form_Clear", resourceCulture);
            }
        }
        
        public static string Form_Clear_Flightplan {
            get {
                return ResourceManager.GetString("Form_Clear_Flightplan", resourceCulture);
            }
        }
        
        public static string Form_Code {
            get {
                return ResourceManager.GetString("Form_Code", resourceCulture);
            }
        }
        
        public static string Form_Departure {
            get {
                return ResourceManager.GetString("Form_Departure", resourceCulture);
            }
        }
        
        public static string Form_Error_Fares_Max_Capacity {
            get {
                return ResourceManager.GetString("Form_Error_Fares_Max_Capacity", resourceCulture);
            }
        }
        
        public static string Form_Error_Fares_Must_Be_Entered {
            get {
                return ResourceManager.GetString("Form_Error_Fares_Must_Be_Entered", resourceCulture);
            }
        }
        
        public static string Form_Error_Fares_Not_Negative {
            get {
                return ResourceManager.GetString("Form_Error_Fares_Not_Negative", resourceCulture);
            }
        }
        
        public static string Form_Error_Field_Name_Required {
            get {
                return ResourceManager.GetString("Form_Error_Field_Name_Required", resourceCulture);
            }
        }
        
        public static string Form_Error_Icao_Required {
            get {
                return ResourceManager.GetString("Form_Error_Icao_Required", resourceCulture);
            }
        }
        
        public static string Form_Error_Unknown_Value {
            get {
                return ResourceManager.GetString("Form_Error_Unknown_Value", resourceCulture);
            }
        }
        
        public static string Form_Find_Flights {
            get {
                return ResourceManager.GetString("Form_Find_Flights", resourceCulture);
            }
        }
        
        public static string Form_Flight_Distance {
            get {
                return ResourceManager.GetString("Form_Flight_Distance", resourceCulture);
            }
        }
        
        public static string Form_Flight_Information {
            get {
                return ResourceManager.GetString("Form_Flight_Information", resourceCulture);
            }
        }
        
        public static string Form_Flight_Number {
            get {
                return ResourceManager.GetString("Form_Flight_Number", resourceCulture);
            }
        }
        
        public static string Form_Flight_Route {
            get {
                return ResourceManager.GetString("Form_Flight_Route", resourceCulture);
            }
        }
        
        public static string Form_Flight_Time {
            get {
                return ResourceManager.GetString("Form_Flight_Time", resourceCulture);
            }
        }
        
        public static string Form_Flight_Type {
            get {
                return ResourceManager.GetString("Form_Flight_Type", resourceCulture);
            }
        }
        
        public static string Form_Free_Flights_Disabled_Description {
            get {
                return ResourceManager.GetString("Form_Free_Flights_Disabled_Description", resourceCulture);
            }
        }
        
        public static string Form_Free_Flights_Disabled_Title {
            get {
                return ResourceManager.GetString("Form_Free_Flights_Disabled_Title", resourceCulture);
            }
        }
        
        public static string Form_Leg {
            get {
                return ResourceManager.GetString("Form_Leg", resourceCulture);
            }
        }
        
        public static string Form_Load_Flightplan {
            get {
                return ResourceManager.GetString("Form_Load_Flightplan", resourceCulture);
            }
        }
        
        public static string Form_Load_From_File {
            get {
                return ResourceManager.GetString("Form_Load_From_File", resourceCulture);
            }
        }
        
        public static string Form_Load_From_Simbrief {
            get {
                return ResourceManager.GetString("Form_Load_From_Simbrief", resourceCulture);
            }
        }
        
        public static string Form_Options {
            get {
                return ResourceManager.GetString("Form_Options", resourceCulture);
            }
        }
        
        public static string Form_Pause_Tod_Description {
            get {
                return ResourceManager.GetString("Form_Pause_Tod_Description", resourceCulture);
            }
        }
        
        public static string Form_Pause_Tod_Title {
            get {
                return ResourceManager.GetString("Form_Pause_Tod_Title", resourceCulture);
            }
        }
        
        public static string Icao {
            get {
                return ResourceManager.GetString("Icao", resourceCulture);
            }
        }
        
        public static string Icao_Arrival {
            get {
                return ResourceManager.GetString("Icao_Arrival", resourceCulture);
            }
        }
        
        public static string Icao_Departure {
            get {
                return ResourceManager.GetString("Icao_Departure", resourceCulture);
            }
        }
        
        public static string Map_Flight_State {
            get {
                return ResourceManager.GetString("Map_Flight_State", resourceCulture);
            }
        }
        
        public static string Map_Follow_Flight {
            get {
                return ResourceManager.GetString("Map_Follow_Flight", resourceCulture);
            }
        }
        
        public static string Map_Open_Data_Window {
            get {
                return ResourceManager.GetString("Map_Open_Data_Window", resourceCulture);
            }
        }
        
        public static string Map_Open_Pirep {
            get {
                return ResourceManager.GetString("Map_Open_Pirep", resourceCulture);
            }
        }
        
        public static string Map_Options {
            get {
                return ResourceManager.GetString("Map_Options", resourceCulture);
            }
        }
        
        public static string Map_Time_Distance {
            get {
                return ResourceManager.GetString("Map_Time_Distance", resourceCulture);
            }
        }
        
        public static string Menu_ActionButton {
            get {
                return ResourceManager.GetString("Menu_ActionButton", resourceCulture);
            }
        }
        
        public static string Menu_Briefing {
            get {
                return ResourceManager.GetString("Menu_Briefing", resourceCulture);
            }
        }
        
        public static string Menu_Dashboard {
            get {
                return ResourceManager.GetString("Menu_Dashboard", resourceCulture);
            }
        }
        
        public static string Menu_FlightForm {
            get {
                return ResourceManager.GetString("Menu_FlightForm", resourceCulture);
            }
        }
        
        public static string Menu_Map {
            get {
                return ResourceManager.GetString("Menu_Map", resourceCulture);
            }
        }
        
        public static string Menu_Messages {
            get {
                return ResourceManager.GetString("Menu_Messages", resourceCulture);
            }
        }
        
        public static string Menu_None {
            get {
                return ResourceManager.GetString("Menu_None", resourceCulture);
            }
        }
        
        public static string Menu_Search {
            get {
                return ResourceManager.GetString("Menu_Search", resourceCulture);
            }
        }
        
        public static string Menu_Settings {
            get {
                return ResourceManager.GetString("Menu_Settings", resourceCulture);
            }
        }
        
        public static string Menu_Summary {
            get {
                return ResourceManager.GetString("Menu_Summary", resourceCulture);
            }
        }
        
        public static string Menu_User {
            get {
                return ResourceManager.GetString("Menu_User", resourceCulture);
            }
        }
        
        public static string Notice_Restart_Required {
            get {
                return ResourceManager.GetString("Notice_Restart_Required", resourceCulture);
            }
        }
        
        public static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        public static string Open_Dialog__Flight_Plan_Files {
            get {
                return ResourceManager.GetString("Open_Dialog__Flight_Plan_Files", resourceCulture);
            }
        }
        
        public static string PIREP_Invalid {
            get {
                return ResourceManager.GetString("PIREP_Invalid", resourceCulture);
            }
        }
        
        public static string Pirep_State_Approach {
            get {
                return ResourceManager.GetString("Pirep_State_Approach", resourceCulture);
            }
        }
        
        public static string Pirep_State_Arrived {
            get {
                return ResourceManager.GetString("Pirep_State_Arrived", resourceCulture);
            }
        }
        
        public static string Pirep_State_Boarding {
            get {
                return ResourceManager.GetString("Pirep_State_Boarding", resourceCulture);
            }
        }
        
        public static string Pirep_State_Cancelled {
            get {
                return ResourceManager.GetString("Pirep_State_Cancelled", resourceCulture);
            }
        }
        
        public static string Pirep_State_Enroute {
            get {
                return ResourceManager.GetString("Pirep_State_Enroute", resourceCulture);
            }
        }
        
        public static string Pirep_State_Filed {
            get {
                return ResourceManager.GetString("Pirep_State_Filed", resourceCulture);
            }
        }
        
        public static string Pirep_State_Final {
            get {
                return ResourceManager.GetString("Pirep_State_Final", resourceCulture);
            }
        }
        
        public static string Pirep_State_InitialClimb {
            get {
                return ResourceManager.GetString("Pirep_State_InitialClimb", resourceCulture);
            }
        }
        
        public static string Pirep_State_Initialized {
            get {
                return ResourceManager.GetString("Pirep_State_Initialized", resourceCulture);
            }
        }
        
        public static string Pirep_State_Landed {
            get {
                return ResourceManager.GetString("Pirep_State_Landed", resourceCulture);
            }
        }
        
        public static string Pirep_State_NotRunning {
            get {
                return ResourceManager.GetString("Pirep_State_NotRunning", resourceCulture);
            }
        }
        
        public static string Pirep_State_OnBlock {
            get {
                return ResourceManager.GetString("Pirep_State_OnBlock", resourceCulture);
            }
        }
        
        public static string Pirep_State_Paused {
            get {
                return ResourceManager.GetString("Pirep_State_Paused", resourceCulture);
            }
        }
        
        public static string Pirep_State_Pushback {
            get {
                return ResourceManager.GetString("Pirep_State_Pushback", resourceCulture);
            }
        }
        
        public static string Pirep_State_Takeoff {
            get {
                return ResourceManager.GetString("Pirep_State_Takeoff", resourceCulture);
            }
        }
        
        public static string Pirep_State_TaxiIn {
            get {
                return ResourceManager.GetString("Pirep_State_TaxiIn", resourceCulture);
            }
        }
        
        public static string Pirep_State_TaxiOut {
            get {
                return ResourceManager.GetString("Pirep_State_TaxiOut", resourceCulture);
            }
        }
        
        public static string Remote_PIREP_Not_Found {
            get {
                return ResourceManager.GetString("Remote_PIREP_Not_Found", resourceCulture);
            }
        }
        
        public static string Resume_Flight_Description {
            get {
                return ResourceManager.GetString("Resume_Flight_Description", resourceCulture);
            }
        }
        
        public static string Resume_Flight_Title {
            get {
                return ResourceManager.GetString("Resume_Flight_Title", resourceCulture);
            }
        }
        
        public static string Settings_Always_On_Top {
            get {
                return ResourceManager.GetString("Settings_Always_On_Top", resourceCulture);
            }
        }
        
        public static string Settings_Appearance {
            get {
                return ResourceManager.GetString("Settings_Appearance", resourceCulture);
            }
        }
        
        public static string Settings_Audio_Alerts {
            get {
                return ResourceManager.GetString("Settings_Audio_Alerts", resourceCulture);
            }
        }
        
        public static string Settings_Audio_Output_Device {
            get {
                return ResourceManager.GetString("Settings_Audio_Output_Device", resourceCulture);
            }
        }
        
        public static string Settings_Copy_Plugin_To_XPlane {
            get {
                return ResourceManager.GetString("Settings_Copy_Plugin_To_XPlane", resourceCulture);
            }
        }
        
        public static string Settings_Discord_Integration {
            get {
                return ResourceManager.GetString("Settings_Discord_Integration", resourceCulture);
            }
        }
        
        public static string Settings_Enable_Beta_Updates {
            get {
                return ResourceManager.GetString("Settings_Enable_Beta_Updates", resourceCulture);
            }
        }
        
        public static string Settings_Language {
            get {
                return ResourceManager.GetString("Settings_Language", resourceCulture);
            }
        }
        
        public static string Settings_Profile {
            get {
                return ResourceManager.GetString("Settings_Profile", resourceCulture);
            }
        }
        
        public static string Settings_ReadOnlyLabel_Message {
            get {
                return ResourceManager.GetString("Settings_ReadOnlyLabel_Message", resourceCulture);
            }
        }
        
        public static string Settings_ReadOnlyLabel_Title {
            get {
                return ResourceManager.GetString("Settings_ReadOnlyLabel_Title", resourceCulture);
            }
        }
        
        public static string Settings_ResyncScenery_Button {
            get {
                return ResourceManager.GetString("Settings_ResyncScenery_Button", resourceCulture);
            }
        }
        
        public static string Settings_Scenery_Last_Synced {
            get {
                return ResourceManager.GetString("Settings_Scenery_Last_Synced", resourceCulture);
            }
        }
        
        public static string Settings_Scenery_Scan {
            get {
                return ResourceManager.GetString("Settings_Scenery_Scan", resourceCulture);
            }
        }
        
        public static string Settings_Scenery_Scan_Description {
            get {
                return ResourceManager.GetString("Settings_Scenery_Scan_Description", resourceCulture);
            }
        }
        
        public static string Settings_Select_Simulator {
            get {
                return ResourceManager.GetString("Settings_Select_Simulator", resourceCulture);
            }
        }
        
        public static string Settings_Simbrief_Username {
            get {
                return ResourceManager.GetString("Settings_Simbrief_Username", resourceCulture);
            }
        }
        
        public static string Settings_Simulator {
            get {
                return ResourceManager.GetString("Settings_Simulator", resourceCulture);
            }
        }
        
        public static string Settings_Theme {
            get {
                return ResourceManager.GetString("Settings_Theme", resourceCulture);
            }
        }
        
        public static string Settings_XPlane_IP_Address {
            get {
                return ResourceManager.GetString("Settings_XPlane_IP_Address", resourceCulture);
            }
        }
        
        public static string Settings_XPlane_Root_Path {
            get {
                return ResourceManager.GetString("Settings_XPlane_Root_Path", resourceCulture);
            }
        }
        
        public static string StartPirep_An_update_required_rescanning_description {
            get {
                return ResourceManager.GetString("StartPirep_An_update_required_rescanning_description", resourceCulture);
            }
        }
        
        public static string StartPirep_No_Sim_Selected {
            get {
                return ResourceManager.GetString("StartPirep_No_Sim_Selected", resourceCulture);
            }
        }
        
        public static string StartPirep_Scenery_Scan_Required {
            get {
                return ResourceManager.GetString("StartPirep_Scenery_Scan_Required", resourceCulture);
            }
        }
        
        public static string Summary_End_of_Flight {
            get {
                return ResourceManager.GetString("Summary_End_of_Flight", resourceCulture);
            }
        }
        
        public static string Theme_Dark_Mode {
            get {
                return ResourceManager.GetString("Theme_Dark_Mode", resourceCulture);
            }
        }
        
        public static string Theme_Default {
            get {
                return ResourceManager.GetString("Theme_Default", resourceCulture);
            }
        }
        
        public static string Theme_Light_Mode {
            get {
                return ResourceManager.GetString("Theme_Light_Mode", resourceCulture);
            }
        }
        
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        public static string Update_Available {
            get {
                return ResourceManager.GetString("Update_Available", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
