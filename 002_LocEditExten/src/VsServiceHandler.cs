using EnvDTE;
using EnvDTE80;
using LocalisationEditor;
using LocalisationEditor.LocalisationEditorDialog;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Threading;

namespace LocEditExten
{
    /// <summary>
    /// VsServiceHandler -class handles the communication between the Visual Studio and the LocalisationEditor -tool, for the Visual studio extension.
    /// </summary>
    public class VsServiceHandler
    {
        private SolutionEvents m_SolutionEvents = null;
        private IVsSolution m_vsSolution = null;

        private string m_documentPath;
        private bool m_SolutionOpenCalled = false;

        #region PROPERTIES

        /// <summary>
        /// IMainViewModel-model stores the data related to LocalisationEditor -tool
        /// </summary>
        public IMainViewModel MainViewModel { get; set;}

        /// <summary>
        /// DialogService -property is used to show dialogues from the extension, if needed.
        /// </summary>
        public IExtensionDialogService DialogService { get; set; }

        /// <summary>
        /// MessageBox -property is used to show messages from the extension, if needed.
        /// </summary>
        public MessageBoxViewModel MessageBox { get; set;}

        /// <summary>
        /// Settings -property is used to store the LocalisationEditor -settings.
        /// </summary>
        public LocalisationEditorSettings Settings { get; set; }

        /// <summary>
        /// Active action used to query the solution and document for all possible translation keys.
        /// </summary>
        public Action GetAllDocumentKeysAction { get; set; }

        /// <summary>
        /// FileGroupVM -property is used to store the LocalisationEditors filegroups.
        /// </summary>
        public FileGroupViewModel FileGroupVM { get; set; }

        /// <summary>
        /// FileBlacklister -property is used to get and set the solutions blacklisted resource files.
        /// </summary>
        public IFileBlacklister FileBlackLister { get; set; }

        /// <summary>
        /// SolutionPrimaryFileLister -property is used to get and set the solutions primary filepaths.
        /// </summary>
        public ISolutionPrimaryFileLister SolutionPrimaryFileLister { get; set; }

        /// <summary>
        /// Active action used to add selected text if any to the search query in LocalisationEditor.
        /// </summary>
        public Action<string?> GetSelectedTextAction { get; set; }

        /// <summary>
        /// Public instance of VsServiceHandler.
        /// </summary>
        public static VsServiceHandler Instance { get; private set; } = new VsServiceHandler();

        /// <summary>
        /// Link to the active extension
        /// </summary>
        private IServiceProvider m_serviceProvider;

        /// <summary>
        /// HostServiceProvider used to get access to Visual Studios interfaces.
        /// </summary>
        public IServiceProvider HostServiceProvider
        {
            // Setting this property also runs InitResourceFiles, so every other property
            // (Settings, MainViewModel, FileBlackLister, SolutionPrimaryFileLister, FileGroupVM,
            // DialogService, MessageBox) must be assigned before the provider is set.
            get => m_serviceProvider;
            set
            {
                m_serviceProvider = value;
                // This call subscribes to solution events, so setting the provider a second time
                // subscribes SolutionEvents_Opened again.
                InitResourceFiles();
            }
        }
        #endregion

        /// <summary>
        /// The constructor is private so that all callers share the single static Instance.
        /// </summary>
        private VsServiceHandler() { }

