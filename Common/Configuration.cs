using System;
using System.Configuration;
using System.IO;

namespace Branonor.ElsaLix.Common
{
	/// <summary>
	/// Reads the ElsaLix settings from the appSettings section of the hosting program's config file
	/// (Web.config for the web application, the .config beside the executable otherwise)
	/// </summary>
	/// <remarks>
	/// A setting that is not there reads as an empty string. A relative folder is taken from the
	/// program's base directory (the web application's root folder).
	/// </remarks>
	public static class Configuration
	{
		/// <summary>Returns the OLE DB connection string to the database (key ElsaLix.ConnectionString)</summary>
		/// <returns>The connection string</returns>
		public static string GetConnectionStringSetting()
		{
			return GetSetting("ElsaLix.ConnectionString");
		}

		/// <summary>Returns the folder holding the DataSet schema (*.xsd) files (key ElsaLix.DataSetSchemas)</summary>
		/// <returns>The folder</returns>
		public static string GetDataSetSchemasSetting()
		{
			return GetFolderSetting("ElsaLix.DataSetSchemas");
		}

		/// <summary>Returns the folder the attachment files are stored in (key ElsaLix.AttachmentFolder)</summary>
		/// <returns>The folder</returns>
		public static string GetAttachmentFolderSetting()
		{
			return GetFolderSetting("ElsaLix.AttachmentFolder");
		}

		/// <summary>Returns the SMTP server that emails are sent through (key ElsaLix.MailServer)</summary>
		/// <returns>The server name</returns>
		public static string GetMailServerSetting()
		{
			return GetSetting("ElsaLix.MailServer");
		}

		/// <summary>Returns the user name for the SMTP server, empty if none (key ElsaLix.SmtpUser)</summary>
		/// <returns>The user name</returns>
		public static string GetSmtpUserSetting()
		{
			return GetSetting("ElsaLix.SmtpUser");
		}

		/// <summary>Returns the password for the SMTP server, empty if none (key ElsaLix.SmtpPassword)</summary>
		/// <returns>The password</returns>
		public static string GetSmtpPasswordSetting()
		{
			return GetSetting("ElsaLix.SmtpPassword");
		}

		/// <summary>Returns the ";"-separated names of the modules hidden from all users, e.g. "Releases;Reports" (key ElsaLix.HiddenTabs)</summary>
		/// <returns>The list of module names</returns>
		public static string GetHiddenTabsSetting()
		{
			return GetSetting("ElsaLix.HiddenTabs");
		}

		/// <summary>Reads a setting, giving an empty string when it is not there</summary>
		/// <param name="key">The appSettings key</param>
		/// <returns>The setting</returns>
		private static string GetSetting(string key)
		{
			string setting = ConfigurationManager.AppSettings[key];
			if (setting == null)
			{
				return "";
			}
			return setting;
		}

		/// <summary>Reads a folder setting, taking a relative folder from the program's base directory</summary>
		/// <param name="key">The appSettings key</param>
		/// <returns>The folder</returns>
		private static string GetFolderSetting(string key)
		{
			string folder = GetSetting(key);
			if (folder == "")
			{
				return folder;
			}
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
		}
	}
}
