using System;
using System.Windows;

namespace GARRALIN.Licensing.Presentation.Infrastructure.MessageBox
{
    public interface IMessageBox
    {
        MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button);

        MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon);

        /// <summary>
        /// The message of the exception and of each inner one, a line each.
        /// </summary>
        string ConstructExceptionMessage(Exception exception);
    }
}
