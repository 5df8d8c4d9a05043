// Stand-in for the maker's Ixdalin.Dralevo.Wpf library, which no registry serves.
namespace Ixdalin.Dralevo.Wpf.Controls;

/// <summary>
/// The WPF Button as it is.
/// </summary>
public class Button : System.Windows.Controls.Button
{
}
