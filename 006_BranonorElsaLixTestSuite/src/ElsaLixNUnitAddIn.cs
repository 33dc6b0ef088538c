namespace Branonor.ElsaLix.AddOns.ElsaLixNUnitAddIn.ElsaLixFramework
{
	using System;

	/// <summary>
	/// Names the test-management server, login, project and release that a fixture's results are
	/// reported to by the NUnit add-in. The add-in that reads it is not part of this code base, so
	/// the attribute only keeps its values.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ElsaLixConfigurationAttribute : Attribute
	{
		public readonly string Url;
		public readonly string Login;
		public readonly string Password;
		public readonly int ProjectId;
		public readonly int ReleaseId;

		public ElsaLixConfigurationAttribute(string url, string login, string password, int projectId, int releaseId)
		{
			this.Url = url;
			this.Login = login;
			this.Password = password;
			this.ProjectId = projectId;
			this.ReleaseId = releaseId;
		}
	}

	/// <summary>
	/// Names the test case that a test's outcome is recorded against by the NUnit add-in
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ElsaLixCaseAttribute : Attribute
	{
		public readonly int TestCaseId;

		public ElsaLixCaseAttribute(int testCaseId)
		{
			this.TestCaseId = testCaseId;
		}
	}
}
