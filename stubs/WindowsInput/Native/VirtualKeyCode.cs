// Stand-in for the InputSimulator package, which is not served here: only what KeyboardSupport calls.
namespace WindowsInput.Native;

/// <summary>
/// Windows virtual-key codes.
/// </summary>
public enum VirtualKeyCode {
	RETURN = 0x0D
}
