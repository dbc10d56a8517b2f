/*
 * Shell page that loads its XAML, then binds a new view model.
 */
using CalnoVel.ViewModel;

namespace CalnoVel.Views;

public partial class MainPage : Shell
{
    private string _deviceToken;
    public MainPage()
    {
        InitializeComponent();
        // Set after InitializeComponent, so the XAML bindings resolve against this view model.
        BindingContext = new MainPageViewModel();

    }
}
