using System;
using System.Linq;
using ABB.Robotics.RobotStudio;

namespace RobotStudio.Services.GraphicConverters
{
    /// <summary>
    /// Dummy class used for exporting shapes without a progress window.
    /// </summary>
    class DummyProgress : IProgressCallback
    {
        //
        // Summary:
        //     Updates the progress bar with values ranging from 0 to 100
        //
        // Parameters:
        //   progress:
        //     The progress given in a double-precision floating-point type.
        public void SetProgress(double progress)
        {
        }

        //
        // Summary:
        //     Sets the current state text for the progress bar.
        //
        // Parameters:
        //   text:
        //     The description in plain text format for the progress item.
        public void SetState(string text)
        {
        }

        //
        // Summary:
        //     Sets whether this progress indicator supports cancel.
        //
        // Parameters:
        //   value:
        //     Indicates if it is possible to cancel the underlying operation.
        public bool SupportsCancel { set { } }
        //
        // Summary:
        //     Sets whether this progress indicator supports progress.
        //
        // Parameters:
        //   value:
        //     Indicates if the operation supports progress.
        public bool SupportsProgress { set { } }
        //
        // Summary:
        //     Called from client to know if this progress has been aborted. Progress window
        //     with a "Cancel" button will return a 'true' value if the button is pressed.
        public bool CancelRequested { get { return false; } }
   }
}
