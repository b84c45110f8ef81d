/*
 * Declares contracts for objects that keep a solution path and update file lists from localisation
 * file info: one marks blacklisted files not in use, one sets a primary file from a group, and one
 * accepts text from the editor.
 */
using LocalisationEditor;
using System.Collections.Generic;

namespace LocEditExten
{
	public interface IFileBlacklister
	{
		string SolutionPath { get; set; }
		void UpdateList(IEnumerable<LocalisationEditorFileInfo> files);
		void SetBlackListedNotInUse(IEnumerable<LocalisationEditorFileInfo> files);
	}

	public interface ISolutionPrimaryFileLister
	{
		string SolutionPath { get; set; }
		void UpdateList(IEnumerable<LocalisationEditorFileInfo> files);
		void SetPrimaryFile(IEnumerable<LocalisationEditorFileInfo> files, FileGroup activePrimary);
	}

	public interface IVsSelectedTextUser
	{
		void SetTextFromEditor(string inputString);
	}
}
