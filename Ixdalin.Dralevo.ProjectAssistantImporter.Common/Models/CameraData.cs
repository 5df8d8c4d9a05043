namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// A camera's data, in the import file or on the system.
/// </summary>
public record CameraData(string Unitname, RecorderServerData RecordingServer);
