/*
 * Installer picked up through RunInstaller(true). After the base step, it registers the assembly's
 * COM types on install and unregisters them on uninstall, throwing InstallException when the
 * registration call returns false.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Configuration.Install;


namespace GenericInstaller
{
	[ComVisible(false)]
	[RunInstaller(true)]
	public class InstallHelper : System.Configuration.Install.Installer
	{
		public InstallHelper() : base()
		{
		}

		#region "ComManagement"
		public override void Install(IDictionary stateSaver)
		{
			base.Install (stateSaver);

			// Register for  COM
			RegistrationServices rs = new RegistrationServices ();
			// SetCodeBase records the assembly's file location for COM clients, and
			// RegisterAssembly returns false when it registers no types.
			if (! rs.RegisterAssembly(this.GetType().Assembly, AssemblyRegistrationFlags.SetCodeBase))
			{
				throw new InstallException("Failed To Register for COM");
			}
		}

		public override void Uninstall(IDictionary savedState)
		{
			base.Uninstall (savedState);

			// Unregister for COM
			RegistrationServices rs = new RegistrationServices ();
			if (! rs.UnregisterAssembly(this.GetType().Assembly ))
			{
				throw new InstallException("Failed To Unregister for COM");
			}
		}

		#endregion
	}
}