        /// <summary>
        /// FindAllTextMatches -method queries the solution from Visual Studio for all possible occurences
        /// of the parameter text.
        /// </summary>
        /// <exception cref="NotSupportedException">Gets thrown on fail to get DTE</exception>
        public void FindAllTextMatches(string text)
        {
            // Both checks require the caller to be on the UI thread, because DTE is a COM object
            // with UI thread affinity.
            Dispatcher.CurrentDispatcher.VerifyAccess();
            ThreadHelper.ThrowIfNotOnUIThread("FindAllTextMatches");

            Logger.Log("FindAllTextMathces: Started with \"" + text + "\".");

            DTE2? Dte = (DTE2)HostServiceProvider?.GetService(typeof(DTE));
            if (Dte == null)
            {
                Logger.LogCrash("FindAllTextMatches: Could not get DTE from serviceprovider.");
                throw new NotSupportedException("Visual Studio core automation interface DTE could not be aqcuired.");
            }

            if (Dte.ActiveDocument == null)
            {
                throw new LocalisationEditorException("No solution open.", false);
            }

            // This check runs after the ActiveDocument check, so with no document open an empty
            // search reports "No solution open." instead.
            if (text == string.Empty || text == null)
            {
                throw new LocalisationEditorException("Empty search from solution not possible!", false);
            }

            Find2? find = (Find2?)Dte.ActiveDocument?.DTE.Find;
            if (find != null && text != null && text != string.Empty)
            {
                // The user's FilesOfType is saved here and restored after Execute, so this search
                // does not change the Find dialog's filter. An empty value is restored as "*.*".
                string filetype = find.FilesOfType;
                if (filetype == "")
                {
                    filetype = "*.*";
                }

                find.Action = vsFindAction.vsFindActionFindAll;
                find.FindWhat = text;
                find.FilesOfType = Settings.SearchFileExtensionPattern;
                find.MatchCase = true;
                find.MatchInHiddenText = true;
                // MatchWholeWord keeps a key from matching inside longer keys that contain it.
                find.MatchWholeWord = true;
                find.ResultsLocation = vsFindResultsLocation.vsFindResults1;
                find.Target = vsFindTarget.vsFindTargetSolution;

                find.Execute();
                Logger.Log("FindAllTextMatches: Solution finder found, search from solution executed.");

                // The filter is restored only when Execute returns. If Execute throws, the search
                // pattern is left in the Find dialog.
                find.FilesOfType = filetype;
            }
        }

