/*
 * Shows a message in a WPF MessageBox with an OK button, using the error image for the Error icon
 * and no image otherwise.
 */
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using System.Windows;

namespace Example
{
    public class MessageDialogManager : IMessageDialogManager
    {
        public void Show(string message, string title, MessageDialogButton button, MessageDialogIcon icon)
        {
            MessageBox.Show(message, title, MessageBoxButton.OK, icon == MessageDialogIcon.Error ? MessageBoxImage.Error : MessageBoxImage.None);
        }
    }
}
