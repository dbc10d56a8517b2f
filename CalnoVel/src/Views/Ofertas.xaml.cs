/*
 * Shows a page whose web view loads the source returned by the view model's Ofertas method, set
 * once during construction.
 */
using Microsoft.Maui.Platform;
using CalnoVel;
using CalnoVel.Views;
using CalnoVel.ViewModel;
using CalnoVel.Model;

namespace CalnoVel.Views;

public partial class Ofertas : ContentPage
{
    private OfertasViewModel ViewModelOfertas = new OfertasViewModel();
	public Ofertas()
    {
        InitializeComponent();
        // This must follow InitializeComponent, which creates the XAML-named WebViewOfertas;
        // before that call it is still null.
        WebViewOfertas.Source = ViewModelOfertas.Ofertas();
        
    }



}
