/*
 * Keeps a TabControl's selection on a visible tab when the selected tab is hidden. Setting the
 * attached flag to true subscribes Loaded and Unloaded. Loaded hooks IsVisibleChanged on each
 * TabItem container that already exists, and watches the container generator so that containers
 * generated later are hooked too. A visibility change on any hooked tab then checks the selected
 * tab's container and, if it is missing or not Visible, moves the selection to the first Visible
 * tab. Unloaded removes the generator handler saved on the control and unhooks the containers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Shared.Wpf.Behaviors;

/// <summary>
/// Keeps a visible tab selected whenever the selected tab is hidden.
/// </summary>
public static class TabControlHelper {
	public static readonly DependencyProperty AutoSelectFirstVisibleProperty =
		DependencyProperty.RegisterAttached(
			"AutoSelectFirstVisible",
			typeof(bool),
			typeof(TabControlHelper),
			new PropertyMetadata(false, OnEnableChanged));

	// Holds the StatusChanged handler that HookGenerator added, so Unloaded can remove that same handler.
	private static readonly DependencyProperty GeneratorHandlerProperty =
		DependencyProperty.RegisterAttached("GeneratorHandler", typeof(EventHandler), typeof(TabControlHelper));

	public static bool GetAutoSelectFirstVisible(DependencyObject obj) =>
		(bool)obj.GetValue(AutoSelectFirstVisibleProperty);

	public static void SetAutoSelectFirstVisible(DependencyObject obj, bool value) =>
		obj.SetValue(AutoSelectFirstVisibleProperty, value);

	private static void OnEnableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
		if (d is not TabControl tabControl) {
			return;
		}

		if ((bool)e.NewValue) {
			// Hooks are added on Loaded because item containers do not exist before the control is
			// loaded.
			tabControl.Loaded += TabControl_Loaded;
			tabControl.Unloaded += TabControl_Unloaded;
		} else {
			tabControl.Loaded -= TabControl_Loaded;
			tabControl.Unloaded -= TabControl_Unloaded;
		}
	}

	private static void TabControl_Loaded(object sender, RoutedEventArgs e) {
		var tabControl = (TabControl)sender;

		// ItemsSourceで生成されるタブを監視
		HookGenerator(tabControl);

		// 念のため静的ItemsSourceにも効くように
		HookContainers(tabControl);
	}

	private static void TabControl_Unloaded(object sender, RoutedEventArgs e) {
		var tabControl = (TabControl)sender;

		// 監視を解除
		tabControl.ItemContainerGenerator.StatusChanged -= (EventHandler?)tabControl.GetValue(GeneratorHandlerProperty);
		// Only tabs that currently have a generated container are unhooked, because
		// ContainerFromItem returns null for items without one.
		UnhookContainers(tabControl);
	}

	/// <summary>
	/// タブ生成完了を監視
	/// </summary>
	private static void HookGenerator(TabControl tabControl) {
		EventHandler handler = (s, ev) => {
			// StatusChanged also fires for states in which containers are not ready yet, so
			// hooking waits for ContainersGenerated; because HookContainers removes each handler
			// before adding it, repeated generations leave one handler per tab.
			if (tabControl.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated) {
				HookContainers(tabControl);
			}
		};
		tabControl.SetValue(GeneratorHandlerProperty, handler);
		tabControl.ItemContainerGenerator.StatusChanged += handler;
	}

	/// <summary>
	/// すべてのタブコンテナにIsVisibleChangedを登録
	/// </summary>
	private static void HookContainers(TabControl tabControl) {
		foreach (var item in tabControl.Items) {
			if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem) {
				// 二重登録を避ける
				tabItem.IsVisibleChanged -= Tab_IsVisibleChanged;
				tabItem.IsVisibleChanged += Tab_IsVisibleChanged;
			}
		}
	}

	/// <summary>
	/// 登録済みハンドラを解除（明示的に行う場合）
	/// </summary>
	private static void UnhookContainers(TabControl tabControl) {
		foreach (var item in tabControl.Items) {
			if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem) {
				tabItem.IsVisibleChanged -= Tab_IsVisibleChanged;
			}
		}
	}

	/// <summary>
	/// Runs when any hooked tab is shown or hidden, so showing some other tab while the selected
	/// one is hidden also triggers the fallback.
	/// </summary>
	private static void Tab_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
		if (sender is not TabItem tabItem) {
			return;
		}

		// One static handler serves every TabControl, so the owner is looked up from the container
		// instead of being captured.
		var tabControl = ItemsControl.ItemsControlFromItemContainer(tabItem) as TabControl;
		if (tabControl is null) {
			return;
		}

		// 現在のSelectedTabがnullまたは非表示ならフォールバック
		if (tabControl.ItemContainerGenerator.ContainerFromItem(tabControl.SelectedItem) is not TabItem selected || selected.Visibility != Visibility.Visible) {
			SelectFirstVisible(tabControl);
		}
	}

	/// <summary>
	/// Scans in item order and selects the first item whose container's Visibility is Visible. For
	/// example, with tabs A (selected, now Collapsed), B (Hidden) and C (Visible), A's change runs
	/// this scan, which skips A and B and selects C.
	/// </summary>
	private static void SelectFirstVisible(TabControl tabControl) {
		foreach (var item in tabControl.Items) {
			// Items whose containers have not been generated yet are skipped.
			if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem
				&& tabItem.Visibility == Visibility.Visible) {
				tabControl.SelectedItem = item;
				return;
			}
		}

		// すべて非表示の場合は何も選択しない
		tabControl.SelectedIndex = -1;
	}
}
