/*
 * Column model that shows a bound value as a rounded badge. CreateColumn builds a template column
 * with the base model's header, width and sort settings. CreateCellTemplate builds a centered
 * Border holding a centered TextBlock through FrameworkElementFactory. The text and, when given,
 * the Background are property paths on each row's item. Foreground and FontWeight are literal
 * values parsed once, when the template is built.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Shared.Wpf.Common;

public class BadgeDataGridColumnModel : DataGridColumnModel {
	public required string Binding { get; init; }
	public string StringFormat { get; init; } = string.Empty;
	public string Background { get; init; } = string.Empty;
	public string Foreground { get; init; } = string.Empty;
	public string FontWeight { get; set; } = string.Empty;
	public CornerRadius CornerRadius { get; set; } = new(10);
	public Thickness Padding { get; set; } = new(8, 2, 8, 2);
	public double MinWidth { get; set; } = 20;

	public override DataGridColumn CreateColumn() {
		Binding binding = new(Binding) {
			StringFormat = StringFormat
		};

		DataGridTemplateColumn column = new() {
			Header = Header,
			Width = ConvertToDataGridLength(Width),
			CanUserSort = IsSortable,
			SortMemberPath = SortMemberPath,
			CellTemplate = CreateCellTemplate(binding)
		};

		return column;
	}

	private DataTemplate CreateCellTemplate(Binding textBinding) {
		// 外側のボーダー（丸みと背景色）
		FrameworkElementFactory rootFactory = new(typeof(Border));
		rootFactory.SetValue(Border.PaddingProperty, Padding);
		rootFactory.SetValue(Border.CornerRadiusProperty, CornerRadius);
		rootFactory.SetValue(FrameworkElement.MinWidthProperty, MinWidth);
		rootFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
		rootFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

		// 背景色バインド
		if (!string.IsNullOrWhiteSpace(Background)) {
			// Background is a binding path, not a color: it must name a row property that yields a
			// Brush. With no path, every badge is red.
			Binding backgroundBinding = new(Background);
			rootFactory.SetBinding(Border.BackgroundProperty, backgroundBinding);
		} else {
			rootFactory.SetValue(Border.BackgroundProperty, Brushes.Red);
		}

		// 中央に表示するTextBlock
		FrameworkElementFactory textFactory = new(typeof(TextBlock));
		textFactory.SetBinding(TextBlock.TextProperty, textBinding);
		textFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
		textFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
		textFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

		if (!string.IsNullOrWhiteSpace(Foreground)) {
			// Unlike Background, Foreground is a literal color string such as "White" or
			// "#FFFFFF"; a string that cannot be parsed throws while the template is being built.
			textFactory.SetValue(TextBlock.ForegroundProperty, new SolidColorBrush((Color)ColorConverter.ConvertFromString(Foreground)));
		}
		if (!string.IsNullOrWhiteSpace(FontWeight)) {
			// Takes a weight name such as "Bold" or "SemiBold", converted once and shared by every
			// cell.
			FontWeight weight = (FontWeight)new FontWeightConverter().ConvertFromString(FontWeight);
			textFactory.SetValue(TextBlock.FontWeightProperty, weight);
		}

		// 子要素にTextBlockを追加
		rootFactory.AppendChild(textFactory);

		// DataTemplate を作成して返す
		DataTemplate template = new();
		// The template holds factories rather than elements, so each cell gets its own Border and
		// TextBlock when the template is applied.
		template.VisualTree = rootFactory;
		return template;
	}
}
