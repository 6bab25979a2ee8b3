/*
 * Fills a producer grid with a badge column and a combo box column built from column models. It
 * also toggles a keyboard tab and opens a producer search dialog, showing the name of the chosen
 * producer.
 */
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Data.Entities;
using Shared.Wpf.Attributes;
using Shared.Wpf.Common;
using Shared.Wpf.Components;
using Shared.Wpf.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Example
{
    public partial class MainWindow : Window
    {
        public MainWindow(IList<EggProductionSystem> systems, IEnumerable<EggProducer> producers)
        {
            InitializeComponent();

            // The glyph shows as an icon only where the icon font is installed and applied.
            SearchIcon.Text = IconAttribute.GetIconUnicode(FontAwesomeIcon.MagnifyingGlass);

            ProducerGrid.Columns.Add(new BadgeDataGridColumnModel { Header = "Produtor", Binding = "Name", Foreground = "White", FontWeight = "Bold" }.CreateColumn());
            // Width "*" gives this column the remaining width of the grid.
            ProducerGrid.Columns.Add(new ComboBoxDataGridColumnModel
            {
                Header = "Sistema de produção",
                Width = "*",
                ItemsSource = systems,
                DisplayMemberPath = "Name",
                SelectedItemBinding = "EggProductionSystem",
                SelectedValuePath = "Id",
                SelectedValueBinding = "EggProductionSystemId"
            }.CreateColumn());
            // Each row's EggProductionSystem is looked up from systems by Id, so it is the same
            // instance as an item in the combo box's ItemsSource. First throws if a producer names
            // a system that is not in the list.
            ProducerGrid.ItemsSource = producers.Select(p => new TreeGridElement(new ProducerRow
            {
                Name = p.Name,
                EggProductionSystem = systems.First(s => s.Id == p.EggProductionSystemId),
                EggProductionSystemId = p.EggProductionSystemId
            })).ToList();
        }

        private void HideKeyboardTab_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only an explicit true hides the tab; false or null
            // shows it.
            KeyboardTab.Visibility = HideKeyboardTab.IsChecked == true ? Visibility.Collapsed : Visibility.Visible;
        }

        private void Search_Click(object sender, RoutedEventArgs e)
        {
            // Setting Owner keeps the dialog above this window. Result is read only when
            // ShowDialog returns true.
            var dialog = new EggProducerSearchDialog(null, null) { Owner = this };
            if (dialog.ShowDialog() == true)
            {
                ChosenProducer.Text = dialog.Result.Name;
            }
        }
    }
}
