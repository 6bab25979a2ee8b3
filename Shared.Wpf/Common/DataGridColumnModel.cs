using System.Windows.Controls;

namespace Shared.Wpf.Common;

/// <summary>
/// Describes a data grid column; each model builds its own kind of column in CreateColumn.
/// </summary>
public abstract class DataGridColumnModel {
	public string Header { get; set; } = string.Empty;
	/// <summary>
	/// Holds a width such as "Auto", "*", "2*" or "120".
	/// </summary>
	public string Width { get; set; } = "Auto";
	public bool IsSortable { get; set; } = true;
	public string SortMemberPath { get; set; } = string.Empty;

	public abstract DataGridColumn CreateColumn();

	protected static DataGridLength ConvertToDataGridLength(string width) =>
		(DataGridLength)new DataGridLengthConverter().ConvertFromInvariantString(width)!;
}
