namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// What the import does with an item.
/// </summary>
public enum ImportAction
{
    Add,
    Update,
    Skip,
}
