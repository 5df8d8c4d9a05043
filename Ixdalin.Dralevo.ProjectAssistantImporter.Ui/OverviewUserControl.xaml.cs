/*
 * Code-behind for a WPF user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Ixdalin.Dralevo.ProjectAssistantImporter.Ui
{
    /// <summary>
    /// Interaction logic for OverviewUserControl.xaml
    /// </summary>
    public partial class OverviewUserControl : UserControl
    {
        public OverviewUserControl()
        {
            // Loads the XAML; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
