/*
 * Login screen logic: the constructor shows the app version and tries a login given only the
 * destination page name, discarding any exception. The Ingresar button passes the typed email and
 * password with the same destination, and any failure shows the exception message in an alert.
 */
using CalnoVel.Exceptions;
using CalnoVel.ViewModel;
using static System.Net.Mime.MediaTypeNames;

namespace CalnoVel.Views
{
    public partial class Login : ContentPage
    {
        LoginViewModel loginVm = new LoginViewModel();
        public Login()
        {
            InitializeComponent();
            AppVersion.Text = "versión " + AppInfo.Current.VersionString;
            try
            {
                // Any exception here is discarded, so the form stays open for manual entry.
                LoginHelper.Login("ListaAutos");
            }
            catch (Exception)
            {
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, so both fields are emptied again after returning from
            // the pushed recovery page.
            EmailText.Text = "";
            PasswordText.Text = "";
        }

        async void btnIngresar_Clicked(object sender, EventArgs e)
        {
            try
            {
                string email = EmailText.Text;
                string password = PasswordText.Text;
                LoginHelper.Login(email, password, "ListaAutos");
                
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message ?? "", "OK");
            }
        }
        async void ForgetPassword_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new RecuperarContraseña());
        }
        async void PoliticaPrivacidad_Clicked(object sender, EventArgs e)
        {
            await Launcher.OpenAsync("http://seltanix.example/politica-calnelio.html");
        }
    }
}
