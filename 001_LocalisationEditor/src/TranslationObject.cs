/*
 * Holds one grid row: a key with its translation and comment as found in a single resource file,
 * plus which file it came from and whether the key was present there. It supports three kinds of
 * creation: empty, field-by-field copy, and full values from a search. The IEditableObject methods
 * are empty, so the grid's edit transactions store and restore nothing.
 */
using System.ComponentModel;

namespace LocalisationEditor
{
    /// <summary>
    /// This class is built to be a shared class that is used in the translation datagrid
    /// </summary>
    public class TranslationObject : IEditableObject
    {
        #region properties

        public string LocKey { get; set; }
        /// <summary>
        /// The search code fills this with the file's language.
        /// </summary>
        public string Identifier { get; private set; }
        public string Translation { get; set; }
        public string Comment { get; set; }
        public string FileName { get; private set; }
        public string FilePath { get; set; }
        /// <summary>
        /// True for rows read from the primary file.
        /// </summary>
        public bool PrimarySearchfile { get; set; }
        /// <summary>
        /// False means the key is absent from the file; EditKey then adds the key instead of
        /// editing it.
        /// </summary>
        public bool KeyFound { get; set; }
        #endregion

        #region Constructors
        public TranslationObject() { }

        /// <summary>
        /// Copies every property, so a change set built from grid rows is not affected by later
        /// grid edits.
        /// </summary>
        public TranslationObject(TranslationObject copy)
        {
            this.LocKey = copy.LocKey;
            this.Identifier = copy.Identifier;
            this.Translation = copy.Translation;
            this.Comment = copy.Comment;
            this.FileName = copy.FileName;
            this.FilePath = copy.FilePath;
            this.PrimarySearchfile = copy.PrimarySearchfile;
            this.KeyFound = copy.KeyFound;

        }

        /// <summary>
        /// Leaves Identifier and FilePath null and both flags false.
        /// </summary>
        public TranslationObject(string key, string translation, string comment, string fileName)
        {
            this.LocKey = key;
            this.Translation = translation;
            this.Comment = comment;
            this.FileName = fileName;
        }

        public TranslationObject(string id, string translation, string file, string comment, string path, bool keyFound, bool primaryFile, string key)
        {
            this.LocKey = key;
            this.Translation = translation;
            this.Identifier = id;
            this.FileName = file;
            this.Comment = comment;
            this.FilePath = path;
            this.KeyFound = keyFound;
            this.PrimarySearchfile = primaryFile;
        }
        #endregion

        #region IEditableObject functions

        /// <summary>
        /// No snapshot is taken, so cancelling an edit does not restore earlier values from this
        /// object.
        /// </summary>
        void IEditableObject.BeginEdit()
        {
            
        }

        void IEditableObject.CancelEdit()
        {
            
        }

        void IEditableObject.EndEdit()
        {
            
        }
        #endregion

    }
}
