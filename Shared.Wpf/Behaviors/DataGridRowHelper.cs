/*
 * Attached behavior for DataGridRow: once BindDataContext is true, a row whose DataContext is a
 * TreeGridElement gets that element's DataItem as its DataContext instead. This is applied right
 * away and again each time the row's context changes, so row bindings resolve against the wrapped
 * item rather than the tree wrapper.
 */
using Shared.Wpf.Components;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Wpf.Behaviors;

public static class DataGridRowHelper {
	public static readonly DependencyProperty BindDataContextProperty =
		DependencyProperty.RegisterAttached(
			"BindDataContext",
			typeof(bool),
			typeof(DataGridRowHelper),
			new PropertyMetadata(false, OnBindDataContextChanged)
		);

	public static bool GetBindDataContext(DependencyObject obj) =>
		(bool)obj.GetValue(BindDataContextProperty);

	public static void SetBindDataContext(DependencyObject obj, bool value) =>
		obj.SetValue(BindDataContextProperty, value);

	private static void OnBindDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		if (d is DataGridRow row && e.NewValue is true) {
			row.DataContextChanged += Row_DataContextChanged;

			// 初回適用
			UpdateRowDataContext(row);
		}
	}

	private static void Row_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
		if (sender is DataGridRow row) {
			UpdateRowDataContext(row);
		}
	}

	private static void UpdateRowDataContext(DataGridRow row) {
		if (row.DataContext is TreeGridElement treeGridElement) {
			// Assigning DataContext raises DataContextChanged again. The handler then runs once
			// more and stops, unless DataItem is itself a TreeGridElement.
			row.DataContext = treeGridElement.DataItem;
		}
	}
}
