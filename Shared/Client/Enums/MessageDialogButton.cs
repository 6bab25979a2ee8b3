/*
 * Button choices for a message dialog; Ok is the only one.
 */
namespace Shared.Client.Enums
{
    public enum MessageDialogButton
    {
        Ok
    }
}
