/*
 * Column model that builds a DataGridComboBoxColumn: every row picks from one shared ItemsSource,
 * and the selected item and selected value are each bound to the row item by a property path.
 */
using System.Collections;
using System.Windows.Controls;
using System.Windows.Data;

namespace Shared.Wpf.Common;

public class ComboBoxDataGridColumnModel : DataGridColumnModel {
	public required IEnumerable ItemsSource { get; set; }
	public required string DisplayMemberPath { get; set; }
	public required string SelectedItemBinding { get; set; }
	public required string SelectedValuePath { get; set; }
	public required string SelectedValueBinding { get; set; }

	public override DataGridColumn CreateColumn() {
		// Both selection bindings are set, so one choice writes the item to one row property and
		// its SelectedValuePath value to another.
		DataGridComboBoxColumn column = new() {
			Header = Header,
			ItemsSource = ItemsSource,
			DisplayMemberPath = DisplayMemberPath,
			SelectedItemBinding = new Binding(SelectedItemBinding),
			SelectedValuePath = SelectedValuePath,
			SelectedValueBinding = new Binding(SelectedValueBinding),
			Width = ConvertToDataGridLength(Width),
			CanUserSort = IsSortable,
			SortMemberPath = SortMemberPath
		};

		return column;
	}
}
