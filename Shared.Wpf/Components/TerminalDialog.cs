using System.Windows;

namespace Shared.Wpf.Components;

/// <summary>
/// The base window of the terminal's dialogs.
/// </summary>
public class TerminalDialog : Window {
}
