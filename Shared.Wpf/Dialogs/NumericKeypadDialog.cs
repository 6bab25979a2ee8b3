namespace Shared.Wpf.Dialogs;

/// <summary>
/// The touch keyboard with digit keys only.
/// </summary>
public class NumericKeypadDialog(string text, string title)
	: OnScreenKeyboardDialog(text, title, ["7 8 9", "4 5 6", "1 2 3", $"{ClearKey} 0 {BackspaceKey}"]) {
}
