using System;
using System.IO;
using Branonor.ElsaLix.Common;
using NUnit.Framework;

namespace Branonor.ElsaLix.TestSuite
{
	/// <summary>
	/// Tests the licence check and the error log that every part writes through the Common library
	/// </summary>
	[TestFixture]
	public class CommonTest
	{
		/// <summary>
		/// The settings hold a licence key, yet there is no key scheme: the licence stays Invalid
		/// </summary>
		[Test]
		public void _01_LicenseRefusesTheKeyTheSettingsHold()
		{
			License license = new License();
			license.Load();
			Assert.AreEqual(LicenseTypeEnum.Invalid, license.LicenseType);
			Assert.AreEqual(LicenseProductNameEnum.Invalid, license.LicenseProductName);
		}

		/// <summary>
		/// An error logged through the Logger reaches the log file with its exception
		/// </summary>
		[Test]
		public void _02_ErrorReachesTheLogWithItsException()
		{
			try
			{
				throw new InvalidOperationException("Test error for the log");
			}
			catch (Exception exception)
			{
				Logger.LogErrorEvent("Branonor.ElsaLix.TestSuite.CommonTest::_02", exception);
				Logger.Flush();
			}
			string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElsaLix.TestSuite.log");
			using (StreamReader reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				string log = reader.ReadToEnd();
				StringAssert.Contains("Branonor.ElsaLix.TestSuite.CommonTest::_02", log);
				StringAssert.Contains("System.InvalidOperationException: Test error for the log", log);
				StringAssert.Contains("CommonTest._02_ErrorReachesTheLogWithItsException", log);
			}
		}
	}
}
