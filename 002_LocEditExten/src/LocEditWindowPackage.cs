using Microsoft.VisualStudio.Shell;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace LocEditExten
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    ///
    /// The minimum requirement for a class to be considered a valid package for Visual Studio
    /// is to implement the IVsPackage interface and register itself with the shell.
    /// This package uses the helper classes defined inside the Managed Package Framework (MPF)
    /// to do it: it derives from the Package class that provides the implementation of the
    /// IVsPackage interface and uses the registration attributes defined in the framework to
    /// register itself and its components with the shell. These attributes tell the pkgdef creation
    /// utility what data to put into .pkgdef file.
    ///
    /// In order to be loaded inside Visual Studio in a machine that has not the VS SDK installed,
    /// package needs to have a valid load key (it can be requested at
    /// https://vsixregister.azurewebsites.net/). (incase it works)
    /// </summary>
    [PackageRegistration(UseManagedResourcesOnly = true, AllowsBackgroundLoading = true)]

    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
    [ProvideMenuResource("Menus.ctmenu", 1)]

    [ProvideToolWindow(typeof(LocEditWindow))]
    [Guid(LocEditWindowPackage.PackageGuidString)]
    public sealed class LocEditWindowPackage : AsyncPackage
    {
        /// <summary>
        /// LocEditWindowPackage GUID string.
        /// </summary>
        public const string PackageGuidString = "b30bed2f-88c7-4a99-810a-3a55a258a916";

        public LocEditWindowPackage()
        {
            // Inside this method you can place any initialization code that does not require
            // any Visual Studio service because at this point the package object is created but
            // not sited yet inside Visual Studio environment. The place to do all the other
            // initialization is the Initialize method.
        }

        /// <summary>
        /// This may start on a background thread, so it switches to the UI thread before creating
        /// commands or the tool window.
        /// </summary>
        protected override async Task InitializeAsync(CancellationToken cancellationToken, IProgress<ServiceProgressData> progress)
        {
            // When initialized asynchronously, the current thread may be a background thread at this point.
            // Do any initialization that requires the UI thread after switching to the UI thread.
            await this.JoinableTaskFactory.SwitchToMainThreadAsync(cancellationToken);

            await LocEditWindowCommand.InitializeAsync(this);

            // Finds the tool window, creating it if it does not exist yet
            this.FindToolWindow(typeof(LocEditWindow), 0, true);

            // Assigned only after the tool window has been created, so code that runs while the
            // window is constructed cannot rely on this assignment.
            VsServiceHandler.Instance.HostServiceProvider = this;

            // These two commands are initialized after the service provider is assigned.
            await SearchKeyInEditorCommand.InitializeAsync(this);
            await DocumentKeySearchCommand.InitializeAsync(this);
        }

        #region Package Members

        #endregion
    }
}
