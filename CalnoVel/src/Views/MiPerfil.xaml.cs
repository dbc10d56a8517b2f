/*
 * Profile page that fills its labels from stored preferences and the app version each time it
 * appears, changes the password through PerfilViewModel and signs the user out. A successful
 * password change shows the view model's message, goes to the Login route and clears the three
 * fields; other failures show an error alert.
 */
using CalnoVel.Exceptions;
using CalnoVel.Models;
using CalnoVel.ViewModel;

namespace CalnoVel.Views;

public partial class MiPerfil : ContentPage
{
    PerfilViewModel ViewModelPerfil = new PerfilViewModel();

    public MiPerfil()
    {
        InitializeComponent();
        
    }

    private async void btnConfirmarContraseña_Clicked(object? sender, EventArgs e)
    {
        string password = PasswordText.Text;
        string newPassword = NewPasswordText.Text;
        string confirmNewPassword = ConfirmNewPasswordText.Text;

        try
        {
            // Throwing here sends empty input to the general catch, so it shows the same error
            // alert as view model failures.
            if (string.IsNullOrEmpty(password) || string.IsNullOrEmpty(newPassword) || string.IsNullOrEmpty(confirmNewPassword))
            {
                throw new Exception("Complete todos los campos para cambiar la contraseña");
            }

            var result = ViewModelPerfil.ChangePassword(password, newPassword, confirmNewPassword);
            await DisplayAlert("Mensaje", result, "OK");
            await Shell.Current.GoToAsync("//Login");

            PasswordText.Text = string.Empty;
            NewPasswordText.Text = string.Empty;
            ConfirmNewPasswordText.Text = string.Empty;
        }
        catch (UnauthorizedException)
        {
            // An UnauthorizedException gets no alert; LoginHelper.LoginAndRestart handles it, and
            // the fields are still cleared.
            LoginHelper.LoginAndRestart("ListaAutos");

            PasswordText.Text = string.Empty;
            NewPasswordText.Text = string.Empty;
            ConfirmNewPasswordText.Text = string.Empty;
        }
        catch (Exception ex)
        {
            await DisplayAlert("Error", ex.Message ?? "", "OK");
        }
    }

    private async void btnCerrarSesion_Clicked(object? sender, EventArgs e)
    {
        try
        {
            // Any exception is swallowed, and navigation is skipped if CerrarSesion throws.
            LoginHelper.CerrarSesion();
            await Shell.Current.GoToAsync("//Login");
        }
        catch
        { }
    }

    private void ContentPage_Appearing(object? sender, EventArgs e)
    {
        try
        {
            // Each missing key falls back to an empty string, so an unset value shows a blank
            // label.
            ClienteEmail.Text = Preferences.Get("ClienteEmail", "");
            ClienteNombre.Text = Preferences.Get("ClienteNombre", "");
            ClienteApellido.Text = Preferences.Get("ClienteApellido", "");
            ClienteCelular.Text = Preferences.Get("ClienteCelular", "");
            AppVersion.Text = $"versión {AppInfo.Current.VersionString}";
        }
        catch
        { }
    }
}
