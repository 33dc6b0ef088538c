using System;
using System.ServiceProcess;
using System.Configuration;
using System.Configuration.Install;
using System.Timers;

namespace Branonor.ElsaLix.ElsaLixService
{
	/// <summary>
	/// This is the code for the class that performs the bi-directional data synchronization between
	/// ElsaLix and Atlassian JIRA.
	/// </summary>
	/// <remarks>
	/// There is also a service installer registered as part of this project which describe how
	/// the service should appear in the operating system's service control manager.
	/// </remarks>
	public class ElsaLixService : System.ServiceProcess.ServiceBase
	{
		//Variables
		private System.Timers.Timer pollingTimer;
		private System.ComponentModel.Container components = null;

		#region Instance Methods

		/// <summary>
		/// The default constructor
		/// </summary>
		public ElsaLixService()
		{
			InitializeComponent();
			// The configuration is read during construction, so a missing or non-numeric
			// PollingInterval fails before OnStart. The value is parsed with the current culture.
			Service_Load();
		}

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		private void InitializeComponent()
		{
			//Set the service name
			this.ServiceName = "ElsaLixService";
		}

		/// <summary>
		/// Runs when the service first loads, initialize the objects
		/// </summary>
		private void Service_Load()
		{
			//Grab the polling interval from the configuration file
			double pollingInterval = Double.Parse(ConfigurationSettings.AppSettings.Get("ElsaLixService.PollingInterval"));

			//Setup the timer
			this.pollingTimer = new System.Timers.Timer();
			// Must be greater than zero, or Timer.Interval throws.
			this.pollingTimer.Interval = pollingInterval;				//Polling cycle from the configuration file (ms)
			// With AutoReset off, cycles never overlap. The next interval is counted from the end
			// of the previous cycle, not its start.
			this.pollingTimer.AutoReset = false;							//Gets manually enabled after a cycle completes
			this.pollingTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.pollingTimer_Elapsed);
		}

		/// <summary>
		/// Polling cycle timer polled, so run an update
		/// </summary>
		private void pollingTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The finally block re-arms the timer even when the cycle throws, so one failed cycle
			// does not stop polling.
			try
			{
				//Run a synchronization cycle
				DataSync dataSync = new DataSync(this.EventLog);
				using (dataSync)
				{
					dataSync.Execute();
				}
				dataSync = null;
			}
			finally
			{
				//Enable the polling timer again
				this.pollingTimer.Start();
			}
		}
		#endregion

		/// <summary>
		/// The main entry point for the process
		/// </summary>
		static void Main()
		{
			System.ServiceProcess.ServiceBase[] ServicesToRun;

			ServicesToRun = new System.ServiceProcess.ServiceBase[] { new ElsaLixService() };

			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}

		/// <summary>
		/// Clean up any resources being used by the service.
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
		/// Specify what you want to happen when the Start command is sent to the service.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			//Enable the polling timer, the first run will kick in one polling interval after first starting
			this.pollingTimer.Start();
		}

		/// <summary>
		/// Specify what you want to happen when the Stop command is sent to the service.
		/// </summary>
		protected override void OnStop()
		{
			//Disable the polling timer
			this.pollingTimer.Stop();
		}
	}
}
