/*
 * Shows a WPF terminal dialog for picking an egg producer, filtered by egg production system, by
 * producer type and, optionally, by a fixed set of location ids. The constructor resolves
 * services, subscribes to location change events and starts InitializeAsync without awaiting it.
 * That method fills the filter lists, applies the initial selections and loads the items, and only
 * then sets _isInitialized, so the selection hooks don't trigger reloads during setup. After that,
 * each filter change reloads Items. Confirm, or a double-click on a row, copies the selection into
 * Result and closes with DialogResult true, while Cancel closes with false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Data.Entities.Models;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Entities;
using Shared.Data.Enums;
using Shared.Data.Filters;
using Shared.Data.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Wpf.Components;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Shared.Client.Wpf.TerminalDialogs
{
    [ObservableObject]
    public partial class EggProducerSearchDialog : TerminalDialog
    {
        /// <summary>
        /// Stays null unless Confirm runs with a selected item, so callers should read it only
        /// after the dialog closes with DialogResult true.
        /// </summary>
        public EggProducer Result = null;

        public ObservableCollection<EggProducer> Items { get; } = new ObservableCollection<EggProducer>();

        private readonly IEggProducerService _eggProducerService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly ILocationService _locationService;
        private readonly IMessageDialogManager _messageDialogManager;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// While false, setting either selection does not reload Items, so InitializeAsync can set
        /// both selections and then load the items once.
        /// </summary>
        private bool _isInitialized = false;

        [ObservableProperty]
        private ObservableCollection<EggProductionSystem> eggProductionSystems = new ObservableCollection<EggProductionSystem>();

        [ObservableProperty]
        public EggProductionSystem selectedEggProductionSystem;

        [ObservableProperty]
        public ObservableCollection<Option<EggProducerType>> eggProducerTypeOptions = new ObservableCollection<Option<EggProducerType>>();

        [ObservableProperty]
        public Option<EggProducerType> selectedEggProducerTypeOption;

        [ObservableProperty]
        private EggProducer selectedItem;

        [ObservableProperty]
        private bool isEggProducerTypeFilterVisible = true;

        /// <summary>
        /// When set, it is passed as LocationIds in every item query and the producer type filter
        /// is hidden.
        /// </summary>
        private List<Guid> _locationIds = null;

        public EggProducerSearchDialog(Guid? eggProductionSystemId, EggProducerTypeCode? eggProducerTypeCode, List<Guid> locationIds = null)
        {
            // The XAML bindings resolve against the dialog itself, which also serves as its own
            // observable view model.
            DataContext = this;

            _eggProducerService = ServiceLocator.GetRequiredService<IEggProducerService>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _messageDialogManager = ServiceLocator.GetRequiredService<IMessageDialogManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            InitializeComponent();

            // Any location change reloads systems and producer types, but not the items; the list
            // only updates on the next filter change, Refresh or Search.
            // The handler is removed when the dialog closes, so a closed dialog is not kept or reloaded.
            Action<EntityChangedEvent<Location>> locationChangedHandler = evt =>
            {
                ShowReloadFailure(RefreshDataAsync());
            };
            _entityEventStore.RegisterHandler(locationChangedHandler);
            Closed += (sender, e) => _entityEventStore.UnregisterHandler(locationChangedHandler);

            if (locationIds != null)
            {
                _locationIds = locationIds;
                IsEggProducerTypeFilterVisible = false;
            }

            // This call is not awaited, so the constructor returns before any data loads. Errors
            // are handled inside InitializeAsync, which shows a message and closes the dialog with
            // false.
            InitializeAsync(eggProductionSystemId, eggProducerTypeCode);
        }

        private async Task InitializeAsync(Guid? eggProductionSystemId, EggProducerTypeCode? eggProducerTypeCode)
        {
            try
            {
                await RefreshDataAsync();

                if (eggProductionSystemId.HasValue)
                {
                    // If the id is not among the loaded systems, the selection becomes null and no
                    // system filter is applied.
                    SelectedEggProductionSystem = EggProductionSystems.FirstOrDefault(eps => eps.Id == eggProductionSystemId);
                }

                if (eggProducerTypeCode.HasValue)
                {
                    SelectedEggProducerTypeOption = EggProducerTypeOptions.FirstOrDefault(ept => ept.Item?.Code == eggProducerTypeCode);
                }

                await RefreshItemsAsync();
                _isInitialized = true;
            }
            catch (Exception ex)
            {
                _messageDialogManager.Show($"Erro ao inicializar: {ex.Message}", "Erro interno", MessageDialogButton.Ok, MessageDialogIcon.Error);
                DialogResult = false;
            }
        }

        protected async Task RefreshDataAsync()
        {
            // Producer types come from EggProducerType.List() and are rebuilt synchronously, while
            // the systems need an awaited service call.
            RefreshEggProducerTypes();
            await RefreshEggProductionSystemsAsync();
        }

        protected async Task RefreshEggProductionSystemsAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
                // The selection is captured before the list is cleared, so it can be restored by
                // matching the id rather than the object reference.
                var selectedEggProductionSystemId = SelectedEggProductionSystem?.Id;

                EggProductionSystems.Clear();
                foreach (var eggProductionSystem in eggProductionSystems)
                {
                    EggProductionSystems.Add(eggProductionSystem);
                }

                // If the previously selected system no longer exists, the selection becomes null.
                // After initialization, this change reloads Items through the selection hook.
                SelectedEggProductionSystem = selectedEggProductionSystemId == null ? null : EggProductionSystems.FirstOrDefault(x => x.Id == selectedEggProductionSystemId);
            });
        }

        private void RefreshEggProducerTypes()
        {
            _uiThreadHelper.RunOnUIThread(() =>
            {
                var eggProducerTypes = EggProducerType.List();
                var selectedEggProducerTypeCode = SelectedEggProducerTypeOption?.Item?.Code;

                EggProducerTypeOptions.Clear();
                EggProducerTypeOptions.Add(new Option<EggProducerType>(null, "[Todos]"));
                foreach (var eggProducerType in eggProducerTypes)
                {
                    EggProducerTypeOptions.Add(new Option<EggProducerType>(eggProducerType, eggProducerType.Name));
                }
                
                SelectedEggProducerTypeOption = selectedEggProducerTypeCode == null ? EggProducerTypeOptions.FirstOrDefault(o => o.Item == null) : EggProducerTypeOptions.FirstOrDefault(o => o.Item?.Code == selectedEggProducerTypeCode);
            });
        }
        
        private async Task RefreshItemsAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The filter is built from the current selections, and a null selection passes a
                // null value for its field.
                var items = await _eggProducerService.GetAllAsync(new EggProducerFilter()
                {
                    EggProductionSystemId = SelectedEggProductionSystem?.Id,
                    EggProducerTypeCode = SelectedEggProducerTypeOption?.Item?.Code,
                    LocationIds = _locationIds
                });
                // The list is cleared only after the query returns, so a failed query leaves the
                // previous rows in place.
                Items.Clear();
                foreach (var item in items)
                {
                    Items.Add(item);
                }
            });
        }

        /// <summary>
        /// Awaits a reload that an event or a filter change starts, so a failure is shown to the user
        /// rather than lost; the lists keep what they held.
        /// </summary>
        private async void ShowReloadFailure(Task reload)
        {
            try
            {
                await reload;
            }
            catch (Exception ex)
            {
                _messageDialogManager.Show($"Erro ao atualizar: {ex.Message}", "Erro interno", MessageDialogButton.Ok, MessageDialogIcon.Error);
            }
        }

        partial void OnSelectedEggProductionSystemChanged(EggProductionSystem oldValue, EggProductionSystem newValue)
        {
            // This skips the reloads caused by InitializeAsync and by
            // RefreshEggProductionSystemsAsync before setup completes.
            if (!_isInitialized) return;

            ShowReloadFailure(RefreshItemsAsync());
        }

        partial void OnSelectedEggProducerTypeOptionChanged(Option<EggProducerType> oldValue, Option<EggProducerType> newValue)
        {
            // This uses the same guard as the system hook, so the initial type selection does not
            // start a second load.
            if (!_isInitialized) return;

            ShowReloadFailure(RefreshItemsAsync());
        }

        [RelayCommand]
        public void Cancel()
        {
            DialogResult = false;
        }

        [RelayCommand]
        private void Confirm()
        {
            // Without a selection the command does nothing, and the dialog stays open.
            if (SelectedItem is null)
            {
                return;
            }
            Result = SelectedItem;
            // Setting DialogResult closes a modally shown dialog and returns true to the caller.
            DialogResult = true;
        }

        [RelayCommand]
        public async Task Refresh()
        {
            // Unlike filter changes, this reload does not go through ShowReloadFailure, so a query
            // error propagates out of the async command.
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public void GridDoubleClick(EggProducer selectedItem)
        {
            if (selectedItem == null)
            {
                return;
            }
            SelectedItem = selectedItem;
            // The double-clicked row becomes the selection first, so Confirm's null check passes
            // and the dialog closes with it as Result.
            Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            // This does the same work as Refresh, reloading Items with the current filters.
            await RefreshItemsAsync();
        }
    }
}
