namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// One row of the import table.
/// </summary>
public class ImportDataTableRowViewModel : ObservableObject
{
    public ImportDataTableRowViewModel(ImportItem importItem)
    {
        this.ImportItem = importItem;
    }

    public ImportItem ImportItem { get; }

    /// <summary>
    /// Tells the grid to reread the row after its item was changed.
    /// </summary>
    public void OnImportItemChanged()
    {
        this.OnPropertyChanged(nameof(this.ImportItem));
    }
}
