/*
 * Implements IExceptionHandler by appending an exception's message and stack trace to a given
 * TextBox of a window. Each write is marshalled onto that window's dispatcher, so Handle can be
 * called from any thread.
 */
using LORVARA.LordaRia.Shared;
using System;
using System.Windows;
using System.Windows.Controls;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Exception handler for WPF
    /// </summary>
    public sealed class TextboxWriteExceptionHandler : IExceptionHandler, IDisposable
    {
        private bool disposed;

        private Window _Owner;

        private TextBox _Tbx;

        public TextboxWriteExceptionHandler(Window owner, TextBox tbx)
        {
            // Both arguments are required; a null throws before the handler can be used.
            _Owner = owner ?? throw new ArgumentNullException("owner");
            _Tbx = tbx ?? throw new ArgumentNullException("tbx");
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Disposal only records a flag; the handler holds nothing to release.
            if (!disposed)
            {
                disposed = true;
            }
        }

        public void Handle(Exception ex)
        {
            _Owner.Dispatcher.Invoke(() => {
                _Tbx.AppendText("> Exception handler message: \r\n" + ex.Message + "\r\n");
            });

            _Owner.Dispatcher.Invoke(() => {
                _Tbx.AppendText("> Exception handler stack trace: \r\n" + ex.StackTrace + "\r\n");
            });
        }
    }
}
