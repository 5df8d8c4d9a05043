/*
 * Fills a data model service with two recording servers and five camera items, has the table's
 * view model load them, and shows the importer's screens as tabs in one window. The items must be
 * in the service before the view model is created and loaded, because loading builds the table
 * from them.
 */
namespace ImporterHost;

using System;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Models;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.Services;
using Ixdalin.Dralevo.ProjectAssistantImporter.Common.ViewModels;
using Ixdalin.Dralevo.ProjectAssistantImporter.Ui;

/// <summary>
/// Plays the host: fills the data model service, loads the table's view model and shows the screens.
/// </summary>
public static class Program
{
    /// <summary>
    /// WPF creates its controls only on a single-threaded apartment thread, so without this
    /// attribute building the window throws.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        var east = new RecorderServerData { Name = "Recorder East" };
        var west = new RecorderServerData { Name = "Recorder West" };
        var service = new ImportDataModelService(new[] { east, west });
        var items = service.ImportItems;
        // Dictionary.Add throws on a key that is already there, so each item needs its own MAC
        // address. Items that set no State or ImportAction get Info and Add, the enums' first
        // members.
        items.Add(PhysicalAddress.Parse("02-00-00-00-00-01"), new ImportItem { Source = new CameraData("Entrance", east) });
        items.Add(PhysicalAddress.Parse("02-00-00-00-00-02"), new ImportItem { Source = new CameraData("Parking", west) });
        // This camera is on the system already under another name and server, so it carries a
        // Warning, its Destination and an Update action.
        items.Add(PhysicalAddress.Parse("02-00-00-00-00-03"), new ImportItem
        {
            State = DataItemState.Warning,
            Source = new CameraData("Lobby", east),
            Destination = new CameraData("Lobby old", west),
            ImportAction = ImportAction.Update,
        });
        items.Add(PhysicalAddress.Parse("02-00-00-00-00-04"), new ImportItem { State = DataItemState.Error, Source = new CameraData("Roof", west) });
        // Same name and server as the first item, but a different key, since the dictionary cannot
        // hold the same key twice.
        items.Add(PhysicalAddress.Parse("02-00-00-00-00-05"), new ImportItem { State = DataItemState.Duplicate, Source = new CameraData("Entrance", east) });

        var viewModel = new ImportDataTableViewModel(service);
        viewModel.OnItemsLoaded();

        var tabs = new TabControl();
        tabs.Items.Add(new TabItem { Header = "File", Content = new FileSelection() });
        tabs.Items.Add(new TabItem { Header = "Security", Content = new SecurityConfirmation() });
        // Only this tab gets a DataContext here, the loaded view model.
        tabs.Items.Add(new TabItem { Header = "Cameras", Content = new ImportDataTable { DataContext = viewModel } });
        tabs.Items.Add(new TabItem { Header = "Differences", Content = new ImportItemDiff() });
        tabs.Items.Add(new TabItem { Header = "Progress", Content = new ProgressAndStatus() });
        tabs.Items.Add(new TabItem { Header = "Overview", Content = new OverviewUserControl() });
        // Run blocks until the window is closed.
        new Application().Run(new Window { Title = "Project assistant importer", Content = tabs });
    }
}
