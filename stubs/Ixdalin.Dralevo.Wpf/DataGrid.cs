// Stand-in for the maker's Ixdalin.Dralevo.Wpf library, which no registry serves.
namespace Ixdalin.Dralevo.Wpf.Controls;

/// <summary>
/// The WPF DataGrid as it is.
/// </summary>
public class DataGrid : System.Windows.Controls.DataGrid
{
}
