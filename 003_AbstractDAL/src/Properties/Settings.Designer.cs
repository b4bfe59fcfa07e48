using System.CodeDom.Compiler;

namespace AbstractDAL.Properties {
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default {
			get {
				return defaultInstance;
			}
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		[global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\AbstractDatabase.mdb;Perm" +
			"ist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string AbstractDatabaseConnectionString {
			get {
				return ((string)(this["AbstractDatabaseConnectionString"]));
			}
		}
	}
}
