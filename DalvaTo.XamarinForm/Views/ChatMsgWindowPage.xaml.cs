/*
 * Modal page that binds to the given ClientMsgModel and closes itself from its confirm handler.
 */
using System;
using DalvaTo.XamarinForm.Model;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.Views
{
    public partial class ChatMsgWindowPage : ContentPage
    {
        private ClientMsgModel _model;
        private string _token;

        public ChatMsgWindowPage(ClientMsgModel model)
        {
            InitializeComponent();
            _model = model;
            BindingContext = _model;

            // Alpha 100 of 255 leaves the white background about 39% opaque.
            this.BackgroundColor =
                Color.FromRgba(255, 255, 255, 100);
        }

        public async void Sure_OnClicked(object sender, EventArgs e)
        {
            // Pops from the modal stack, so the page must have been shown with PushModalAsync.
            await Navigation.PopModalAsync();
        }

        private async void View_OnClicked(object sender, EventArgs e)
        {
        }
    }
}
