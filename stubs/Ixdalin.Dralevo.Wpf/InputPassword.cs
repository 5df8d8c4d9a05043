// Stand-in for the maker's Ixdalin.Dralevo.Wpf library, which no registry serves.
namespace Ixdalin.Dralevo.Wpf.Controls;

using System.Windows.Controls;

/// <summary>
/// A password input: a control that holds a WPF PasswordBox, which is sealed.
/// </summary>
public class InputPassword : UserControl
{
    public InputPassword()
    {
        this.Content = new PasswordBox();
    }
}
