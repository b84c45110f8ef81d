/*
 * Carries an optional message and inner exception like any Exception, plus an Exit flag that each
 * constructor sets from its exit argument, false by default.
 */
using System;

namespace LocalisationEditor
{
    /// <summary>
    /// Custom exception
    /// </summary>
    public class LocalisationEditorException : Exception
    {
        /// <summary>
        /// Read-only outside the class, so the value chosen at construction is fixed for the
        /// exception's life.
        /// </summary>
        public bool Exit { get; private set; }

        public LocalisationEditorException(bool exit = false)
            : base()
        {
            Exit = exit;
        }

        public LocalisationEditorException(Exception inner, bool exit = false)
            :base(null, inner)
        {
            Exit = exit;
        }

        public LocalisationEditorException(string message, bool exit = false)
            : base(message)
        {
            Exit = exit;
        }

        public LocalisationEditorException(string message, Exception inner, bool exit = false)
            : base(message, inner)
        {
           Exit = exit;
        }
    }
}
