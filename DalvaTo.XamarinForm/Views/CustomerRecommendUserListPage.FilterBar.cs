/*
 * Wires the tap behaviour of a filter bar above a list: three header labels open one of two
 * dropdown panels, OrderStack or AreaOrderStack, and the tapped label is highlighted with a grey
 * background and blue text while the others turn white with grey text. The three stacks
 * Stack_Sheng, Stack_Shi and Stack_Qu step back through levels when tapped, and tapping
 * Stack_Sheng clears every highlight and closes both panels. The handlers share the visibility of
 * the two panels, so opening one panel hides the other. A list item tap is passed to the view
 * model only when the item has no child entries.
 */
using System;
using Xamarin.Forms;
using DalvaTo.XamarinForm.Controls;
using DalvaTo.XamarinForm.Model;
using DalvaTo.XamarinForm.ViewModels;
using DalvaTo.XamarinForm.Base;

namespace DalvaTo.XamarinForm.Views
{
    public partial class CustomerRecommendUserListPage : ContentView
    {
        public CustomerRecommendUserListPage()
        {
            InitializeComponent();

            // A tap while OrderStack is open only closes it and leaves the label colours as they
            // were; opening it first hides AreaOrderStack so at most one panel shows.
            OrderLabelStack.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => {
                    if (OrderStack.IsVisible)
                        OrderStack.IsVisible = false;
                    else
                    {
                        AreaOrderStack.IsVisible = false;
                        OrderStack.IsVisible = true;
                        OrderAreaLabel.BackgroundColor = Color.White;
                        OrderPriceLabel.BackgroundColor = Color.White;
                        OrderLabel.BackgroundColor = Color.FromHex("#ebebeb");

                        OrderAreaLabel.TextColor = Color.FromHex("#7B7B7B");
                        OrderPriceLabel.TextColor = Color.FromHex("#7B7B7B");
                        OrderLabel.TextColor = Color.FromHex("#00BEFF");
                    }
                })
            });


            // The same toggle as above, but for AreaOrderStack, with OrderAreaLabel as the
            // highlighted label.
            OrderAreaLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => {
                    if (AreaOrderStack.IsVisible)
                        AreaOrderStack.IsVisible = false;
                    else
                    {
                        AreaOrderStack.IsVisible = true;
                        OrderStack.IsVisible = false;
                        OrderAreaLabel.BackgroundColor = Color.FromHex("#ebebeb");
                        OrderPriceLabel.BackgroundColor = Color.White;
                        OrderLabel.BackgroundColor = Color.White;

                        OrderAreaLabel.TextColor = Color.FromHex("#00BEFF");
                        OrderPriceLabel.TextColor = Color.FromHex("#7B7B7B");
                        OrderLabel.TextColor = Color.FromHex("#7B7B7B");
                    }
                })
            });

            // This label shares AreaOrderStack with the area label, so a tap here closes that
            // panel if the area label opened it. Unlike the two handlers above, the highlight on
            // OrderPriceLabel is applied on both opening and closing.
            OrderPriceLabel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => {
                    if (AreaOrderStack.IsVisible)
                        AreaOrderStack.IsVisible = false;
                    else
                        AreaOrderStack.IsVisible = true;

                    OrderStack.IsVisible = false;
                    OrderAreaLabel.BackgroundColor = Color.White;
                    OrderPriceLabel.BackgroundColor = Color.FromHex("#ebebeb");
                    OrderLabel.BackgroundColor = Color.White;

                    OrderAreaLabel.TextColor = Color.FromHex("#7B7B7B");
                    OrderPriceLabel.TextColor = Color.FromHex("#00BEFF");
                    OrderLabel.TextColor = Color.FromHex("#7B7B7B");
                })
            });

            // Returns the bar to its idle state: all three labels go back to white with grey text
            // and both panels are hidden.
            var Stack_Shengtap = new TapGestureRecognizer
            {
                Command = new Command((Object x) =>
                {
                    OrderAreaLabel.TextColor = Color.FromHex("#7B7B7B");
                    OrderPriceLabel.TextColor = Color.FromHex("#7B7B7B");
                    OrderLabel.TextColor = Color.FromHex("#7B7B7B");

                    OrderAreaLabel.BackgroundColor = Color.White;
                    OrderPriceLabel.BackgroundColor = Color.White;
                    OrderLabel.BackgroundColor = Color.White;

                    AreaOrderStack.IsVisible = false;
                    OrderStack.IsVisible = false;
                })
            };
            // Tapping Stack_Shi hides it and Stack_Qu and shows Stack_Sheng, so exactly one of the
            // three is visible after the tap.
            var Stack_Shitap = new TapGestureRecognizer
            {
                Command = new Command((Object x) =>
                {
                    Stack_Shi.IsVisible = false;
                    Stack_Qu.IsVisible = false;
                    Stack_Sheng.IsVisible = true;
                })
            };
            // Tapping Stack_Qu shows Stack_Shi again; with the handler above, each tap moves one
            // level back, from Qu to Shi to Sheng.
            var Stack_Qutap = new TapGestureRecognizer
            {
                Command = new Command((Object x) =>
                {
                    Stack_Shi.IsVisible = true;
                    Stack_Qu.IsVisible = false;
                    Stack_Sheng.IsVisible = false;
                })
            };
            // The recognizers are attached after InitializeComponent, because the named stacks
            // only exist once the XAML has been loaded.
            Stack_Sheng.GestureRecognizers.Add(Stack_Shengtap);
            Stack_Shi.GestureRecognizers.Add(Stack_Shitap);
            Stack_Qu.GestureRecognizers.Add(Stack_Qutap);
        }

        void CustomerRecommendUserListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var list = sender as ListView;
            var item = e.Item as Anchors;
            // Only items whose ListItems is null or empty are handed on; items with child entries
            // do nothing in this handler.
            if (item.ListItems == null || item.ListItems.Count == 0)
            {
                var vm = BindingContext as CustomerRecommendUserListPageViewModel;
                // The page signals the view model by setting the nullItemTapped property rather
                // than by calling a method, so any reaction lives in that property's setter.
                vm.nullItemTapped = item;
            }
        }
    }
}
