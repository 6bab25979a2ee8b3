/*
 * Attached properties that turn a TextBox into a touch-input field. While IsKeyboardEnabled is
 * true, the box is read-only and a mouse press opens a modal dialog instead of placing the caret.
 * The press handler picks a numeric keypad when the box's InputScope includes Digits and a full
 * on-screen keyboard otherwise. It seeds the dialog with the current Text and the Title property.
 * A confirmed dialog writes its Result back into Text; the keyboard path then also simulates a
 * Return key press.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using WindowsInput;
using WindowsInput.Native;

namespace Shared.Wpf.Behaviors;

public static class KeyboardSupport {
	/// <summary>
	/// Caption passed to either dialog. It has no change callback, so it is only read at the moment
	/// a dialog opens.
	/// </summary>
	public static readonly DependencyProperty TitleProperty =
	DependencyProperty.RegisterAttached(
		"Title",
		typeof(string),
		typeof(KeyboardSupport),
		new PropertyMetadata(string.Empty));

	// 添付プロパティ：IsKeyboardEnabledProperty
	public static readonly DependencyProperty IsKeyboardEnabledProperty =
		DependencyProperty.RegisterAttached(
			"IsKeyboardEnabled",  // プロパティ名
			typeof(bool),                           // 型
			typeof(KeyboardSupport),                // 所有者クラス
			new PropertyMetadata(
				false,                      // デフォルト値
				OnIsKeyboardEnabledChanged  // 値が変わったときに呼ばれる
			));

	public static string GetTitle(DependencyObject obj) =>
		(string)obj.GetValue(TitleProperty);

	public static void SetTitle(DependencyObject obj, string value) =>
		obj.SetValue(TitleProperty, value);

	public static bool GetIsKeyboardEnabled(DependencyObject obj) =>
		(bool)obj.GetValue(IsKeyboardEnabledProperty);

	public static void SetIsKeyboardEnabled(DependencyObject obj, bool value) =>
		obj.SetValue(IsKeyboardEnabledProperty, value);

	// 値が変わったときに呼ばれる処理
	private static void OnIsKeyboardEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		// Only TextBox targets react; on any other element the value is stored but does nothing.
		if (d is not TextBox textBox) {
			return;
		}

		if ((bool)e.NewValue == true) {
			// スクリーンキーボードを有効化
			textBox.IsReadOnly = true;
			textBox.PreviewMouseDown += TextBox_PreviewMouseDown;
		} else {
			// スクリーンキーボードを無効化
			textBox.PreviewMouseDown -= TextBox_PreviewMouseDown;
			// ClearValue drops the local true set when enabling, so a style or default IsReadOnly
			// applies again. A local value set before enabling is not brought back.
			textBox.ClearValue(TextBox.IsReadOnlyProperty);
		}
	}

	private static void TextBox_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
		if (sender is not TextBox textBox) {
			return;
		}

		// クリックされた位置のVisualを取得
		DependencyObject? hitSource = e.OriginalSource as DependencyObject;
		// The search starts at the pressed element and walks visual parents, so a press anywhere
		// inside a Button lets the event go on unhandled and no dialog opens.
		if (hitSource != null && FindAncestor<Button>(hitSource) != null) {
			// Button上なら何もしない（Buttonのクリックイベントに任せる）
			return;
		}

		// 手動フォーカス管理
		e.Handled = true;

		// 入力スコープがDigitsかどうか（数値専用入力画面を出すか）
		bool isDigitsInput = textBox.InputScope?.Names?
			.Cast<InputScopeName>()
			.Any(n => n.NameValue == InputScopeNameValue.Digits) ?? false;

		// UIスレッドでダイレクトに呼ぶとウィンドウのアクティブ化がうまくいかないので、
		// あえてBeginInvokeする
		Application.Current.Dispatcher.BeginInvoke(() => {
			if (isDigitsInput) {
				ShowNumericKeypad(textBox);
			} else {
				ShowOnScreenKeyboard(textBox);
			}

			// Keyboard.FocusVisualのせいでフォーカスが消えるのを修正
			textBox.Focusable = true;
		}, DispatcherPriority.Background);
	}

	/// <summary>
	/// 数値キーパッド画面を表示
	/// </summary>
	/// <param name="textBox"></param>
	private static void ShowNumericKeypad(TextBox textBox) {
		// キーボード画面を生成して入力値を設定
		Dialogs.NumericKeypadDialog dialog = new Dialogs.NumericKeypadDialog(textBox.Text, GetTitle(textBox));

		// ダイアログを表示
		if (dialog.ShowDialog() == true) {
			// キーボード画面から帰ってきたら、入力値を設定する
			textBox.Text = dialog.Result;
		}
		// フォーカスを当てる
		textBox.Focus();
	}

	/// <summary>
	/// スクリーンキーボード画面を表示
	/// </summary>
	/// <param name="textBox"></param>
	private static void ShowOnScreenKeyboard(TextBox textBox) {
		// キーボード画面を生成して入力値を設定
		Dialogs.OnScreenKeyboardDialog dialog = new Dialogs.OnScreenKeyboardDialog(textBox.Text, GetTitle(textBox));

		// ダイアログを表示
		if (dialog.ShowDialog() == true) {
			// Focus returns to the box before the text is set and Return is sent, so the simulated
			// key press, which reaches whatever has keyboard focus, lands in this box.
			textBox.Focus();
			// スクリーンキーボードから帰ってきたら、入力値を設定する
			textBox.Text = dialog.Result;
			// キーボードから帰ってきた場合、リターンキーを押下として扱うためにEnterキーを押下する
			SendKey(VirtualKeyCode.RETURN);
		}

		// フォーカスを当てる
		textBox.Focus();
	}

	/// <summary>
	/// 指定したキーを押下する
	/// </summary>
	/// <param name="key"></param>
	private static void SendKey(VirtualKeyCode key) {
		// A new simulator is created on each call; KeyPress sends one key-down followed by one
		// key-up.
		InputSimulator sim = new InputSimulator();
		sim.Keyboard.KeyPress(key);
	}

	/// <summary>
	/// 親にさかのぼって指定型の要素を見つける
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="current"></param>
	/// <returns></returns>
	private static T? FindAncestor<T>(DependencyObject current) where T : DependencyObject {
		// The pressed element itself counts as a match. At the root, GetParent returns null and
		// the loop ends with null.
		while (current != null) {
			if (current is T match) {
				return match;
			}

			current = VisualTreeHelper.GetParent(current);
		}
		return null;
	}
}
