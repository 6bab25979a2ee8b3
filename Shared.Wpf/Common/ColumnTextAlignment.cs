/*
 * Text alignment choices for a column, numbered from zero in order.
 */
namespace Shared.Wpf.Common;

public enum ColumnTextAlignment {
	Left,
	Center,
	Right,
	Justify
};
