using System;
using System.IO;
using System.Linq;
using LocalisationEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LocalisationEditor.Tests
{
    /// <summary>
    /// Gives each test an empty data folder, as the editor's SettingsHelper.DataFolder, and writes
    /// the .resx files that the test works on.
    /// </summary>
    public abstract class DataFolderTest : IDisposable
    {
        protected readonly string Folder;

        protected DataFolderTest()
        {
            Folder = Path.Combine(Path.GetTempPath(), "LocEditTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            SettingsHelper.DataFolder = Folder;
        }

        /// <summary>
        /// Writes a .resx file with the given key and value pairs, in order.
        /// </summary>
        protected string WriteResx(string fileName, params string[] keysAndValues)
        {
            string path = Path.Combine(Folder, fileName);
            var data = Enumerable.Range(0, keysAndValues.Length / 2).Select(i =>
                $"  <data name=\"{keysAndValues[2 * i]}\" xml:space=\"preserve\">\r\n    <value>{keysAndValues[2 * i + 1]}</value>\r\n  </data>\r\n");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root>\r\n" + string.Concat(data) + "</root>\r\n");
            return path;
        }

        /// <summary>
        /// The file as the editor's settings hold it.
        /// </summary>
        protected static LocalisationEditorFileInfo Info(string path, bool primary = false, bool inUse = true)
        {
            string name = LocalisationEditorFileInfoHelper.GetFileNameFromPath(path);
            return new LocalisationEditorFileInfo(path, name, LocalisationEditorFileInfoHelper.GetFileLanguageFromName(name), primary, inUse);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
