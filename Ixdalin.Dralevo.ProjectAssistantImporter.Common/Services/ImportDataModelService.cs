namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.Services;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using Ixdalin.Dralevo.Common.Exceptions;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// Holds the items to import, keyed by MAC address and empty until its caller fills it, and the
/// recording servers it was given.
/// </summary>
public class ImportDataModelService : IImportDataModelService
{
    private readonly ReadOnlyCollection<RecorderServerData> recordingServers;

    public ImportDataModelService(IEnumerable<RecorderServerData> recordingServers)
    {
        ArgumentNullHelper.ThrowIfNull(recordingServers, nameof(recordingServers));
        this.recordingServers = recordingServers.ToList().AsReadOnly();
    }

    public Dictionary<PhysicalAddress, ImportItem> ImportItems { get; } = new();

    public ReadOnlyCollection<RecorderServerData> GetRecordingServers()
    {
        return this.recordingServers;
    }
}
