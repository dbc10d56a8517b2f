/*
 * Password-recovery page: the button handler checks that an email was entered, passes it to a
 * LoginViewModel and shows the returned text in place of the input. It then highlights the back
 * button, which pops this page off the navigation stack. Any exception, including the empty-email
 * case, is shown as an alert.
 */
using CalnoVel.ViewModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;

namespace CalnoVel.Views
{
    public partial class RecuperarContraseña : ContentPage
    {
        LoginViewModel LoginViewModel = new LoginViewModel();
        public RecuperarContraseña()
        {
            InitializeComponent();
        }

        private async void btnForgetPassword_Clicked(object sender, EventArgs e)
        {
            try
            {
                // A null or empty field throws, so the catch below shows this message as an alert.
                if (string.IsNullOrEmpty(EmailText.Text))
                {
                    throw new Exception("Ingrese su email para reiniciar su contraseña");
                }
                else
                {
                    var result = LoginViewModel.ForgetPassword (EmailText.Text);

                    // Hiding the field and button keeps a second request from being sent from this
                    // page.
                    EmailText.IsVisible = false;
                    btnForgetPassword.IsVisible = false;

                    labelMessage.Text = result;
                    labelMessage.IsVisible = true;

                    GoBackInicio.BackgroundColor = Color.FromArgb("#FF9E1A");
                    GoBackInicio.TextColor = Color.Parse("white");

                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private async void GoBackInicio_Clicked(object sender, EventArgs e)
        {
            // Returns to the page that pushed this one.
            await Navigation.PopAsync();
        }
    }
}
