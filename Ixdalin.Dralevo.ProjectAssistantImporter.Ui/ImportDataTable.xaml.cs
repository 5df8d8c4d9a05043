/*
 * Code-behind for a WPF user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Ixdalin.Dralevo.ProjectAssistantImporter.Ui
{
    /// <summary>
    /// Interaction logic for ImportDataTable.xaml
    /// </summary>
    public partial class ImportDataTable : UserControl
    {
        public ImportDataTable()
        {
            // Loads the XAML; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
