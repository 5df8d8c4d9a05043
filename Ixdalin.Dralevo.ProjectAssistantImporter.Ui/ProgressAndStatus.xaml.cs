/*
 * Code-behind for a WPF user control; its layout and content come from its XAML markup.
 */
using System.Windows.Controls;
using Ixdalin.Dralevo.Wpf.Controls;

namespace Ixdalin.Dralevo.ProjectAssistantImporter.Ui
{
    /// <summary>
    /// Interaction logic for ProgressAndStatus.xaml
    /// </summary>
    public partial class ProgressAndStatus : UserControl
    {
        public ProgressAndStatus()
        {
            // Loads the XAML; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
