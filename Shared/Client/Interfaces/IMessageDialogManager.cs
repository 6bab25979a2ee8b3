/*
 * Contract for showing a message with a title, button and icon.
 */
using Shared.Client.Enums;

namespace Shared.Client.Interfaces
{
    public interface IMessageDialogManager
    {
        void Show(string message, string title, MessageDialogButton button, MessageDialogIcon icon);
    }
}
