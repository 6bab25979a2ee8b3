// Stand-in for the InputSimulator package, which is not served here: only what KeyboardSupport calls.
using System.Runtime.InteropServices;
using WindowsInput.Native;

namespace WindowsInput;

/// <summary>
/// Sends key strokes to Windows through user32, as if they were typed on the keyboard.
/// </summary>
public class KeyboardSimulator {
	private const uint KeyEventKeyUp = 0x0002;

	[DllImport("user32.dll")]
	private static extern void keybd_event(byte virtualKey, byte scanCode, uint flags, UIntPtr extraInfo);

	public void KeyPress(VirtualKeyCode keyCode) {
		keybd_event((byte)keyCode, 0, 0, UIntPtr.Zero);
		keybd_event((byte)keyCode, 0, KeyEventKeyUp, UIntPtr.Zero);
	}
}
