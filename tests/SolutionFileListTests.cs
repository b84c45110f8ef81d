/*
 * Checks two per-solution lists kept as text files in the data folder. FileBlackListingHandler
 * records out-of-use files by their path below the solution's folder and can take them out of use
 * again; SolutionPrimaryFileHandler keeps one "solution|primary file" line per solution. The paths
 * are plain strings and no file under them is created.
 */
using System.IO;
using LocalisationEditor;
using LocEditExten;
using Xunit;

namespace LocalisationEditor.Tests
{
    /// <summary>
    /// The extension's per-solution lists: files kept out of use, and each solution's primary file.
    /// </summary>
    public class SolutionFileListTests : DataFolderTest
    {
        private const string Solution = @"C:\Code\App\App.sln";

        [Fact]
        public void BlackList_RecordsFilesNotInUse_AndTakesThemOutOfUseAgain()
        {
            var blackLister = new FileBlackListingHandler(Folder) { SolutionPath = Solution };
            LocalisationEditorFileInfo used = Info(@"C:\Code\App\Res\strings.resx");
            LocalisationEditorFileInfo unused = Info(@"C:\Code\App\Res\strings.en.resx", inUse: false);
            string listFile = Path.Combine(Folder, "BlackListedFiles.txt");

            blackLister.UpdateList(new[] { used, unused });
            // Only the unused file is listed, with the solution folder C:\Code\App cut from its
            // path.
            Assert.Equal(new[] { @"\Res\strings.en.resx" }, File.ReadAllLines(listFile));

            unused.InSearchUse = true;
            // Only listed files lose InSearchUse; the used file keeps it.
            blackLister.SetBlackListedNotInUse(new[] { used, unused });
            Assert.False(unused.InSearchUse);
            Assert.True(used.InSearchUse);

            unused.InSearchUse = true;
            blackLister.UpdateList(new[] { used, unused });
            // Updating with the file back in use empties the list.
            Assert.Empty(File.ReadAllLines(listFile));

            // A file outside the solution's folder makes UpdateList throw.
            Assert.Throws<LocalisationEditorException>(() => blackLister.UpdateList(new[] { Info(@"D:\Other\strings.resx", inUse: false) }));
        }

        [Fact]
        public void PrimaryFileList_KeepsOneLineForEachSolution()
        {
            var primaryLister = new SolutionPrimaryFileHandler(Folder, null) { SolutionPath = Solution };

            primaryLister.UpdateList(new[] { Info(@"C:\Code\App\strings.resx", primary: true) });
            // A second update for the same solution replaces its line, and the other solution gets
            // a line of its own.
            primaryLister.UpdateList(new[] { Info(@"C:\Code\App\strings.resx"), Info(@"C:\Code\App\strings.en.resx", primary: true) });
            primaryLister.SolutionPath = @"C:\Code\Other\Other.sln";
            primaryLister.UpdateList(new[] { Info(@"C:\Code\Other\strings.resx", primary: true) });

            Assert.Equal(new[] { Solution + @"|C:\Code\App\strings.en.resx", @"C:\Code\Other\Other.sln|C:\Code\Other\strings.resx" },
                File.ReadAllLines(Path.Combine(Folder, "SolutionPrimaryFiles.txt")));
        }
    }
}
