/*
 * Writes changes to resource entries by key: edit (optionally renaming through newKey and changing
 * the comment), add, delete one, or delete a list of duplicate keys.
 */
using System.Collections.Generic;

namespace LocalisationEditor
{
    public interface IResxWriter
    {
        void EditElement(string key , string translation, string comment = null , string newKey = null);
        void AddElement(string key, string value, string comment = null);
        void DeleteElement(string key);
        void DeleteDuplicateElements(List<string> keys);
        
    }
}
