using LocalisationEditor;
using Microsoft.VisualStudio.Shell;
using System;
using System.ComponentModel.Design;
using System.Threading.Tasks;

namespace LocEditExten
{
    /// <summary>
    /// Command handler
    /// </summary>
    internal sealed class DocumentKeySearchCommand
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 0x0100;

        /// <summary>
        /// Command menu group (command set GUID).
        /// </summary>
        public static readonly Guid CommandSet = new Guid("e81da0d2-fa90-4832-8e45-72f5ec791215");

        /// <summary>
        /// VS Package that provides this command, not null.
        /// </summary>
        private readonly AsyncPackage package;

        /// <summary>
        /// Gets delegate saved in VsServiceHandler used to find localisation keys in editor.
        /// </summary>
        public Action GetAllDocumentKeysAction { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentKeySearchCommand"/> class.
        /// Adds our command handlers for menu (commands must exist in the command table file)
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        /// <param name="commandService">Command service to add command to, not null.</param>
        private DocumentKeySearchCommand(AsyncPackage package, OleMenuCommandService commandService)
        {
            // Both arguments are checked before the command is registered, so a failed check
            // leaves no half-added menu item.
            this.package = package ?? throw new ArgumentNullException(nameof(package));
            commandService = commandService ?? throw new ArgumentNullException(nameof(commandService));

            // Command ID and command set must match the entry in the command table file, or the
            // menu item never invokes Execute.
            var menuCommandID = new CommandID(CommandSet, CommandId);
            var menuItem = new MenuCommand(this.Execute, menuCommandID);
            commandService.AddCommand(menuItem);

            // The delegate is copied from VsServiceHandler when the command is built, so a handler
            // assigned to VsServiceHandler later is not picked up here.
            GetAllDocumentKeysAction = VsServiceHandler.Instance.GetAllDocumentKeysAction;
        }

        /// <summary>
        /// Gets the instance of the command.
        /// </summary>
        public static DocumentKeySearchCommand Instance
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the service provider from the owner package.
        /// </summary>
        private IAsyncServiceProvider ServiceProvider
        {
            get
            {
                return this.package;
            }
        }

        /// <summary>
        /// Initializes the singleton instance of the command.
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        public static async Task InitializeAsync(AsyncPackage package)
        {
            // Switch to the main thread - the call to AddCommand in DocumentKeySearchCommand's constructor requires
            // the UI thread.
            await ThreadHelper.JoinableTaskFactory.SwitchToMainThreadAsync(package.DisposalToken);

            // The cast yields null if the service is not an OleMenuCommandService, and the
            // constructor then throws ArgumentNullException.
            OleMenuCommandService commandService = await package.GetServiceAsync(typeof(IMenuCommandService)) as OleMenuCommandService;
            Instance = new DocumentKeySearchCommand(package, commandService);
        }

        /// <summary>
        /// This function is the callback used to execute the command when the menu item is clicked.
        /// See the constructor to see how the menu item is associated with this function using
        /// OleMenuCommandService service and MenuCommand class.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event args.</param>
        private void Execute(object sender, EventArgs e)
        {
            ThreadHelper.ThrowIfNotOnUIThread();
            // Throws NullReferenceException if no handler was set on VsServiceHandler before this
            // command was constructed.
            GetAllDocumentKeysAction();
        }
    }
}