        /// <summary>
        /// FindAllKeysInDocument - Method finds the document path of the active document and queries it for
        /// all possible .Loc() -strings, sets the results to an observable collection and returs it as a return value.
        /// </summary>
        /// <exception cref="LocalisationEditorException">Throws exception if no document is open.</exception>
        public ObservableCollection<TranslationItem?> FindAllKeysInDocument(out string latestDocumentPath, bool isUpdateSearch = false)
        {
            Dispatcher.CurrentDispatcher.VerifyAccess();
            ThreadHelper.ThrowIfNotOnUIThread("FindAllKeysInDocument");

            DTE2? Dte = (DTE2)HostServiceProvider?.GetService(typeof(DTE));
            // When no DTE is available, Dte is null and this line throws NullReferenceException
            // rather than the documented exception.
            var doc = Dte.ActiveDocument;
            if (Dte.ActiveDocument != null)
            {
                // An update search keeps scanning the previously stored path even if another
                // document is now active.
                if (!isUpdateSearch)
                {
                    m_documentPath = doc.FullName;
                }
                latestDocumentPath = m_documentPath;
                // The file type is taken from the text after the last dot. For "View.xaml.cs" that
                // is "cs", so code-behind files are scanned as C#.
                string[] filetypes = m_documentPath.Split('.');
                string currentLineTextString;

                // Lines are numbered from 1, which matches the line numbers used by GotoLine in
                // SelectKeyFromDocument.
                int currentLine = 1;
                // start and end are declared outside the read loop; an item is added only for a
                // match, so a line with no matching quoted part adds nothing.
                int end = -1;
                int start = -1;


                var found = new ObservableCollection<TranslationItem?>();

                var spans = new List<TextSpan>();
                using (FileStream fileStream = File.Open(m_documentPath, FileMode.Open, FileAccess.Read))
                {
                    StreamReader reader = new(fileStream);
                    while (reader.EndOfStream == false)
                    {
                        currentLineTextString = reader.ReadLine();
                        TranslationItem item = new();
                        TextSpan span = new();
                        if (filetypes.Last() == "cs")
                        {
                            // Finite state machine here to find out basic cs Loc()-function usages
                            if (currentLineTextString.Contains(".Loc()"))
                            {
                                // Splitting on '"' puts quoted text at odd indices, so the part
                                // just before a fragment starting with ".Loc()" is the key. For `x =
                                // "Key".Loc();` the parts are [`x = `, `Key`, `.Loc();`], and the
                                // key is "Key".
                                var startStringSplit = currentLineTextString.Split('"');
                                for (int i = 0; i < startStringSplit.Length; i++)
                                {
                                    if (i > 0 && startStringSplit[i].StartsWith(".Loc()"))
                                    {
                                        // Every Loc() call on the line gets its own item. The key
                                        // is found with its ".Loc()" call, so the span runs from
                                        // the key's first letter to its closing quote.
                                        item = new();
                                        span = new();
                                        start = currentLineTextString.IndexOf(startStringSplit[i - 1] + "\".Loc()");
                                        item.Translation.LocKey = startStringSplit[i - 1];
                                        end = start + startStringSplit[i - 1].Length;
                                        span.iEndLine = currentLine;
                                        span.iStartLine = currentLine;
                                        span.iEndIndex = end;
                                        span.iStartIndex = start;
                                        spans.Add(span);
                                        item.Span = span;
                                        found.Add(item);
                                    }
                                }
                            }

                            // Second state machine to find possible enumdescription-notations.
                            else if (currentLineTextString.Contains("[EnumDescription"))
                            {
                                var startStringSplit = currentLineTextString.Split('"');
                                for (int i = 0; i < startStringSplit.Length; i++)
                                {
                                    // The key is taken as the first quoted argument after
                                    // "[EnumDescription("; an argument that is not a string
                                    // literal on this line gives no key.
                                    if (startStringSplit[i].Contains("[EnumDescription(") && i + 2 < startStringSplit.Length)
                                    {
                                        item = new();
                                        span = new();
                                        start = currentLineTextString.IndexOf(startStringSplit[i + 1]);
                                        item.Translation.LocKey = startStringSplit[i + 1];
                                        // The span ends where the text after the closing quote
                                        // begins. For `[EnumDescription("Key")]` that is the index
                                        // of `)]`.
                                        end = currentLineTextString.IndexOf(startStringSplit[i + 2]);
                                        span.iEndLine = currentLine;
                                        span.iStartLine = currentLine;
                                        span.iEndIndex = end;
                                        span.iStartIndex = start;
                                        spans.Add(span);
                                        item.Span = span;
                                        found.Add(item);
                                    }
                                }
                            }
                        }

                        // XAML - Loc()-functions use a local or an external reference to a references class.Something that xaml.cs -x:name handler could access.
                        // Finite state machine to find "utils:Loc{'Referenced class'.'Translation'}"
                        else if (filetypes.Last() == "xaml")
                        {
                            if (currentLineTextString.Contains("utils:Loc"))
                            {
                                // Splitting on braces isolates each markup extension. The last
                                // non-empty space-separated word inside a part that contains
                                // "utils:Loc" is taken as the key.
                                foreach (var subString in currentLineTextString.Split('{', '}'))
                                {
                                    if (subString.Contains("utils:Loc"))
                                    {
                                        var words = subString.Split(' ');
                                        // The words are reversed and only the first non-empty one
                                        // is used, so exactly one key is added per brace section.
                                        Array.Reverse(words);
                                        bool positionFound = false;
                                        foreach (var word in words)
                                        {
                                            if (word != string.Empty && positionFound == false)
                                            {
                                                positionFound = true;
                                                // Each brace section's key gets its own item.
                                                item = new();
                                                item.Translation.LocKey = word;
                                                // The span covers the key's first occurrence on the
                                                // line. For a key of length 5 starting at index 20,
                                                // the span runs from 20 to 25.
                                                span.iEndIndex = currentLineTextString.IndexOf(word) + word.Length;
                                                span.iEndLine = currentLine;
                                                span.iStartIndex = currentLineTextString.IndexOf(word);
                                                span.iStartLine = currentLine;
                                                item.Span = span;
                                                found.Add(item);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        currentLine++;
                    }
                }

                // Order found keys so that found translations are first
                found = new ObservableCollection<TranslationItem?>(found.OrderBy(item => !item.Translation.KeyFound ? 1 : 0));

                return found;
            }

            throw new LocalisationEditorException("No document open!", false);
        }

        /// <summary>
        /// SelectKeyFromDocument, Method opens the searched document if needed and moves the selection to the line of the item's TextSpan.
        /// </summary>
        /// <exception cref="LocalisationEditorException">Throws LocalisationEditorException if no documents are open in the VS instance.</exception>
        public void SelectKeyFromDocument(TranslationItem item)
        {
            Dispatcher.CurrentDispatcher.VerifyAccess();
            ThreadHelper.ThrowIfNotOnUIThread("SelectKeyFromDocument");

            DTE2? Dte = (DTE2)HostServiceProvider?.GetService(typeof(DTE));
            Document? doc = Dte.ActiveDocument;
            if (doc != null)
            {    
                // When another document has become active, the scanned document is reopened so
                // that the line numbers in the span apply to it.
                if (doc.FullName != m_documentPath)
                {
                    Dte.ItemOperations.OpenFile(m_documentPath, EnvDTE.Constants.vsViewKindTextView);
                    doc = Dte.ActiveDocument;
                }
                ((TextSelection?)doc.Selection).GotoLine(item.Span.iStartLine, false);
                return;
            }

            throw new LocalisationEditorException("No document open!", false);
        }

        /// <summary>
        /// SubscribeToSolutionOpenEvent -method handles the solution opening event subscription.
        /// </summary>
        public void SubscribeToSolutionOpenEvent()
        {
            ThreadHelper.ThrowIfNotOnUIThread("SubscribeToSolutionOpenEvent");
            DTE2? Dte = (DTE2)HostServiceProvider?.GetService(typeof(DTE));
            // The SolutionEvents object is kept in a field because DTE event sources stop raising
            // events once they are garbage collected.
            m_SolutionEvents = Dte.Events.SolutionEvents;
            m_SolutionEvents.Opened += SolutionEvents_Opened;
            m_vsSolution = (IVsSolution)HostServiceProvider.GetService(typeof(SVsSolution)) ?? throw new InvalidOperationException();
            m_vsSolution.AdviseSolutionEvents((IVsSolutionEvents)(object)m_SolutionEvents, out _);
        }

        /// <summary>
        /// GetAllSolutionResourceFilePaths, method gets all the filepaths in all the directories of the solution 
        /// that match the following pattern "strings*.resx".
        /// </summary>
        /// <returns>Returns all the resource filepaths in the solution as a string array.</returns>
        /// <exception cref="LocalisationEditorException">Throws exception if solution path is null.</exception>
        public string[] GetAllSolutionResourceFilePaths()
        {
            string? solutionPath = GetSolutionPath();
            if (solutionPath == null || solutionPath == string.Empty)
            {
                Logger.LogError("GetAllLocalisationFiles: Solution search was performed without a solution open!");
                throw new LocalisationEditorException("Solution was not found, please make sure you have one open!", false);
            }

            // The last path segment, the .sln file name, is dropped. For "C:\a\b.sln" the search
            // root becomes "C:\a\".
            string[] splitPath = solutionPath.Split('\\');
            var builder = new StringBuilder();
            for (int i = 0; i < splitPath.Count() - 1; i++)
            {
                builder.Append(splitPath[i]);
                builder.Append(@"\");
            }

            Logger.Log("GetAllLocalisationFiles: Searching for all strings*.resx files under solution \r\n" + solutionPath);
            return LocalisationEditorFileInfoHelper.GetFilesInAllDirectories(builder.ToString(), "strings*.resx");
        }

        /// <summary>
        /// CheckIfKeyIsInSolution -method checks if the queried text is in the Solution.
        /// </summary>
        /// <returns>Returns if key is in the solution</returns>
        /// <exception cref="LocalisationEditorException">Gets throws for empty or null QTS -querys</exception>
        /// <exception cref="NotSupportedException">Gets thrown on fail to get DTE</exception>
        public bool CheckIfKeyIsInSolution(string text)
        {
            Dispatcher.CurrentDispatcher.VerifyAccess();
            ThreadHelper.ThrowIfNotOnUIThread("CheckIfKeyIsInSolution");

            DTE2? Dte = (DTE2)HostServiceProvider?.GetService(typeof(DTE));
            if (Dte == null)
            {
                Logger.LogCrash("CheckIfKeyIsInCode: Could not get DTE from serviceprovider.");
                throw new NotSupportedException("Visual Studio core automation interface DTE could not be aqcuired.");
            }

            if (Dte.ActiveDocument == null)
            {
                throw new LocalisationEditorException("No solution open. If you wish to delete keys while solution is not open, uncheck 'Check solution for the key before deletion' -setting", false);
            }

            if (text == string.Empty || text == null)
            {
                throw new LocalisationEditorException("Empty search from solution not possible!", false);
            }
            Find2? find = (Find2?)Dte.ActiveDocument?.DTE.Find;
            if (find != null && text != null && text != string.Empty)
            {
                string filetype = find.FilesOfType;
                if (filetype == "")
                {
                    filetype = "*.*";
                }

                // Unlike FindAllTextMatches, this uses a single find with no results window, so
                // the result is only whether a match was found.
                find.Action = vsFindAction.vsFindActionFind;
                find.FindWhat = text;
                find.FilesOfType = Settings.SearchFileExtensionPattern;
                find.MatchCase = true;
                find.MatchWholeWord = true;
                find.MatchInHiddenText = true;
                find.ResultsLocation = vsFindResultsLocation.vsFindResultsNone;
                find.Target = vsFindTarget.vsFindTargetSolution;

                Logger.Log("FindAllTextMatches: Solution finder found, search from solution executed.");

                // The user's file filter is restored on both outcomes before returning.
                if (find.Execute() == vsFindResult.vsFindResultFound)
                {
                    find.FilesOfType = filetype;
                    return true;
                }
                else
                {
                    find.FilesOfType = filetype;
                    return false;
                }
            }
            return false;
        }

        private void GetAllSolutionFiles(bool setInUse = false)
        {
            ThreadHelper.ThrowIfNotOnUIThread("GetAllSolutionFiles");

            if (IsSolutionOpen())
            {
                Logger.Log("Extension: AddAllFilesAction: Started searching for all resource files.");
                try
                {
                    string[]? paths = GetAllSolutionResourceFilePaths();
                    if (paths == null)
                    {
                        DialogService.ShowDialog(new DialogData()
                        {
                            DialogText = "No localisation resource files found!\r\nPlease add them in the settings tab."
                        }, null);
                    }
                    else
                    {
                        if (Settings.AutomaticallyReplaceWithSolutionFiles)
                        {
                            // Files are replaced automatically and marked in use, and any priority
                            // message is cleared, because no choice is asked of the user.
                            SettingsHelper.ReplaceFiles(paths, Settings, true);
                            MessageBox.IsPriorityMessageShowing = false;
                        }
                        else
                        {
                            DialogService.ShowDialog(new DialogData()
                            {
                                DialogText = "Please choose the resource files you wish to use in the LocalisationEditor.\r\nIn the editor you can then choose which ones are actively used in searches.\r\n\r\nYou can also add and remove resource files later",
                                InputStrings = paths,
                                SelectableStrings = true
                            }, result =>
                            {
                                if (result.SelectedStrings == null)
                                {
                                    MessageBox.ShowErrorMessage("No filespaths selected.");
                                    return;
                                }
                                // Chosen files use the setInUse argument, so an automatic check
                                // marks them in use and a manual prompt does not.
                                SettingsHelper.ReplaceFiles(result.SelectedStrings, Settings, setInUse);
                                Logger.Log("New localisation resource files were added from solution!");
                            });
                        }
                    }

                }
                catch (LocalisationEditorException e)
                {
                    MessageBox.ShowErrorMessage(e);

                }
            }

            // This step runs even when no solution is open, and it applies the blacklist and
            // primary file to whatever resource files are already in the settings.
            if (Settings.AutomaticallyReplaceWithSolutionFiles)
            {
                FileBlackLister.SetBlackListedNotInUse(Settings.ResourceFiles);
                SolutionPrimaryFileLister.SetPrimaryFile(Settings.ResourceFiles, FileGroupVM.ActiveFileGroup);
            }

            // Switches to the settings tab after a resource file change.
            MainViewModel.SelectedTabIndex = (int)TabIndex.SettingsTabIndex;
            MainViewModel.CheckFilesAndDisableTabs();
        }

        private void InitResourceFiles()
        {
            Dispatcher.CurrentDispatcher.VerifyAccess();
            SubscribeToSolutionOpenEvent();
            // User opens a solution, and Check files from solution is toggled.
            if (IsSolutionOpen())
            {
                // Both listers are given the solution path before the search, so blacklist and
                // primary-file data belong to this solution.
                FileBlackLister.SolutionPath = GetSolutionPath();
                SolutionPrimaryFileLister.SolutionPath = GetSolutionPath();
                if (Settings.CheckSolutionResourceFilesAutomatically)
                {
                    GetAllSolutionFiles(true);
                }
                else
                {
                    // When the automatic check is off, the user is asked only if no resource files
                    // are configured.
                    if (!MainViewModel.CheckIfResourceFilesExist())
                    {
                        GetAllSolutionFiles(false);
                    }
                }
            }
        }

        private void SolutionEvents_Opened()
        {
            // Handle for a bug that makes solution open event happen twice.
            if (m_SolutionOpenCalled)
            {
                m_SolutionOpenCalled = false;
            }
            else
            {
                m_SolutionOpenCalled = true;
                string? solution = GetSolutionPath();
                FileBlackLister.SolutionPath = solution;
                SolutionPrimaryFileLister.SolutionPath = solution;

                if (Settings.ResourceFiles.Count < 1)
                {
                    if (Settings.CheckSolutionResourceFilesAutomatically)
                    {
                        GetAllSolutionFiles(true);
                    }
                    else
                    {
                        GetAllSolutionFiles(false);
                    }

                    MainViewModel.SelectedTabIndex = (int)TabIndex.SettingsTabIndex;
                }
                else
                {
                    if (Settings.CheckSolutionResourceFilesAutomatically)
                    {
                        // Configured files and file groups are cleared before the rescan, so files
                        // from the previous solution do not remain.
                        SettingsHelper.ClearAllResourceFiles(Settings);
                        FileGroupVM.ClearFileGroups();
                        GetAllSolutionFiles(true);
                        MainViewModel.SelectedTabIndex = (int)TabIndex.SettingsTabIndex;
                    }
                    else
                    {
                        // Only the first group bound to this solution is offered; the method
                        // returns after showing one dialog.
                        foreach (var group in FileGroupVM.FileGroups)
                        {
                            if (group.SolutionBindingPath == solution)
                            {
                                DialogService.ShowDialog(new DialogData()
                                {
                                    DialogText = "A File group is bound to this solution, would you like to activate it?",
                                    IsDeclinable = true,
                                }, result =>
                                {
                                    if (result.Accepted)
                                    {
                                        FileGroupVM.ActiveFileGroup = group;
                                    }
                                });
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GetSolutionPath - method geths the currently active solutions path.
        /// </summary>
        /// <exception cref="InvalidOperationException">Throws exception if DTE is not available.</exception>
        public string? GetSolutionPath()
        {
            Dispatcher.CurrentDispatcher.VerifyAccess();
            ThreadHelper.ThrowIfNotOnUIThread("GetSolutionPath");

            Logger.Log("GetSolutionPath: Getting possible solution.");
            DTE2? Dte = (DTE2)HostServiceProvider?.GetService(typeof(DTE)) ?? throw new InvalidOperationException("Visual Studio core automation interface DTE could not be aqcuired.");
            Solution? activeSolution = Dte.Solution;
            // This returns null when DTE has no Solution object, and it can be an empty string
            // when no solution file is loaded. Callers check for both.
            return activeSolution?.FullName;
        }

        /// <summary>
        /// IsSolutionOpen - method checks if the extension has a solution open.
        /// </summary>
        public bool IsSolutionOpen()
        {
            Dispatcher.CurrentDispatcher.VerifyAccess();
            ThreadHelper.ThrowIfNotOnUIThread("IsSolutionOpen");

            DTE2? Dte = (DTE2)HostServiceProvider?.GetService(typeof(DTE));
            if (Dte == null)
            {
                throw new InvalidOperationException("Visual Studio core automation interface DTE could not be aqcuired.");
            }

            if (Dte.Solution == null)
            {
                throw new LocalisationEditorException("No solution active!", false);
            }

            return Dte.Solution.IsOpen;
        }
    }
}
