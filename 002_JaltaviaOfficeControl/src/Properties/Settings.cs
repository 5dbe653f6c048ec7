/*
 * Defines the application settings class and exposes one shared instance through Default. The
 * instance is wrapped by ApplicationSettingsBase.Synchronized, so access to it from several
 * threads is serialized.
 */
namespace Jaltavia.OfficeControl.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return Settings.defaultInstance;
            }
        }
    }
}
