namespace Ixdalin.Dralevo.ProjectAssistantImporter.Common.Services;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;

/// <summary>
/// Holds the items to import and the recording servers they can go to.
/// </summary>
public interface IImportDataModelService
{
    Dictionary<PhysicalAddress, ImportItem> ImportItems { get; }

    ReadOnlyCollection<RecorderServerData> GetRecordingServers();
}
