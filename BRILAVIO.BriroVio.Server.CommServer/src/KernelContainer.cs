/*
 * Hosts the kernel as a Windows service. The service's start and stop calls go to KernelContainer,
 * which creates the kernel, starts it with Write as its logging callback, then starts Updater, and
 * stops both in the same order. Errors while starting or stopping are written to the event log, or
 * to the console when no log was given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;
using BRILAVIO.BriroVio.Server.BaseWinServicesObjects;


namespace BRILAVIO.BriroVio.Server.CommServer
{
	static class KernelContainer
	{
		internal const string ProductName = "BravavelNEXT Communication Server";

		static IKernel kernel;
		static EventLog eventLog;

		internal static void Start(EventLog eventLog)
		{
			KernelContainer.eventLog = eventLog;

			try
			{
				kernel = new Sluzba();
				// Write is passed as the callback through which the kernel reports its messages.
				kernel.Start(Write);

				Updater.Start();
			}
			catch (Exception e)
			{
				Write(e.ToString(), EventLogEntryType.Error);
			}
		}

		internal static void Stop()
		{
			try
			{
				kernel.Stop();

				Updater.Stop();
			}
			catch (Exception e)
			{
				Write(e.ToString(), EventLogEntryType.Error);
			}
		}


		internal static void Write(string message, EventLogEntryType type)
		{
			// With no event log, messages go to the console prefixed with the time and the entry
			// type.
			if (eventLog != null)
			{
				eventLog.WriteEntry(message, type);
			}
			else
			{
				Console.WriteLine("{0} - {1} - {2}", DateTime.Now.ToString(), type.ToString(), message);
			}
		}

	}

	class KernelContainerService : ServiceBase
	{
		public KernelContainerService()
		{
			this.InitializeComponent();
		}

		protected override void OnStart(string[] args)
		{
			KernelContainer.Start(this.EventLog);
		}

		protected override void OnStop()
		{
			KernelContainer.Stop();
		}

		private void InitializeComponent()
		{
			this.ServiceName = "BravavelNext.CommServer";
		}
	}

	/// <summary>
	/// Installer tools find this class through RunInstaller; it installs the service under
	/// LocalSystem with automatic start.
	/// </summary>
	[RunInstaller(true)]
	public class KernelContainerServiceInstaller : Installer
	{
		private ServiceProcessInstaller processInstaller;
		private ServiceInstaller serviceInstaller;

		public KernelContainerServiceInstaller()
			: base()
		{
			this.InitializeComponent();
		}

		public override void Install(System.Collections.IDictionary stateSaver)
		{
			base.Install(stateSaver);
		}

		protected override void OnBeforeInstall(System.Collections.IDictionary savedState)
		{
			base.OnBeforeInstall(savedState);
		}

		private void InitializeComponent()
		{
			this.processInstaller = new ServiceProcessInstaller();
			this.serviceInstaller = new ServiceInstaller();

			this.processInstaller.Account = ServiceAccount.LocalSystem;
			this.processInstaller.Password = null;
			this.processInstaller.Username = null;

			this.serviceInstaller.Description = "BravavelNEXT Communication Server";
			this.serviceInstaller.DisplayName = "BravavelNext.CommServer";
			this.serviceInstaller.ServiceName = "BravavelNext.CommServer";
			this.serviceInstaller.StartType = ServiceStartMode.Automatic;

			this.Installers.AddRange(new Installer[] {
            this.serviceInstaller,
            this.processInstaller});
		}
	}
}
