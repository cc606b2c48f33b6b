// Stand-in for the GeneXus .NET runtime (GxClasses): the application's settings (appSettings of the
// application's configuration file: web.config under the web host, the .config of a program or test),
// read once from the file so that System.Web's configuration hooks do not change them afterwards.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;

namespace GeneXus.Configuration
{
	public partial class Config
	{
		static Dictionary<string, string> _settings;

		public static string GetValue( string key )
		{
			if ( _settings == null )
			{
				Dictionary<string, string> s = new Dictionary<string, string>();
				string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
				if ( !string.IsNullOrEmpty(file) && File.Exists(file) )
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(file);
					foreach ( XmlElement e in doc.SelectNodes("/configuration/appSettings/add") )
						s[e.GetAttribute("key")] = e.GetAttribute("value");
				}
				else
					foreach ( string k in ConfigurationManager.AppSettings.AllKeys )
						s[k] = ConfigurationManager.AppSettings[k];
				_settings = s;
			}
			string v;
			return _settings.TryGetValue(key, out v) ? v : null;
		}
	}
}
