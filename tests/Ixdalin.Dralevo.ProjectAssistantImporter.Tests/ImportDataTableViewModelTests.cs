/*
 * Tests the table view model over a service holding three items, one each in Info, Warning and
 * Duplicate. xUnit makes a new instance for each test, so every test starts from this
 * constructor's state. The rows are built here, apart from the view model, but wrap the same
 * ImportItem objects, so commands run on them change the items the view model sees. The changes
 * list records row 0's property names and "table" for the view model's event in the order they
 * arrive.
 */
namespace Ixdalin.Dralevo.ProjectAssistantImporter.Tests;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Services;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.ViewModels;
using Xunit;

public class ImportDataTableViewModelTests
{
    private readonly RecorderServerData east = new() { Name = "East" };

    private readonly RecorderServerData west = new() { Name = "West" };

    private readonly ImportDataTableViewModel viewModel;

    private readonly List<ImportDataTableRowViewModel> rows;

    private readonly List<string> changes = new();

    public ImportDataTableViewModelTests()
    {
        var service = new ImportDataModelService(new[] { this.east, this.west });
        var items = new[]
        {
            new ImportItem { State = DataItemState.Info, Source = new CameraData("Cam01", this.east) },
            new ImportItem
            {
                State = DataItemState.Warning,
                Source = new CameraData("Cam02", this.west),
                Destination = new CameraData("Lobby", this.west),
            },
            new ImportItem { State = DataItemState.Duplicate, Source = new CameraData("Cam03", this.east) },
        };
        for (var i = 0; i < items.Length; i++)
        {
            // The keys differ only in their last byte, 0 to 2, so no key repeats.
            service.ImportItems.Add(new PhysicalAddress(new byte[] { 0, 0, 0, 0, 0, (byte) i }), items[i]);
        }

        this.viewModel = new ImportDataTableViewModel(service);
        this.viewModel.ImportItemChanged += (o, e) => this.changes.Add("table");
        this.rows = items.Select(x => new ImportDataTableRowViewModel(x)).ToList();
        // Only the first row is watched, so the changes list shows notifications for that row
        // alone.
        this.rows[0].PropertyChanged += (o, e) => this.changes.Add(e.PropertyName);
    }

    [Fact]
    public void ConstructionCountsEveryStateHidesDuplicatesAndTakesTheFirstServer()
    {
        // Ordered by key this is Info, Warning, Error, Duplicate; Error has an entry with a count
        // of 0 though no item has it.
        Assert.Equal(new[] { 1, 1, 0, 1 }, this.viewModel.StateTypeCounts.OrderBy(x => x.Key).Select(x => x.Value));
        // Every state starts shown except Duplicate.
        Assert.Equal(new[] { true, true, true, false }, this.viewModel.FilterShowState.OrderBy(x => x.Key).Select(x => x.Value));
        // The target recorder starts as east, the first server handed to the service.
        Assert.Same(this.east, this.viewModel.SetToRecorder);
    }

    [Fact]
    public void ConstructionRefusesANullServiceAndNoRecordingServers()
    {
        Assert.Throws<ArgumentNullException>(() => new ImportDataTableViewModel(null));
        // An empty server list is refused with a different exception than a null service.
        Assert.Throws<InvalidOperationException>(
            () => new ImportDataTableViewModel(new ImportDataModelService(new RecorderServerData[0])));
    }

    [Fact]
    public void SetImportActionChangesOnlyTheGivenRowsAndTellsOfIt()
    {
        this.viewModel.SetToAction = ImportAction.Skip;
        this.viewModel.SetImportActionForCommand.Execute(new List<object> { this.rows[0] });

        // The two rows not passed keep Add, the default.
        Assert.Equal(new[] { ImportAction.Skip, ImportAction.Add, ImportAction.Add }, this.rows.Select(x => x.ImportItem.ImportAction).ToArray());
        // The row's notification comes before the table's event.
        Assert.Equal(new[] { nameof(ImportDataTableRowViewModel.ImportItem), "table" }, this.changes);
    }

    [Fact]
    public void SetRecorderMovesOnlyTheGivenRowsAndTellsOfIt()
    {
        this.viewModel.SetToRecorder = this.west;
        this.viewModel.SetRecorderForCommand.Execute(new List<object> { this.rows[0] });

        // Positional record properties are init-only, so the move gives the item a new CameraData;
        // record equality then compares name and server.
        Assert.Equal(new CameraData("Cam01", this.west), this.rows[0].ImportItem.Source);
        // Row 2 was on east too, so it shows rows not passed stay where they were.
        Assert.Same(this.east, this.rows[2].ImportItem.Source.RecordingServer);
        Assert.Equal(new[] { nameof(ImportDataTableRowViewModel.ImportItem), "table" }, this.changes);
    }

    [Fact]
    public void SelectItemsByStateSelectsThatStateAndDeselectsTheRest()
    {
        this.rows[0].ImportItem.IsSelected = true;
        // Only row 2 is a Duplicate, so row 0 loses the selection it had.
        this.viewModel.SelectItemsByStateCommand.Execute(DataItemState.Duplicate);

        Assert.Equal(new[] { false, false, true }, this.rows.Select(x => x.ImportItem.IsSelected));
    }

    [Fact]
    public void FilterHidesDuplicatesByDefaultAndInfoForProblemsOnly()
    {
        // Row 2 is a Duplicate and hidden by default.
        Assert.Equal("110", this.Shown());

        this.viewModel.FilterShowState[DataItemState.Duplicate] = true;
        Assert.Equal("111", this.Shown());

        this.viewModel.ShowOnlyProblemItems = true;
        // Row 0 is Info and goes; row 2 goes too, though Duplicate is now shown.
        Assert.Equal("010", this.Shown());
    }

    /// <summary>
    /// "West" hits row 1 through its server, "Lobby" through its destination, and "cam01" hits
    /// nothing, so matching is case-sensitive.
    /// </summary>
    [Theory]
    [InlineData("West", "010")]
    [InlineData("Cam01", "100")]
    [InlineData("Lobby", "010")]
    [InlineData("cam01", "000")]
    public void FreeTextMatchesServerNameSourceAndDestinationCaseSensitively(string text, string shown)
    {
        this.viewModel.FreeTextFilter = text;

        Assert.Equal(shown, this.Shown());
    }

    private string Shown()
    {
        // ViewFilter is private and found by name; if it is renamed, GetMethod returns null and
        // Invoke then throws.
        var filter = typeof(ImportDataTableViewModel).GetMethod("ViewFilter", BindingFlags.NonPublic | BindingFlags.Instance);
        // One character for each row in order, "1" when the filter keeps it.
        return string.Concat(this.rows.Select(x => (bool) filter.Invoke(this.viewModel, new object[] { x }) ? "1" : "0"));
    }
}
