// Stand-in for the maker's Ixdalin.Dralevo.Wpf library, which no registry serves.
namespace Ixdalin.Dralevo.Wpf.Controls;

/// <summary>
/// The WPF ProgressBar as it is.
/// </summary>
public class ProgressBar : System.Windows.Controls.ProgressBar
{
}
