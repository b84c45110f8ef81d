/*
 * Describes one resource file used in key searches: its path, its name, its language and two
 * flags. The two flags, InSearchUse and PrimarySearchFile, are set through SetAndRaise from the
 * NotificationObject base, which is passed the property name. Path, name and language are plain
 * auto-properties with no such call. The parameterless constructor leaves the three strings null.
 */
namespace LocalisationEditor
{
    public class LocalisationEditorFileInfo : NotificationObject
    {
        public LocalisationEditorFileInfo() { }

        /// <summary>
        /// Constructor with default values.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <param name="language"></param>
        /// <param name="primaryFile"></param>
        /// <param name="inUse"></param>
        public LocalisationEditorFileInfo(string path, string name, string language, bool primaryFile = false, bool inUse = true)
        {
            FilePath = path;
            FileName = name;
            FileLanguage = language;
            PrimarySearchFile = primaryFile;
            InSearchUse = inUse;
        }

        /// <summary>
        /// Builds new string instances from the copy's characters, so the copy shares no string
        /// objects with the source; a null path, name or language in the source makes ToCharArray
        /// throw NullReferenceException.
        /// </summary>
        public LocalisationEditorFileInfo(LocalisationEditorFileInfo copy)
        {
            FilePath = new string(copy.FilePath.ToCharArray());
            FileName = new string(copy.FileName.ToCharArray());
            FileLanguage = new string(copy.FileLanguage.ToCharArray());
            PrimarySearchFile = copy.PrimarySearchFile;
            InSearchUse = copy.InSearchUse;
        }

        private bool m_inSearchUse;
        private bool m_primarySearchFile;

        public bool InSearchUse { get { return m_inSearchUse; } set { SetAndRaise(ref m_inSearchUse, value, "InSearchUse"); } }

        public bool PrimarySearchFile { get { return m_primarySearchFile; } set { SetAndRaise(ref m_primarySearchFile, value, "PrimarySearchFile"); } }

        public string FilePath { get; set; }

        public string FileName { get; set; }

        public string FileLanguage { get; set; }
    }
}
