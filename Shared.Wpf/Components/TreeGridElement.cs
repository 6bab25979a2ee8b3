namespace Shared.Wpf.Components;

/// <summary>
/// Wraps an item shown as a grid row.
/// </summary>
public class TreeGridElement(object dataItem) {
	public object DataItem { get; } = dataItem;
}
