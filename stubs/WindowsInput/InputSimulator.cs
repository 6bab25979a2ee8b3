// Stand-in for the InputSimulator package, which is not served here: only what KeyboardSupport calls.
namespace WindowsInput;

public class InputSimulator {
	public KeyboardSimulator Keyboard { get; } = new();
}
