namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// One camera to import: its data from the file and, when it is on the system already, its data there.
/// </summary>
public class ImportItem
{
    public DataItemState State { get; set; }

    public CameraData Source { get; set; }

    /// <summary>
    /// The camera as it is on the system; null while it is not there.
    /// </summary>
    public CameraData Destination { get; set; }

    public ImportAction ImportAction { get; set; }

    public bool IsSelected { get; set; }
}
