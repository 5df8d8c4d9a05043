/*
 * Code-behind for a WPF user control; its layout and content come from its XAML markup.
 */
using System.Windows.Controls;
using Ixdalin.Dralevo.Wpf.Controls;

namespace Ixdalin.Dralevo.ProjectAssistantImporter.Ui
{
    /// <summary>
    /// Interaction logic for ImportItemDiff.xaml
    /// </summary>
    public partial class ImportItemDiff : UserControl
    {
        public ImportItemDiff()
        {
            // Loads the XAML; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
