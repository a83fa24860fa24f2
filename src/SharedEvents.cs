using System;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Events that connect the work of a program with the windows of the library, such as the Splash
    /// </summary>
    public static class SharedEvents
    {
        /// <summary>
        /// Raised each time a background operation has finished; the Splash shows its progress from it
        /// </summary>
        public static event EventHandler<EventArgs> BackgroundOpPerformed;

        #region public methods

        /// <summary>
        /// Reports a finished background operation to every subscriber of BackgroundOpPerformed; it may be called from any thread
        /// </summary>
        /// <param name="sender">Who performed the operation</param>
        /// <param name="e">What was performed, usually a BaseBackgroundOpPerformedEventArgs</param>
        public static void RaiseBackgroundOpPerformed(object sender, EventArgs e)
        {
            BackgroundOpPerformed?.Invoke(sender, e);
        }

        #endregion
    }

    /// <summary>
    /// Describes one finished background operation
    /// </summary>
    public class BaseBackgroundOpPerformedEventArgs : EventArgs
    {
        /// <summary>
        /// Text shown to the user for the operation
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// True for the last operation, after which the Splash closes
        /// </summary>
        public bool LastOperation { get; set; }
    }
}
