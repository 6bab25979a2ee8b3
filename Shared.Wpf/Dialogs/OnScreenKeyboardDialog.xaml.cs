/*
 * Builds a touch keyboard from rows of space-separated key labels, and edits the text in InputText
 * as keys are pressed. On OK it copies that text to Result and closes with a true DialogResult.
 */
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Dialogs;

/// <summary>
/// A touch keyboard: the keys of each row are given as one string, separated by spaces.
/// </summary>
public partial class OnScreenKeyboardDialog : Window {
	protected const string BackspaceKey = "⌫";
	protected const string ClearKey = "Limpar";
	protected const string SpaceKey = "Espaço";

	public string Result { get; private set; } = string.Empty;

	public OnScreenKeyboardDialog(string text, string title)
		: this(text, title, ["1 2 3 4 5 6 7 8 9 0", "Q W E R T Y U I O P", "A S D F G H J K L Ç", $"Z X C V B N M {BackspaceKey}", SpaceKey]) {
	}

	protected OnScreenKeyboardDialog(string text, string title, string[] keyRows) {
		InitializeComponent();
		Title = title;
		TitleText.Text = title;
		InputText.Text = text;

		foreach (string keyRow in keyRows) {
			StackPanel row = new() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
			foreach (string key in keyRow.Split(' ')) {
				// Focusable is false so a pressed key does not take keyboard focus. The space key
				// gets a wider minimum width.
				Button button = new() { Content = key, MinWidth = key == SpaceKey ? 400 : 64, MinHeight = 64, Margin = new Thickness(3), Focusable = false };
				button.Click += (s, e) => PressKey(key);
				row.Children.Add(button);
			}
			KeyRows.Children.Add(row);
		}
	}

	private void PressKey(string key) {
		string text = InputText.Text;
		// The special labels are matched first, and any other label, such as a digit, is appended
		// as typed. Backspace on empty text leaves the text empty.
		InputText.Text = key switch {
			BackspaceKey => text.Length > 0 ? text[..^1] : text,
			ClearKey => string.Empty,
			SpaceKey => text + " ",
			_ => text + key
		};
	}

	private void Ok_Click(object sender, RoutedEventArgs e) {
		Result = InputText.Text;
		DialogResult = true;
	}

	private void Cancel_Click(object sender, RoutedEventArgs e) {
		DialogResult = false;
	}
}
