using System;
using System.Configuration;

namespace Branonor.ElsaLix.Common
{
	/// <summary>
	/// The licence of this installation, as the pages check it
	/// </summary>
	/// <remarks>
	/// This code holds no licence key scheme, so no licence can be shown to be valid: Load() reads the
	/// licence key setting (key ElsaLix.LicenseKey) and reports the licence as Invalid, type and product,
	/// whatever the setting holds.
	/// </remarks>
	public class License
	{
		/// <summary>The class name used to prefix logged messages</summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Common.License::";

		private LicenseTypeEnum licenseType = LicenseTypeEnum.Invalid;
		private LicenseProductNameEnum licenseProductName = LicenseProductNameEnum.Invalid;
		private int number = 0;
		private DateTime expiration = DateTime.MinValue;

		/// <summary>The type of licence</summary>
		public LicenseTypeEnum LicenseType
		{
			get
			{
				return licenseType;
			}
		}

		/// <summary>The product the licence is for</summary>
		public LicenseProductNameEnum LicenseProductName
		{
			get
			{
				return licenseProductName;
			}
		}

		/// <summary>The number of users the licence allows</summary>
		public int Number
		{
			get
			{
				return number;
			}
		}

		/// <summary>When a demonstration licence expires</summary>
		public DateTime Expiration
		{
			get
			{
				return expiration;
			}
		}

		/// <summary>Loads the licence from the settings</summary>
		/// <remarks>There is no key scheme to check the key against, so the licence is always reported Invalid</remarks>
		public void Load()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Load");

			string licenseKey = ConfigurationManager.AppSettings["ElsaLix.LicenseKey"];
			licenseType = LicenseTypeEnum.Invalid;
			licenseProductName = LicenseProductNameEnum.Invalid;
			number = 0;
			expiration = DateTime.MinValue;
			if (licenseKey == null || licenseKey == "")
			{
				Logger.LogTraceEvent(CLASS_NAME + "Load", "No licence key is set: the licence is Invalid");
			}
			else
			{
				Logger.LogTraceEvent(CLASS_NAME + "Load", "The licence key cannot be checked (no key scheme): the licence is Invalid");
			}

			Logger.LogExitingEvent(CLASS_NAME + "Load");
		}
	}
}
