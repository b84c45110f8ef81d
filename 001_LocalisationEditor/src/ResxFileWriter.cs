/*
 * Edits a resx document held in memory and rewrites the whole file after every change. The
 * constructor parses the given stream once and keeps it open for every later save, which truncates
 * it and writes the full document back from the start. Edits and single deletions match data
 * elements by their name attribute and stop at the first match, while DeleteDuplicateElements
 * checks them all. Value changes and renames go to the running log, deletions also go to the key
 * change log, and an IOException while saving is rethrown as a LocalisationEditorException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;


namespace LocalisationEditor
{
    /// <summary>
    /// A class to edit an existing resx file by writing a new or editing an old localisation key
    /// </summary>
    public class ResxFileWriter : IResxWriter
    {
        /// <summary>
        /// Kept across calls, so each edit builds on the earlier ones without rereading the file.
        /// </summary>
        private XDocument m_document;
        /// <summary>
        /// Must be readable, writable and seekable, since it is loaded, truncated and rewritten;
        /// its Name labels the key change log entries.
        /// </summary>
        private FileStream m_file;

        public ResxFileWriter(FileStream file)
        {
            m_file = file;
            m_document = XDocument.Load(file);
        }

        /// <summary>
        /// Replaces the value and comment of the first data element named key and renames it when
        /// newKey is given; when nothing matches, the entry is added under key, not newKey, through
        /// AddElement, which saves by itself.
        /// </summary>
        public void EditElement(string key, string value, string comment = null, string newKey = null)
        {
            bool elementFound = false;
            foreach (XElement xml in m_document.Descendants("data"))
            {
                if (xml.Attribute("name").Value == key)
                {
                    elementFound = true;
                    // RemoveAll clears every attribute and child, so name and xml:space are set
                    // again below; any other attribute the element had is not restored.
                    xml.RemoveAll();
                    if (newKey != null)
                    {
                        xml.SetAttributeValue("name", newKey);
                        Logger.Log("ResxFileWriter: Key " + key + ", was changed to: " + newKey + ". Not flushed yet!");
                    }
                    else
                    {
                        xml.SetAttributeValue("name", key);
                    }
                    xml.SetAttributeValue(XNamespace.Xml + "space", "preserve");
                    xml.SetElementValue("value", value);
                    Logger.Log("ResxFileWriter: Key " + key + ", element \"value\" was set to: " + value + ". Not flushed yet!");
                    // An empty comment counts as none, and passing null to SetElementValue removes
                    // the comment element, so clearing a comment deletes it from the file.
                    if (comment == string.Empty)
                        comment = null;
                    xml.SetElementValue("comment", comment);
                    if (comment != null)
                        Logger.Log("ResxFileWriter: Key " + key + ", element \"comment\" was set to: " + comment + ". Not flushed yet!");
                    break;
                }
            }

            if (elementFound)
            {
                try
                {
                    // SetLength(0) empties the file and moves the position back to the start, so
                    // Save writes from offset zero and leaves no bytes behind from a longer old
                    // version.
                    m_file.SetLength(0);
                    m_file.Flush();
                    m_document.Save(m_file);
                }
                catch (IOException e)
                {
                    throw new LocalisationEditorException("ResxFileWriter: File could not be edited", e);
                }
            }
            else
            {
                AddElement(key, value, comment);
            }
        }

        /// <summary>
        /// The comment child is built only for a non-empty comment; the new element is saved at
        /// once like every other change.
        /// </summary>
        public void AddElement(string key, string value, string comment = null)
        {
            if (comment == string.Empty)
                comment = null;

            XElement xml;
            if (comment != null)
            {
                xml = new XElement("data", new XElement("value", value), new XElement("comment", comment));
                Logger.Log("ResxFileWriter: Localisation key: " + key + ", was added with value: " + value + ", and comment: " + comment + ". Not flushed yet!");
            }
            else
            {
                xml = new XElement("data", new XElement("value", value));
                Logger.Log("ResxFileWriter: Localisation key: " + key + ", was added with value: " + value + ". Not flushed yet!");
            }

            xml.SetAttributeValue("name", key);
            // xml:space="preserve" keeps leading and trailing spaces in the value when the file is
            // read back.
            xml.SetAttributeValue(XNamespace.Xml + "space", "preserve");
            // Appends after the last data element, or at the end of the root element when the
            // file has none yet, as a new language file.
            XElement lastData = m_document.Descendants("data").LastOrDefault();
            if (lastData != null)
                lastData.AddAfterSelf(xml);
            else
                m_document.Root.Add(xml);

            try
            {
                m_file.SetLength(0);
                m_file.Flush();
                m_document.Save(m_file);
            }
            catch (IOException e)
            {
                throw new LocalisationEditorException("ResxFileWriter: File could not be edited", e);
            }
        }

        /// <summary>
        /// Removes only the first data element named key. When none matches, the file is still
        /// rewritten and the running log still reports the key as deleted, but nothing goes to the
        /// key change log.
        /// </summary>
        public void DeleteElement(string key)
        {
            foreach (XElement xml in m_document.Descendants("data"))
            {
                if (xml.Attribute("name").Value == key)
                {
                    xml.Remove();
                    Logger.LogKeyChange($"File \"{ m_file.Name }\"\r\nDelete:\r\nKey \"{ key }\"\r\n");
                    break;
                }
            }

            try
            {
                m_file.SetLength(0);
                m_file.Flush();
                m_document.Save(m_file);
                Logger.Log("ResxFileWriter: Element key: " + key + " deleted");
            }
            catch (IOException e)
            {
                throw new LocalisationEditorException("ResxFileWriter: File could not be edited", e);
            }
        }

        public void DeleteDuplicateElements(List<string> keys)
        {
            // Each listed key starts as not yet seen; ToDictionary throws ArgumentException if
            // keys itself holds the same string twice.
            Dictionary<string, bool> distinctKeys = keys.ToDictionary(x => x, x => false);
            // A snapshot list, so removing elements inside the loop does not disturb enumeration
            // of the live document.
            List<XElement> descendants = m_document.Descendants("data").ToList();
            for (int i = 0; i < descendants.Count(); i++)
            {
                XElement xml = descendants[i];
                string xmlKey = xml.Attribute("name").Value;
                // Keys not in the list are skipped, so their copies stay. Example: keys [A] with
                // data A, B, A, B keeps the first A and both Bs and removes the second A.
                if (distinctKeys.ContainsKey(xmlKey))
                {
                    if (!distinctKeys[xmlKey])
                    {
                        distinctKeys[xmlKey] = true;
                    }
                    else
                    {
                        xml.Remove();
                        Logger.LogKeyChange($"File \"{ m_file.Name }\"\r\nDelete:\r\nDuplicate key \"{ xmlKey }\"\r\n");
                    }
                }
            }

            try
            {
                m_file.SetLength(0);
                m_file.Flush();
                m_document.Save(m_file);
            }
            catch (IOException e)
            {
                throw new LocalisationEditorException("ResxFileWriter: File could not be edited", e);
            }
        }
    }
}
