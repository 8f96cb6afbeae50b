namespace MPlayer.Properties {
    // More of the strongly-typed resource class of Resources.Designer.cs.
    internal partial class Resources {
        public static string AdapterDHCP {
            get {
                return ResourceManager.GetString("AdapterDHCP", resourceCulture);
            }
        }

        public static string AdapterDHCPTooltip {
            get {
                return ResourceManager.GetString("AdapterDHCPTooltip", resourceCulture);
            }
        }

        public static string AdapterStatic {
            get {
                return ResourceManager.GetString("AdapterStatic", resourceCulture);
            }
        }
        
        public static string AdapterStaticTooltip {
            get {
                return ResourceManager.GetString("AdapterStaticTooltip", resourceCulture);
            }
        }

        public static string AddNetworkIP {
            get {
                return ResourceManager.GetString("AddNetworkIP", resourceCulture);
            }
        }

        public static string AdvanceTab {
            get {
                return ResourceManager.GetString("AdvanceTab", resourceCulture);
            }
        }

        public static string AdvertArea {
            get {
                return ResourceManager.GetString("AdvertArea", resourceCulture);
            }
        }

        public static string AdvertClock {
            get {
                return ResourceManager.GetString("AdvertClock", resourceCulture);
            }
        }

        public static string AdvertDate {
            get {
                return ResourceManager.GetString("AdvertDate", resourceCulture);
            }
        }

        public static string AdvertDateTime {
            get {
                return ResourceManager.GetString("AdvertDateTime", resourceCulture);
            }
        }

        public static string AdvertDDay {
            get {
                return ResourceManager.GetString("AdvertDDay", resourceCulture);
            }
        }

        public static string AdvertDTime {
            get {
                return ResourceManager.GetString("AdvertDTime", resourceCulture);
            }
        }

        public static string AdvertDust10 {
            get {
                return ResourceManager.GetString("AdvertDust10", resourceCulture);
            }
        }
        
        public static string AdvertDust25 {
            get {
                return ResourceManager.GetString("AdvertDust25", resourceCulture);
            }
        }

        public static string AdvertHeight {
            get {
                return ResourceManager.GetString("AdvertHeight", resourceCulture);
            }
        }
        
        public static string AdvertHumi {
            get {
                return ResourceManager.GetString("AdvertHumi", resourceCulture);
            }
        }

        public static string AdvertImage {
            get {
                return ResourceManager.GetString("AdvertImage", resourceCulture);
            }
        }

        public static string AdvertMovie {
            get {
                return ResourceManager.GetString("AdvertMovie", resourceCulture);
            }
        }
        
        public static string AdvertPosX {
            get {
                return ResourceManager.GetString("AdvertPosX", resourceCulture);
            }
        }
        
        public static string AdvertPosY {
            get {
                return ResourceManager.GetString("AdvertPosY", resourceCulture);
            }
        }
        
        public static string AdvertTemp {
            get {
                return ResourceManager.GetString("AdvertTemp", resourceCulture);
            }
        }

        public static string AdvertText {
            get {
                return ResourceManager.GetString("AdvertText", resourceCulture);
            }
        }
        
        public static string AdvertTime {
            get {
                return ResourceManager.GetString("AdvertTime", resourceCulture);
            }
        }
        
        public static string AdvertWidth {
            get {
                return ResourceManager.GetString("AdvertWidth", resourceCulture);
            }
        }

        public static string AppTitle {
            get {
                return ResourceManager.GetString("AppTitle", resourceCulture);
            }
        }
        
        public static string Background {
            get {
                return ResourceManager.GetString("Background", resourceCulture);
            }
        }

        public static string BarAdvert {
            get {
                return ResourceManager.GetString("BarAdvert", resourceCulture);
            }
        }

        public static string BarAdvertArea {
            get {
                return ResourceManager.GetString("BarAdvertArea", resourceCulture);
            }
        }
        
        public static string BarAdvertEdit {
            get {
                return ResourceManager.GetString("BarAdvertEdit", resourceCulture);
            }
        }
        
        public static string Beep {
            get {
                return ResourceManager.GetString("Beep", resourceCulture);
            }
        }
        
        public static string BkgndAlpha {
            get {
                return ResourceManager.GetString("BkgndAlpha", resourceCulture);
            }
        }
        
        public static string BkgndIndex {
            get {
                return ResourceManager.GetString("BkgndIndex", resourceCulture);
            }
        }

        public static string Brightness {
            get {
                return ResourceManager.GetString("Brightness", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        public static string Celsius {
            get {
                return ResourceManager.GetString("Celsius", resourceCulture);
            }
        }

        public static string CHN {
            get {
                return ResourceManager.GetString("CHN", resourceCulture);
            }
        }
        
        public static string Clipboard {
            get {
                return ResourceManager.GetString("Clipboard", resourceCulture);
            }
        }
        
        public static string Clock {
            get {
                return ResourceManager.GetString("Clock", resourceCulture);
            }
        }
        
        public static string ClockBkgnd {
            get {
                return ResourceManager.GetString("ClockBkgnd", resourceCulture);
            }
        }
        
        public static string ClockGroup {
            get {
                return ResourceManager.GetString("ClockGroup", resourceCulture);
            }
        }

        public static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }

        public static string ConvertCancel {
            get {
                return ResourceManager.GetString("ConvertCancel", resourceCulture);
            }
        }
        
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        public static string Cut {
            get {
                return ResourceManager.GetString("Cut", resourceCulture);
            }
        }

        public static string DateFormat {
            get {
                return ResourceManager.GetString("DateFormat", resourceCulture);
            }
        }

        public static string DateGroup {
            get {
                return ResourceManager.GetString("DateGroup", resourceCulture);
            }
        }

        public static string DateType {
            get {
                return ResourceManager.GetString("DateType", resourceCulture);
            }
        }

        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }

        public static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }

        public static string DG_AdapterDHCP {
            get {
                return ResourceManager.GetString("DG_AdapterDHCP", resourceCulture);
            }
        }
        
        public static string DG_AdapterIP {
            get {
                return ResourceManager.GetString("DG_AdapterIP", resourceCulture);
            }
        }

        public static string DG_AdapterName {
            get {
                return ResourceManager.GetString("DG_AdapterName", resourceCulture);
            }
        }
        
        public static string DG_ModuleCompatible {
            get {
                return ResourceManager.GetString("DG_ModuleCompatible", resourceCulture);
            }
        }

        public static string DG_ModuleNo {
            get {
                return ResourceManager.GetString("DG_ModuleNo", resourceCulture);
            }
        }

        public static string DG_ModuleNote {
            get {
                return ResourceManager.GetString("DG_ModuleNote", resourceCulture);
            }
        }
        
        public static string DG_ModulePort {
            get {
                return ResourceManager.GetString("DG_ModulePort", resourceCulture);
            }
        }
        
        public static string DG_ModuleType {
            get {
                return ResourceManager.GetString("DG_ModuleType", resourceCulture);
            }
        }

        public static string Direction {
            get {
                return ResourceManager.GetString("Direction", resourceCulture);
            }
        }

        public static string DirectionItems {
            get {
                return ResourceManager.GetString("DirectionItems", resourceCulture);
            }
        }

        public static string Dust {
            get {
                return ResourceManager.GetString("Dust", resourceCulture);
            }
        }
        
        public static string Effect {
            get {
                return ResourceManager.GetString("Effect", resourceCulture);
            }
        }
        
        public static string Effect3D {
            get {
                return ResourceManager.GetString("Effect3D", resourceCulture);
            }
        }
        
        public static string Effect3DSub {
            get {
                return ResourceManager.GetString("Effect3DSub", resourceCulture);
            }
        }
        
        public static string EffectAllScroll {
            get {
                return ResourceManager.GetString("EffectAllScroll", resourceCulture);
            }
        }
        
        public static string EffectAnimation {
            get {
                return ResourceManager.GetString("EffectAnimation", resourceCulture);
            }
        }
        
        public static string EffectAniSub {
            get {
                return ResourceManager.GetString("EffectAniSub", resourceCulture);
            }
        }
        
        public static string EffectAuto {
            get {
                return ResourceManager.GetString("EffectAuto", resourceCulture);
            }
        }
        
        public static string EffectChar {
            get {
                return ResourceManager.GetString("EffectChar", resourceCulture);
            }
        }
        
        public static string EffectCharSub {
            get {
                return ResourceManager.GetString("EffectCharSub", resourceCulture);
            }
        }
        
        public static string EffectColor {
            get {
                return ResourceManager.GetString("EffectColor", resourceCulture);
            }
        }
        
        public static string EffectColorSub {
            get {
                return ResourceManager.GetString("EffectColorSub", resourceCulture);
            }
        }
        
        public static string EffectNone {
            get {
                return ResourceManager.GetString("EffectNone", resourceCulture);
            }
        }
        
        public static string EffectScroll {
            get {
                return ResourceManager.GetString("EffectScroll", resourceCulture);
            }
        }
        
        public static string EffectScrollSub {
            get {
                return ResourceManager.GetString("EffectScrollSub", resourceCulture);
            }
        }
        
        public static string EffectTime {
            get {
                return ResourceManager.GetString("EffectTime", resourceCulture);
            }
        }
        
        public static string EffectView {
            get {
                return ResourceManager.GetString("EffectView", resourceCulture);
            }
        }
        
        public static string EffectViewSub {
            get {
                return ResourceManager.GetString("EffectViewSub", resourceCulture);
            }
        }
        
        public static string EffectZoom {
            get {
                return ResourceManager.GetString("EffectZoom", resourceCulture);
            }
        }
        
        public static string EffectZoomSub {
            get {
                return ResourceManager.GetString("EffectZoomSub", resourceCulture);
            }
        }
        
        public static string ENG {
            get {
                return ResourceManager.GetString("ENG", resourceCulture);
            }
        }
        
        public static string ErrDirCreateFail {
            get {
                return ResourceManager.GetString("ErrDirCreateFail", resourceCulture);
            }
        }
        
        public static string ErrDirNotExist {
            get {
                return ResourceManager.GetString("ErrDirNotExist", resourceCulture);
            }
        }
        
        public static string ErrSplitSize {
            get {
                return ResourceManager.GetString("ErrSplitSize", resourceCulture);
            }
        }
        
        public static string ErrTitle {
            get {
                return ResourceManager.GetString("ErrTitle", resourceCulture);
            }
        }

        public static string ExportFail {
            get {
                return ResourceManager.GetString("ExportFail", resourceCulture);
            }
        }

        public static string ExportSuccess {
            get {
                return ResourceManager.GetString("ExportSuccess", resourceCulture);
            }
        }
        
        public static string ExportUSBDescription {
            get {
                return ResourceManager.GetString("ExportUSBDescription", resourceCulture);
            }
        }
        
        public static string ExportWebDescription {
            get {
                return ResourceManager.GetString("ExportWebDescription", resourceCulture);
            }
        }

        public static string Fahrenheit {
            get {
                return ResourceManager.GetString("Fahrenheit", resourceCulture);
            }
        }
        
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string FileClose {
            get {
                return ResourceManager.GetString("FileClose", resourceCulture);
            }
        }
        
        public static string FileExit {
            get {
                return ResourceManager.GetString("FileExit", resourceCulture);
            }
        }
        
        public static string FileExport {
            get {
                return ResourceManager.GetString("FileExport", resourceCulture);
            }
        }
        
        public static string FileNew {
            get {
                return ResourceManager.GetString("FileNew", resourceCulture);
            }
        }
        
        public static string FileOpen {
            get {
                return ResourceManager.GetString("FileOpen", resourceCulture);
            }
        }
        
        public static string FileOptions {
            get {
                return ResourceManager.GetString("FileOptions", resourceCulture);
            }
        }
        
        public static string FileRcent {
            get {
                return ResourceManager.GetString("FileRcent", resourceCulture);
            }
        }
        
        public static string FileSave {
            get {
                return ResourceManager.GetString("FileSave", resourceCulture);
            }
        }

        public static string GeneralTab {
            get {
                return ResourceManager.GetString("GeneralTab", resourceCulture);
            }
        }

        public static string GPS {
            get {
                return ResourceManager.GetString("GPS", resourceCulture);
            }
        }
        
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        public static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        public static string HourColor {
            get {
                return ResourceManager.GetString("HourColor", resourceCulture);
            }
        }

        public static string ImgFormat {
            get {
                return ResourceManager.GetString("ImgFormat", resourceCulture);
            }
        }
        
        public static string ImgFormatItems {
            get {
                return ResourceManager.GetString("ImgFormatItems", resourceCulture);
            }
        }

        public static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        public static string Keypad {
            get {
                return ResourceManager.GetString("Keypad", resourceCulture);
            }
        }

        public static string KOR {
            get {
                return ResourceManager.GetString("KOR", resourceCulture);
            }
        }

        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string LanguageItems {
            get {
                return ResourceManager.GetString("LanguageItems", resourceCulture);
            }
        }

        public static string Lightness {
            get {
                return ResourceManager.GetString("Lightness", resourceCulture);
            }
        }

        public static string MinuteColor {
            get {
                return ResourceManager.GetString("MinuteColor", resourceCulture);
            }
        }

        public static string Module {
            get {
                return ResourceManager.GetString("Module", resourceCulture);
            }
        }
        
        public static string MsgSelProjectPath {
            get {
                return ResourceManager.GetString("MsgSelProjectPath", resourceCulture);
            }
        }
        
        public static string NetClientName {
            get {
                return ResourceManager.GetString("NetClientName", resourceCulture);
            }
        }
        
        public static string NetSendFail {
            get {
                return ResourceManager.GetString("NetSendFail", resourceCulture);
            }
        }
        
        public static string NetSendSuccess {
            get {
                return ResourceManager.GetString("NetSendSuccess", resourceCulture);
            }
        }
        
        public static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        public static string NetworkAdapter {
            get {
                return ResourceManager.GetString("NetworkAdapter", resourceCulture);
            }
        }
        
        public static string NetworkAdapterHelp {
            get {
                return ResourceManager.GetString("NetworkAdapterHelp", resourceCulture);
            }
        }

        public static string NewAdvert {
            get {
                return ResourceManager.GetString("NewAdvert", resourceCulture);
            }
        }
        
        public static string NewProjectDataLine {
            get {
                return ResourceManager.GetString("NewProjectDataLine", resourceCulture);
            }
        }

        public static string NewProjectDirCreate {
            get {
                return ResourceManager.GetString("NewProjectDirCreate", resourceCulture);
            }
        }
        
        public static string NewProjectDuty {
            get {
                return ResourceManager.GetString("NewProjectDuty", resourceCulture);
            }
        }
        
        public static string NewProjectHeight {
            get {
                return ResourceManager.GetString("NewProjectHeight", resourceCulture);
            }
        }
        
        public static string NewProjectLED {
            get {
                return ResourceManager.GetString("NewProjectLED", resourceCulture);
            }
        }
        
        public static string NewProjectModel {
            get {
                return ResourceManager.GetString("NewProjectModel", resourceCulture);
            }
        }
        
        public static string NewProjectName {
            get {
                return ResourceManager.GetString("NewProjectName", resourceCulture);
            }
        }
        
        public static string NewProjectPath {
            get {
                return ResourceManager.GetString("NewProjectPath", resourceCulture);
            }
        }
        
        public static string NewProjectShowStartup {
            get {
                return ResourceManager.GetString("NewProjectShowStartup", resourceCulture);
            }
        }
        
        public static string NewProjectTitle {
            get {
                return ResourceManager.GetString("NewProjectTitle", resourceCulture);
            }
        }

        public static string NewProjectWidth {
            get {
                return ResourceManager.GetString("NewProjectWidth", resourceCulture);
            }
        }

        public static string Night {
            get {
                return ResourceManager.GetString("Night", resourceCulture);
            }
        }

        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }

        public static string PlayTime {
            get {
                return ResourceManager.GetString("PlayTime", resourceCulture);
            }
        }
        
        public static string PowerConfig {
            get {
                return ResourceManager.GetString("PowerConfig", resourceCulture);
            }
        }
        
        public static string PowerOff {
            get {
                return ResourceManager.GetString("PowerOff", resourceCulture);
            }
        }
        
        public static string PowerOn {
            get {
                return ResourceManager.GetString("PowerOn", resourceCulture);
            }
        }

        public static string PWM {
            get {
                return ResourceManager.GetString("PWM", resourceCulture);
            }
        }
        
        public static string Remote {
            get {
                return ResourceManager.GetString("Remote", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        public static string ResourceAdd {
            get {
                return ResourceManager.GetString("ResourceAdd", resourceCulture);
            }
        }
        
        public static string ResourceDel {
            get {
                return ResourceManager.GetString("ResourceDel", resourceCulture);
            }
        }
        
        public static string ResourceList {
            get {
                return ResourceManager.GetString("ResourceList", resourceCulture);
            }
        }
        
        public static string Rotate {
            get {
                return ResourceManager.GetString("Rotate", resourceCulture);
            }
        }
        
        public static string Rows {
            get {
                return ResourceManager.GetString("Rows", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        public static string SecondColor {
            get {
                return ResourceManager.GetString("SecondColor", resourceCulture);
            }
        }
        
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }

        public static string Sensor {
            get {
                return ResourceManager.GetString("Sensor", resourceCulture);
            }
        }
        
        public static string SensorItems {
            get {
                return ResourceManager.GetString("SensorItems", resourceCulture);
            }
        }
        
        public static string Setup {
            get {
                return ResourceManager.GetString("Setup", resourceCulture);
            }
        }
        
        public static string Signboard {
            get {
                return ResourceManager.GetString("Signboard", resourceCulture);
            }
        }
        
        public static string Style {
            get {
                return ResourceManager.GetString("Style", resourceCulture);
            }
        }

        public static string Temp {
            get {
                return ResourceManager.GetString("Temp", resourceCulture);
            }
        }

        public static string TempFormat {
            get {
                return ResourceManager.GetString("TempFormat", resourceCulture);
            }
        }

        public static string TempGroup {
            get {
                return ResourceManager.GetString("TempGroup", resourceCulture);
            }
        }

        public static string TempType {
            get {
                return ResourceManager.GetString("TempType", resourceCulture);
            }
        }

        public static string TextColor {
            get {
                return ResourceManager.GetString("TextColor", resourceCulture);
            }
        }
        
        public static string TextFont {
            get {
                return ResourceManager.GetString("TextFont", resourceCulture);
            }
        }

        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }

        public static string USB {
            get {
                return ResourceManager.GetString("USB", resourceCulture);
            }
        }
        
        public static string UseBkgnd {
            get {
                return ResourceManager.GetString("UseBkgnd", resourceCulture);
            }
        }
        
        public static string WaitTime {
            get {
                return ResourceManager.GetString("WaitTime", resourceCulture);
            }
        }

        public static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
    }
}
