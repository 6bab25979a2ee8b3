/*
 * Icon choices for a message dialog; Error is the only one.
 */
namespace Shared.Client.Enums
{
    public enum MessageDialogIcon
    {
        Error
    }
}
