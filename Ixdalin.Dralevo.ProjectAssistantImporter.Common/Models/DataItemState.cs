namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// What the import found for an item.
/// </summary>
public enum DataItemState
{
    Info,
    Warning,
    Error,
    Duplicate,
}
