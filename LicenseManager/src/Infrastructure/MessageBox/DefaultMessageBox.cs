/*
 * Implements IMessageBox on WPF's System.Windows.MessageBox. Both Show overloads pass their
 * arguments straight through and return the button that was chosen. ConstructExceptionMessage
 * walks the InnerException chain from the outer exception to the inner ones.
 */
using System;
using System.Text;
using System.Windows;

namespace GARRALIN.Licensing.Presentation.Infrastructure.MessageBox
{
    /// <summary>
    /// Shows WPF's message box.
    /// </summary>
    public class DefaultMessageBox : IMessageBox
    {
        public MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            return System.Windows.MessageBox.Show(messageBoxText, caption, button);
        }

        public MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return System.Windows.MessageBox.Show(messageBoxText, caption, button, icon);
        }

        public string ConstructExceptionMessage(Exception exception)
        {
            var message = new StringBuilder();
            // An exception that wraps one inner exception gives two lines, the outer message
            // first; a null exception gives an empty string.
            for (var inner = exception; inner != null; inner = inner.InnerException)
                message.AppendLine(inner.Message);

            return message.ToString();
        }
    }
}
