/*
 * Presents the import items held by the import data model service as a filterable, sortable and
 * groupable table of row view models. The constructor loads the recording servers and sets up
 * per-state counts and visibility flags. OnItemsLoaded must then be called to build the rows and
 * the collection view; until then the view is null, so every refresh and grouping call does
 * nothing. Filter, grouping and selection changes refresh that view, while the command edits raise
 * ImportItemChanged so listeners can react.
 */
namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.ViewModels;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Services;
using Ixdalin.Dralevo.Common.Exceptions;

public sealed partial class ImportDataTableViewModel
    : ObservableRecipient, IImportDataTableViewModel
{
    /// <summary>
    /// Returns the service's dictionary itself, so counts, selection and rows all read the same
    /// live items, keyed by physical address.
    /// </summary>
    public Dictionary<PhysicalAddress, ImportItem> CamerasToImport => this.importDataModelService.ImportItems;

    private readonly IImportDataModelService importDataModelService;

    /// <summary>
    /// Replaced on each OnItemsLoaded; its default view is what CamerasToImportView holds.
    /// </summary>
    private ReadOnlyCollection<ImportDataTableRowViewModel> importItemDataRowViewModels;

    [ObservableProperty] private ICollectionView camerasToImportView;

    [ObservableProperty] private Dictionary<DataItemState, bool> filterShowState = new();

    [ObservableProperty] private string freeTextFilter = string.Empty;

    [ObservableProperty] private bool groupServer;

    [ObservableProperty] private ImportAction setToAction;

    [ObservableProperty] private bool showOnlyProblemItems;

    [ObservableProperty] private RecorderServerData setToRecorder;

    [ObservableProperty] private ReadOnlyCollection<RecorderServerData> recordingServer;

    [ObservableProperty] private Dictionary<DataItemState, int> stateTypeCounts = new();

    public ImportDataTableViewModel(IImportDataModelService importDataModelService)
    {
        ArgumentNullHelper.ThrowIfNull(importDataModelService, nameof(importDataModelService));
        this.importDataModelService = importDataModelService;
        this.recordingServer = this.importDataModelService.GetRecordingServers();
        // First throws if the service returns no recording servers, so at least one is required.
        this.setToRecorder = this.RecordingServer.First();

        foreach (DataItemState state in Enum.GetValues(typeof(DataItemState)))
        {
            this.StateTypeCounts.Add(state,
                this.CamerasToImport.Where(x => x.Value.State == state).Count());
            this.FilterShowState.Add(state, true);
        }

        // filter dups by default
        this.FilterShowState[DataItemState.Duplicate] = false;
    }

    public event EventHandler ImportItemChanged;

    public void OnItemsLoaded()
    {
        this.StateTypeCounts.Clear();
        foreach (DataItemState state in Enum.GetValues(typeof(DataItemState)))
        {
            this.StateTypeCounts.Add(state,
                this.CamerasToImport.Where(x => x.Value.State == state).Count());
        }

        // The dictionary is refilled in place, so the generated setter never runs; bindings are
        // notified by hand here.
        this.OnPropertyChanged(nameof(this.StateTypeCounts));

        var itemsToImport = new List<ImportDataTableRowViewModel>();
        foreach (var importItem in this.CamerasToImport)
        {
            itemsToImport.Add(new ImportDataTableRowViewModel(importItem.Value));
        }

        this.importItemDataRowViewModels = itemsToImport.AsReadOnly();

        // The default view is tied to this particular list instance, so each load gets a fresh
        // view with its own filter and sort; GroupServer is reapplied once the view is set.
        var view = CollectionViewSource.GetDefaultView(this.importItemDataRowViewModels);
        view.Filter = this.ViewFilter;

        // Sorts ascending on the property path ImportItem.Source.Unitname.
        view.SortDescriptions.Add(new SortDescription($"{nameof(ImportDataTableRowViewModel.ImportItem)}.{nameof(ImportItem.Source)}.{nameof(CameraData.Unitname)}",
            ListSortDirection.Ascending));

        // Adds, removes and the reset raised by a refresh all forward to ImportItemChanged.
        view.CollectionChanged += (o, e) => this.OnImportItemChanged();

        this.CamerasToImportView = view;
        this.OnGroupServerChanged(this.GroupServer);
    }

    [RelayCommand]
    private void SetImportActionFor(IList<object> oItems)
    {
        // Cast throws if any selected object is not a row view model. Each row is notified before
        // the single table-wide event.
        foreach (var item in oItems.Cast<ImportDataTableRowViewModel>())
        {
            item.ImportItem.ImportAction = this.SetToAction;
            item.OnImportItemChanged();
        }
        this.OnImportItemChanged();
    }

    [RelayCommand]
    private void SetRecorderFor(IList<object> oItems)
    {
        foreach (var item in oItems.Cast<ImportDataTableRowViewModel>())
        {
            // Source is replaced with a copy that differs only in its recorder, not mutated.
            item.ImportItem.Source = item.ImportItem.Source with { RecordingServer = this.SetToRecorder };
            item.OnImportItemChanged();
        }
        this.OnImportItemChanged();
    }

    private bool ViewFilter(object item)
    {
        var row = item as ImportDataTableRowViewModel;
        ArgumentNullHelper.ThrowIfNull(row, nameof(row));

        var entry = row.ImportItem;

        // Match Show Only Problems bit: hide Info entries and Duplicates
        var isShown = true;
        // Problem-only mode hides Info and Duplicate rows even when their FilterShowState flag is
        // true, because both checks must pass.
        if (this.ShowOnlyProblemItems)
        {
            isShown &= (entry.State != DataItemState.Info && entry.State != DataItemState.Duplicate);
        }
        // The constructor adds every enum value, so this lookup finds a key for any state.
        isShown &= this.FilterShowState[entry.State];
        if (!isShown)
        {
            return false;
        }

        // Matching is case-sensitive: with the filter "Cam", a value "Cam01" passes but "cam01"
        // does not.
        if (this.FreeTextFilter.Length > 0)
        {
            if (entry.Source.RecordingServer != null
                && entry.Source.RecordingServer.Name.Contains(this.FreeTextFilter))
            {
                return true;
            }

            // Each public CameraData property is compared through its ToString, on the source and
            // then on the destination when one exists. The first hit shows the row.
            foreach (PropertyInfo prop in typeof(CameraData).GetProperties())
            {
                if (prop.GetValue(entry.Source) != null)
                {
                    if (prop.GetValue(entry.Source).ToString().Contains(this.FreeTextFilter))
                    {
                        return true;
                    }
                }

                if (entry.Destination != null)
                {
                    if (prop.GetValue(entry.Destination) != null)
                    {
                        if (prop.GetValue(entry.Destination).ToString().Contains(this.FreeTextFilter))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        return true;
    }

    /// <summary>
    /// Selects all items having the given state and deselects all others.
    /// </summary>
    /// <param name="state">State of the items to select</param>
    [RelayCommand]
    private void SelectItemsByState(DataItemState state)
    {
        foreach (var item in this.CamerasToImport)
        {
            // Works on every item, not just visible ones, and clears the selection on items of any
            // other state.
            item.Value.IsSelected = item.Value.State == state;
        }

        this.CamerasToImportView?.Refresh();
    }

    [RelayCommand]
    private void RefreshView()
    {
        this.CamerasToImportView?.Refresh();
    }

    [RelayCommand]
    private void OnImportItemChanged()
    {
        // Raised with null event args.
        this.ImportItemChanged?.Invoke(this, null);
    }

    partial void OnShowOnlyProblemItemsChanged(bool value)
    {
        this.CamerasToImportView?.Refresh();
    }

    partial void OnFreeTextFilterChanged(string value)
    {
        this.CamerasToImportView?.Refresh();
    }

    partial void OnGroupServerChanged(bool value)
    {
        // The null-conditional calls make this a no-op before OnItemsLoaded, which reapplies the
        // setting once the view exists.
        this.CamerasToImportView?.GroupDescriptions.Clear();

        if (value)
        {
            this.CamerasToImportView?.GroupDescriptions.Add(new PropertyGroupDescription(
                $"{nameof(ImportDataTableRowViewModel.ImportItem)}.{nameof(ImportItem.Source)}.RecordingServer.Name"
            ));
        }
    }

    /// <summary>
    /// Runs only when a new dictionary is assigned. Changing a value inside the existing dictionary
    /// needs RefreshView.
    /// </summary>
    partial void OnFilterShowStateChanged(Dictionary<DataItemState, bool> value)
    {
        this.CamerasToImportView?.Refresh();
    }
}
