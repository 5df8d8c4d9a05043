namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// A recording server that cameras can be assigned to.
/// </summary>
public class RecorderServerData
{
    public string Name { get; set; }
}
