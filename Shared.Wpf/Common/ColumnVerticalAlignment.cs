/*
 * Vertical placement choices for a column, numbered from zero in order.
 */
namespace Shared.Wpf.Common;

public enum ColumnVerticalAlignment {
	Top,
	Center,
	Bottom,
	Stretch,
}
