/*
 * Reads a resx stream forward only with one XmlReader to answer a lookup: keys matching a star
 * pattern, the value and comment of one exact key, translations that contain a text, the matching
 * entries for a list of keys, or every key in order. Each search moves the reader from the first
 * data element onward and leaves its results in properties or in the list passed in. Because the
 * reader never goes back, a later search on the same instance does not start again from the top.
 * Values and comments are read with ReadInnerXml, so they keep their XML escaping, e.g. a stored &
 * comes back as &amp;. FileInfo must be set before the methods that build TranslationObject
 * entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace LocalisationEditor
{
    /// <summary>
    /// Class for searching for a loc key, or a translation, or loc keys of an entire file with a translation in resx file
    /// </summary>
    internal class ResxKeyFinder
    {
        public const char SearchChar = '*';
        private XmlReader m_reader;
        /// <summary>
        /// Supplies SearchResultListLength, which caps how many keys FindMatchingKeyValues returns.
        /// </summary>
        private LocalisationEditorSettings m_settings;
        public string Translation { get; private set; }
        public string Comment { get; private set; }
        /// <summary>
        /// Stays false until FindExactValue finds its key.
        /// </summary>
        public bool KeyFound { get; private set; }
        public List<string> KeyValueList { get; private set; }
        /// <summary>
        /// Filled by FindMatchingTranslations and never cleared, so repeated calls add to the same
        /// list.
        /// </summary>
        public List<TranslationObject> TranslationsList { get; private set; }
        public LocalisationEditorFileInfo FileInfo { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ResxKeyFinder(FileStream fileStream, LocalisationEditorSettings settings, LocalisationEditorFileInfo file = null)
        {
            m_settings = settings;
            TranslationsList = new List<TranslationObject>();
            // DTDs are parsed, but with XmlResolver set to null no external DTD or entity is
            // fetched.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            readerSettings.DtdProcessing = DtdProcessing.Parse;
            readerSettings.XmlResolver = null;
            FileInfo = file;
            try
            {
                // Only ArgumentNullException, as for a null stream, is wrapped here; parse errors
                // surface later in the search methods.
                m_reader = XmlReader.Create(fileStream, readerSettings);
            }
            catch (ArgumentNullException e)
            {
                throw new LocalisationEditorException("Something went wrong with finding keys", e);
            }
        }

        /// <summary>
        /// Finds keys that match the search. Searches for chars provided in search settings as char first * char second. Also returns size of number of results.
        /// </summary>
        public void FindMatchingKeyValues(string keyValue)
        {
            // The text must contain SearchChar, otherwise searchParts[1] throws and the error
            // surfaces as a LocalisationEditorException. For "ab*" the split gives ["ab", ""], and
            // for "*ab*" it gives ["", "ab", ""].
            string[] searchParts = keyValue.Split(SearchChar);
            List<string> matchingLocKeyList = new List<string>();
            int size = 0;

            try
            {
                m_reader.MoveToContent();
                m_reader.ReadToDescendant("data");
                // Stops at the end of the document or once SearchResultListLength keys have
                // matched, so the list never grows beyond that setting.
                while (!m_reader.EOF && size < m_settings.SearchResultListLength)
                {
                    // Every node is visited, but only nodes carrying a name attribute are tested;
                    // the value and comment children have none.
                    string att = m_reader.GetAttribute("name");
                    if (att != null)
                    {
                        // Nothing after the first star, as in "ab*", means a plain prefix match.
                        if (searchParts[1] == string.Empty)
                        {
                            if (att.StartsWith(searchParts[0]))
                            {
                                matchingLocKeyList.Add(att);
                                size++;
                            }
                        }
                        else
                        {
                            // Three parts, as in "*ab*", mean a contains search on the middle part
                            // alone, so "x*ab*y" also looks only for ab.
                            if (searchParts.Length == 3)
                            {
                                if (att.Contains(searchParts[1]))
                                {
                                    matchingLocKeyList.Add(att);
                                    size++;
                                }
                            }
                            else
                            {
                                // Two parts with text after the star: "a*z" needs both the prefix
                                // and the suffix, and "*ab" gives an empty prefix that every key
                                // has, so it becomes a suffix search.
                                if (att.StartsWith(searchParts[0]) && att.EndsWith(searchParts[1]))
                                {
                                    matchingLocKeyList.Add(att);
                                    size++;
                                }
                            }
                        }
                    }
                    m_reader.Read();
                }
            }
            catch (SystemException e)
            {
                throw new LocalisationEditorException("Error reading matching key values", e);
            }
            Logger.Log($"ResxKeyFinder: Found {matchingLocKeyList.Count} matching keys");
            KeyValueList = matchingLocKeyList;
        }


        /// <summary>
        /// Stops at the first data element named keyValue and stores its value in Translation and
        /// its comment in Comment; when none matches, KeyFound stays false and both properties keep
        /// their earlier values.
        /// </summary>
        public void FindExactValue(string keyValue)
        {
            try
            {
                m_reader.MoveToContent();
                m_reader.ReadToDescendant("data");
                while (!m_reader.EOF)
                {
                    if (m_reader.IsStartElement())
                    {
                        if (m_reader.GetAttribute("name") == keyValue)
                        {
                            KeyFound = true;
                            // ReadSubtree limits reading to this data element, so the value and
                            // comment lookups cannot run into the next entry.
                            XmlReader loc = m_reader.ReadSubtree();
                            loc.Read();
                            loc.ReadToDescendant("value");
                            Translation = loc.ReadInnerXml();
                            // Without a comment element the subtree reader reaches its end and
                            // ReadInnerXml returns an empty string, which leaves Comment unset.
                            loc.ReadToNextSibling("comment");
                            string comment = loc.ReadInnerXml();
                            if (comment != string.Empty)
                                Comment = comment;
                            Logger.Log("ResxKeyFinder: Translation " + Translation + " was found for " + keyValue);
                            break;
                        }
                    }
                    m_reader.Read();
                }
            }
            catch (SystemException e)
            {
                throw new LocalisationEditorException("Error reading keys", e);
            }
        }

        /// <summary>
        /// Collects data elements whose value contains searched and ranks them in three bands:
        /// exact matches, then values that start with the text, then other values that contain it.
        /// Exact matches go in at index 0 and prefix matches at the end of the exact band, so
        /// inside those two bands later file entries come first.
        /// </summary>
        public void FindMatchingTranslations(string searched, bool caseSensitive)
        {
            string locKey, locTranslation, locComment;
            int exactValueCount = 0;
            try
            {
                m_reader.MoveToContent();
                m_reader.ReadToDescendant("data");

                while (!m_reader.EOF)
                {
                    if (m_reader.IsStartElement())
                    {
                        locKey = m_reader.GetAttribute("name");
                        XmlReader loc = m_reader.ReadSubtree();
                        loc.Read();
                        loc.ReadToDescendant("value");
                        locTranslation = loc.ReadInnerXml();
                        loc.ReadToNextSibling("comment");
                        locComment = loc.ReadInnerXml();

                        if (locComment == string.Empty)
                            locComment = null;

                        // Entries with an empty value never match, even for an empty search.
                        if (locTranslation != null && locTranslation != string.Empty)
                        {
                            if (caseSensitive)
                            {
                                if (locTranslation == searched)
                                {
                                    // Needs FileInfo, as do the inserts below; without it the
                                    // NullReferenceException is caught below and rethrown as
                                    // LocalisationEditorException.
                                    TranslationsList.Insert(0, new TranslationObject(locKey, locTranslation, locComment, FileInfo.FileName));
                                    exactValueCount++;
                                }
                                else if (locTranslation.StartsWith(searched))
                                {
                                    TranslationsList.Insert(exactValueCount, new TranslationObject(locKey, locTranslation, locComment, FileInfo.FileName));
                                }
                                else if (locTranslation.Contains(searched))
                                {
                                    TranslationsList.Add(new TranslationObject(locKey, locTranslation, locComment, FileInfo.FileName));
                                }
                            }
                            else
                            {
                                // Case is ignored by lowering both sides. Example: searching
                                // "save" over Save, Save as, Autosave, Save in file order gives
                                // [Save (the 4th entry), Save (the 1st), Save as, Autosave].
                                if (locTranslation.ToLower() == searched.ToLower())
                                {
                                    TranslationsList.Insert(0, new TranslationObject(locKey, locTranslation, locComment, FileInfo.FileName));
                                    exactValueCount++;
                                }
                                else if (locTranslation.ToLower().StartsWith(searched.ToLower()))
                                {
                                    TranslationsList.Insert(exactValueCount, new TranslationObject(locKey, locTranslation, locComment, FileInfo.FileName));
                                }
                                else if (locTranslation.ToLower().Contains(searched.ToLower()))
                                {
                                    TranslationsList.Add(new TranslationObject(locKey, locTranslation, locComment, FileInfo.FileName));
                                }
                            }

                        }
                    }
                    m_reader.Read();
                }
                Logger.Log($"ResxKeyFinder: Searched text was found in {TranslationsList.Count} translations");
            }
            catch (SystemException e)
            {
                throw new LocalisationEditorException("Error reading translations", e);
            }
        }

        /// <summary>
        /// This function finds all matching localisation keys in a resx file, and fills the given translations list accordingly, and it returns the list.
        /// </summary>
        public List<TranslationObject> FindAllMatchingTranslations(List<TranslationObject> translations)
        {
            // Unlike the other searches this has no try, so XmlException and other read errors
            // reach the caller unwrapped.
            m_reader.MoveToContent();
            m_reader.ReadToDescendant("data");
            while (!m_reader.EOF)
            {
                if (m_reader.IsStartElement())
                {
                    string locKey = m_reader.GetAttribute("name");
                    XmlReader loc = m_reader.ReadSubtree();
                    loc.Read();
                    loc.ReadToDescendant("value");
                    string locTranslation = loc.ReadInnerXml();
                    loc.ReadToNextSibling("comment");
                    string locComment = loc.ReadInnerXml();
                    if (locComment == string.Empty)
                        locComment = null;

                    // Every entry whose LocKey equals this key and that does not report KeyFound
                    // is replaced by an entry built from this file's FileInfo; entries for keys
                    // absent from the file keep their old object.
                    for(int i = 0; i < translations.Count; i++)
                    {
                        TranslationObject tObj = translations[i];
                        // An entry that already reports KeyFound is never replaced here.
                        if (locKey == tObj.LocKey && !tObj.KeyFound)
                        {
                            translations[i] = new TranslationObject(FileInfo.FileLanguage, locTranslation, FileInfo.FileName, locComment, FileInfo.FilePath, true, FileInfo.PrimarySearchFile, locKey);
                        }
                    }
                }
                m_reader.Read();
            }

            // The logged count is the length of the whole list passed in, whether its keys were
            // found or not.
            Logger.Log($"ResxKeyFinder: Searched text was found in {translations.Count} translations");
            // The same list instance is returned, changed in place.
            return translations;
        }

        /// <summary>
        /// Lists the name of every data element in file order, duplicates included; a data element
        /// without a name adds null.
        /// </summary>
        public List<string> GetFilesTranslationKeys()
        {
            List<string> resultList = new List<string>();
            m_reader.MoveToContent();
            m_reader.ReadToDescendant("data");
            while (!m_reader.EOF)
            {
                if (m_reader.IsStartElement("data"))
                {
                    resultList.Add(m_reader.GetAttribute("name"));
                }
                m_reader.Read();
            }
            return resultList;
        }
    }
}
