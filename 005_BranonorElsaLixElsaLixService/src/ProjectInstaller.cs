/*
 * Registers the synchronization program as a Windows service named ElsaLixService that runs under
 * the LocalSystem account, so no username or password is stored.
 */
using System.ServiceProcess;
using System.ComponentModel;
using System.Configuration.Install;

namespace Branonor.ElsaLix.ElsaLixService
{
	/// <summary>
	/// Lets install tools that scan the assembly find and run this installer.
	/// </summary>
	[RunInstallerAttribute(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private System.ServiceProcess.ServiceProcessInstaller elsaLixServiceProcessInstaller;
		private System.ServiceProcess.ServiceInstaller elsaLixServiceInstaller;
		private System.ComponentModel.Container components = null;

		public ProjectInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ServiceName must stay the same as the name ElsaLixService gives itself, so the installed
		/// entry and the running service agree.
		/// </summary>
		private void InitializeComponent()
		{
			this.elsaLixServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
			this.elsaLixServiceInstaller = new System.ServiceProcess.ServiceInstaller();
			// 
			// elsaLixServiceProcessInstaller
			// 
			this.elsaLixServiceProcessInstaller.Account = ServiceAccount.LocalSystem;
			this.elsaLixServiceProcessInstaller.Password = null;
			this.elsaLixServiceProcessInstaller.Username = null;
			// 
			// elsaLixServiceInstaller
			// 
			this.elsaLixServiceInstaller.DisplayName = "ElsaLix Service";
			this.elsaLixServiceInstaller.ServiceName = "ElsaLixService";
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
																					   this.elsaLixServiceProcessInstaller,
																					   this.elsaLixServiceInstaller});
		}
	}
}
