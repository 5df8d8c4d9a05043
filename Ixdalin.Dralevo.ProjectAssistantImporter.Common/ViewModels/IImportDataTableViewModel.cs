namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.ViewModels;

using System;

/// <summary>
/// The import table's view model as its host sees it.
/// </summary>
public interface IImportDataTableViewModel
{
    /// <summary>
    /// Raised when an import item was changed through the table.
    /// </summary>
    event EventHandler ImportItemChanged;

    /// <summary>
    /// Builds the table from the items once they are loaded.
    /// </summary>
    void OnItemsLoaded();
}
