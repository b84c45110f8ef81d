using LocalisationEditor;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using System;
using System.ComponentModel.Design;
using System.Threading.Tasks;


namespace LocEditExten
{
    /// <summary>
    /// Command handler
    /// </summary>
    internal sealed class SearchKeyInEditorCommand
    {
        /// <summary>
        /// Command ID.
        /// </summary>
        public const int CommandId = 0x0100;

        /// <summary>
        /// Command menu group (command set GUID).
        /// </summary>
        public static readonly Guid CommandSet = new Guid("7b91024a-59c4-41da-9205-69481590a8c6");

        /// <summary>
        /// VS Package that provides this command, not null.
        /// </summary>
        private readonly AsyncPackage package;

        /// <summary>
        /// Gets delegate saved in VsServiceHandler used to send localisation key to extensions SearchAndEdit tab.
        /// </summary>
        public Action<string> SetKeyInEditorAction { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchKeyInEditorCommand"/> class.
        /// Adds our command handlers for menu (commands must exist in the command table file).
        /// </summary>
        /// <param name="package">Owner package, not null.</param>
        /// <param name="commandService">Command service to add command to, not null.</param>
        private SearchKeyInEditorCommand(AsyncPackage package, OleMenuCommandService commandService)
        {
            this.package = package ?? throw new ArgumentNullException(nameof(package));
            commandService = commandService ?? throw new ArgumentNullException(nameof(commandService));

            var menuCommandID = new CommandID(CommandSet, CommandId);
            var menuItem = new MenuCommand(this.Execute, menuCommandID);
            commandService.AddCommand(menuItem);

            // Copied once at construction; reassigning the delegate on VsServiceHandler afterwards
            // does not affect this command.
            SetKeyInEditorAction = VsServiceHandler.Instance.GetSelectedTextAction;
        }

        /// <summary>
        /// Gets the instance of the command.
        /// </summary>
        public static SearchKeyInEditorCommand Instance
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
            // Switch to the main thread - the call to AddCommand in SearchKeyInEditorCommand's constructor requires
            // the UI thread.
            await ThreadHelper.JoinableTaskFactory.SwitchToMainThreadAsync(package.DisposalToken);

            OleMenuCommandService commandService = await package.GetServiceAsync(typeof(IMenuCommandService)) as OleMenuCommandService;
            Instance = new SearchKeyInEditorCommand(package, commandService);
            // Logged only after Instance is assigned, so the message means the menu command is
            // registered.
            Logger.Log("SaerchKeyInEditorCommand: InitializeAsync: Command initialized.");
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
            // The cast yields null if the text manager is not an IVsTextManager2, and the next
            // call would then throw.
            var textManager = ((IServiceProvider)ServiceProvider).GetService(typeof(SVsTextManager)) as IVsTextManager2;

            // Passing 1 asks for the view that last had focus; textView comes back null when no
            // code window is active, which the null check below handles.
            textManager.GetActiveView2(1, null, (uint)_VIEWFRAMETYPE.vftCodeWindow, out IVsTextView textView);

            ThreadHelper.ThrowIfNotOnUIThread();

            if (textView != null)
            {
                textView.GetSelection(out int startLine, out int startIndex, out int endLine, out int endIndex);

                TextSpan span = new TextSpan()
                {
                    iEndIndex = endIndex,
                    iEndLine = endLine,
                    iStartIndex = startIndex,
                    iStartLine = startLine
                };

                TextSpan[] textSpans = new TextSpan[] { span };

                // The word around the selection start replaces the selection, so a caret with
                // nothing selected still yields the key under the cursor. The span's end fields
                // set above are overwritten here.
                textView.GetWordExtent(startLine, startIndex, (uint)WORDEXTFLAGS.WORDEXT_FINDWORD, textSpans);
                // The editor selection is widened to the found word so the text read next is the
                // whole word, not the partial selection.
                textView.SetSelection(textSpans[0].iStartLine, textSpans[0].iStartIndex, textSpans[0].iEndLine, textSpans[0].iEndIndex);

                textView.GetSelectedText(out string selectedText);

                // Bring the tool window to focus.
                IVsWindowFrame toolWindowFrame = (IVsWindowFrame)package.FindToolWindow(typeof(LocEditWindow), 0, true).Frame;
                // IsVisible returns an HRESULT: S_OK (0) for a visible window, which Show brings to
                // the front, and S_FALSE (1) for a hidden one, which Show opens.
                if (ErrorHandler.Succeeded(toolWindowFrame.IsVisible()))
                {
                    ErrorHandler.ThrowOnFailure(toolWindowFrame.Show());
                }

                // The handler may be unset if no view model registered one, in which case the
                // selected word is read but not sent anywhere.
                if (SetKeyInEditorAction != null)
                {
                    SetKeyInEditorAction(selectedText);
                }
            }
        }
    }
}
