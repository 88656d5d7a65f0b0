using System.ComponentModel;
using System.Configuration;

namespace WelteLin.Properties {
    
    // Diese Klasse ermöglicht die Behandlung bestimmter Ereignisse der Einstellungsklasse.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) {
            // Mono writes a setting that still holds its default as an empty value, which reads back
            // as "" (Sprache turns English, Schnittstelle loses "COM AUTO"). Assigning each setting
            // its own value makes it written like a changed one.
            foreach (SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
