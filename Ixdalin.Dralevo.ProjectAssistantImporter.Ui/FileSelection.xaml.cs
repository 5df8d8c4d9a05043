/*
 * Code-behind for a WPF user control whose content comes from its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using Ixdalin.Dralevo.Wpf.Controls;

namespace Ixdalin.Dralevo.ProjectAssistantImporter.Ui
{
    /// <summary>
    /// Interaction logic for FileSelection.xaml
    /// </summary>
    public partial class FileSelection : UserControl
    {
        public FileSelection()
        {
            // Loads the XAML; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
