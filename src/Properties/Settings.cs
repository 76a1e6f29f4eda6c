/*
 * Holds the player's per-user preferences as typed properties over the string-keyed store that
 * ApplicationSettingsBase provides. Each getter reads this["Name"] and casts or unboxes the stored
 * object to the declared type, and each setter writes back under the same key. The key string must
 * therefore match the property name exactly, or the declared default and the persisted value will
 * not line up. All callers go through the one shared Default instance. Because every setting is
 * user-scoped, changes made through it are written by the settings provider only when Save is
 * called on that instance.
 */
namespace PsyPlay3505.Properties {
    
    
    /// <summary>
    /// Sealed and internal, with no public constructor, so the rest of the assembly reaches these
    /// values only through the static Default property.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// The static initializer runs once, before Default is first read.
        /// SettingsBase.Synchronized marks the instance for thread-safe access through the indexer.
        /// The outer cast is needed because Synchronized is declared to return SettingsBase, not
        /// Settings.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller receives this same object, so a value set through one reference is seen
        /// through all of them and is saved together with the rest on the next Save.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// No DefaultSettingValue is declared for this list or for the three lists that follow, so
        /// the stored value can be null on first read. Code that adds entries has to create a
        /// StringCollection and assign it first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection MediaFolders {
            get {
                // This is a reference cast, so a null stored value comes back as null rather than
                // throwing. A stored object of another type would raise InvalidCastException here.
                return ((global::System.Collections.Specialized.StringCollection)(this["MediaFolders"]));
            }
            set {
                this["MediaFolders"] = value;
            }
        }
        
        /// <summary>
        /// Keyed "MediaLibrary". It carries the same null-until-assigned rule as MediaFolders, and
        /// a value only persists once Save is called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection MediaLibrary {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["MediaLibrary"]));
            }
            set {
                this["MediaLibrary"] = value;
            }
        }
        
        /// <summary>
        /// Keyed "Playlist". Like the other undeclared lists, it can be null before the first
        /// assignment.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection Playlist {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["Playlist"]));
            }
            set {
                this["Playlist"] = value;
            }
        }
        
        /// <summary>
        /// Keyed "SkinFolders". It has no declared default, so callers should check for null before
        /// enumerating it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SkinFolders {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SkinFolders"]));
            }
            set {
                this["SkinFolders"] = value;
            }
        }
        
        /// <summary>
        /// The text "True" is converted to a bool when no saved value exists yet, so LoopList
        /// starts as true for a new user.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LoopList {
            get {
                // Unboxing requires the stored object to be a boxed bool. The declared default
                // guarantees one is present, so this cast does not see null unless null is
                // assigned explicitly.
                return ((bool)(this["LoopList"]));
            }
            set {
                this["LoopList"] = value;
            }
        }
        
        /// <summary>
        /// ShuffleList starts as false. LoopList and ShuffleList are stored independently, and
        /// nothing here stops both from being true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShuffleList {
            get {
                return ((bool)(this["ShuffleList"]));
            }
            set {
                this["ShuffleList"] = value;
            }
        }
        
        /// <summary>
        /// "ControlText" is parsed by the Color type converter into the named system color, not a
        /// fixed RGB value. Its on-screen shade therefore follows the current Windows colour scheme
        /// until a user-chosen colour is saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ControlText")]
        public global::System.Drawing.Color ForeColor {
            get {
                return ((global::System.Drawing.Color)(this["ForeColor"]));
            }
            set {
                this["ForeColor"] = value;
            }
        }
        
        /// <summary>
        /// "Control" likewise resolves to a named system color, paired with ForeColor above as the
        /// default foreground and background.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Control")]
        public global::System.Drawing.Color BackColor {
            get {
                return ((global::System.Drawing.Color)(this["BackColor"]));
            }
            set {
                this["BackColor"] = value;
            }
        }
        
        /// <summary>
        /// The attributes are listed in a different order from the neighbouring properties, which
        /// has no effect. Recurse defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Recurse {
            get {
                return ((bool)(this["Recurse"]));
            }
            set {
                this["Recurse"] = value;
            }
        }
        
        /// <summary>
        /// AllowDuplicates defaults to false. This class only stores the flag and enforces nothing
        /// about duplicates itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowDuplicates {
            get {
                return ((bool)(this["AllowDuplicates"]));
            }
            set {
                this["AllowDuplicates"] = value;
            }
        }
        
        /// <summary>
        /// The default is the literal text "Default Skin", stored unchanged because the property
        /// type is string. An empty string can be assigned and saved like any other value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Default Skin")]
        public string Skin {
            get {
                return ((string)(this["Skin"]));
            }
            set {
                this["Skin"] = value;
            }
        }
        
        /// <summary>
        /// ShowControlBar and the next three Show flags (volume, position and tray icon) all
        /// default to true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowControlBar {
            get {
                return ((bool)(this["ShowControlBar"]));
            }
            set {
                this["ShowControlBar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowVolume {
            get {
                return ((bool)(this["ShowVolume"]));
            }
            set {
                this["ShowVolume"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPosition {
            get {
                return ((bool)(this["ShowPosition"]));
            }
            set {
                this["ShowPosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowTrayIcon {
            get {
                return ((bool)(this["ShowTrayIcon"]));
            }
            set {
                this["ShowTrayIcon"] = value;
            }
        }
        
        /// <summary>
        /// MinimizeToTray defaults to true, while CloseToTray below defaults to false. The two
        /// flags are stored separately and can take any combination.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MinimizeToTray {
            get {
                return ((bool)(this["MinimizeToTray"]));
            }
            set {
                this["MinimizeToTray"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloseToTray {
            get {
                return ((bool)(this["CloseToTray"]));
            }
            set {
                this["CloseToTray"] = value;
            }
        }
        
        /// <summary>
        /// AddToLibraryOnPlay defaults to false, so nothing is recorded in MediaLibrary by this
        /// setting until a user turns it on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddToLibraryOnPlay {
            get {
                return ((bool)(this["AddToLibraryOnPlay"]));
            }
            set {
                this["AddToLibraryOnPlay"] = value;
            }
        }
        
        /// <summary>
        /// ShowButtonText and ShowButtonImages both default to true. Both can also be saved as
        /// false at once, since this class does not link them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowButtonText {
            get {
                return ((bool)(this["ShowButtonText"]));
            }
            set {
                this["ShowButtonText"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowButtonImages {
            get {
                return ((bool)(this["ShowButtonImages"]));
            }
            set {
                this["ShowButtonImages"] = value;
            }
        }
        
        /// <summary>
        /// ScanOnStartUp defaults to false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ScanOnStartUp {
            get {
                return ((bool)(this["ScanOnStartUp"]));
            }
            set {
                this["ScanOnStartUp"] = value;
            }
        }
        
        /// <summary>
        /// Muted is kept apart from Volume, so muting does not overwrite the saved Volume value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Muted {
            get {
                return ((bool)(this["Muted"]));
            }
            set {
                this["Muted"] = value;
            }
        }
        
        /// <summary>
        /// The default is 0. The setter accepts any int, including negatives, so whatever range the
        /// player needs must be enforced by the code that assigns it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Volume {
            get {
                return ((int)(this["Volume"]));
            }
            set {
                this["Volume"] = value;
            }
        }
        
        /// <summary>
        /// The text "290, 250" is parsed by the Size type converter as Width 290 and Height 250.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("290, 250")]
        public global::System.Drawing.Size PlayerSize {
            get {
                return ((global::System.Drawing.Size)(this["PlayerSize"]));
            }
            set {
                this["PlayerSize"] = value;
            }
        }
        
        /// <summary>
        /// FileNameWidth, ExtensionWidth and FilePathWidth default to 100, 40 and 60, which sum to
        /// 200. No setter checks that the values are positive.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int FileNameWidth {
            get {
                return ((int)(this["FileNameWidth"]));
            }
            set {
                this["FileNameWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int ExtensionWidth {
            get {
                return ((int)(this["ExtensionWidth"]));
            }
            set {
                this["ExtensionWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int FilePathWidth {
            get {
                return ((int)(this["FilePathWidth"]));
            }
            set {
                this["FilePathWidth"] = value;
            }
        }
        
        /// <summary>
        /// ShowBalance and ShowMute both default to true, matching the other Show flags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowBalance {
            get {
                return ((bool)(this["ShowBalance"]));
            }
            set {
                this["ShowBalance"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMute {
            get {
                return ((bool)(this["ShowMute"]));
            }
            set {
                this["ShowMute"] = value;
            }
        }
        
        /// <summary>
        /// The default text is an XML-serialized string array, which the settings system
        /// deserializes into a StringCollection of seven entries: .avi, .mov, .mp3, .mpg, .wav,
        /// .wma and .wmv. Each is lowercase with a leading dot. Unlike the four earlier lists, this
        /// one starts non-null for a new user.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>.avi</string>\r\n  <string>.mov</string>\r\n  <string>.mp3</string>\r\n  <string>.mpg</string>\r\n  <string>.wav</string>\r\n  <string>.wma</string>\r\n  <string>.wmv</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection AcceptedExtensions {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["AcceptedExtensions"]));
            }
            set {
                // Assigning here replaces the whole collection under the "AcceptedExtensions" key.
                // The change persists only after Save.
                this["AcceptedExtensions"] = value;
            }
        }
    }
}
