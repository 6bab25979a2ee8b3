/*
 * Horizontal placement choices for a column, numbered from zero in order.
 */
namespace Shared.Wpf.Common;

public enum ColumnHorizontalAlignment {
	Left,
	Center,
	Right,
	Stretch
}
