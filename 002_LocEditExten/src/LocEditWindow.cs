namespace LocEditExten
{
  using System;
  using System.Runtime.InteropServices;
  using LocalisationEditor;
  using Microsoft.VisualStudio.Shell;

  /// <summary>
  /// This class implements the tool window exposed by this package and hosts a user control.
  ///
  /// In Visual Studio tool windows are composed of a frame (implemented by the shell) and a pane,
  /// usually implemented by the package implementer.
  ///
  /// This class derives from the ToolWindowPane class provided from the MPF in order to use its
  /// implementation of the IVsWindowPane interface.
  /// </summary>
  [Guid(WindowGuidString)]
  public class LocEditWindow : ToolWindowPane
  {
    /// <summary>
    /// The [Guid] attribute uses this constant, and the shell identifies the tool window by that
    /// GUID.
    /// </summary>
    private const string WindowGuidString = "b1afbf4c-c9a4-4a20-85f2-e0a31021931a";

    /// <summary>
    /// Initializes a new instance of the <see cref="LocEditWindow"/> class.
    /// </summary>
    public LocEditWindow()
        : base(null)
    {
      this.Caption = "Localisation Editor";

      // This is the user control hosted by the tool window.
      this.Content = new LocEditWindowControl();
    }

    protected override void OnClose()
    {
      // Content is saved only if it implements ICloseable, and this happens before base.OnClose
      // runs.
      if (this.Content is ICloseable closeable)
      {
        closeable.CloseAndSave();
      }

      base.OnClose();
    }
  }
}
