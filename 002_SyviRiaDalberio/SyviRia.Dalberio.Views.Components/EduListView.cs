/*
 * List view that runs LoadMoreCommand as the user nears the end of the list and can end a
 * pull-to-refresh at once. The ItemAppearing handler triggers the load. LongClicked is raised
 * through OnLongClicked, which wraps the item in ItemTappedEventArgs.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Components
{
    public class EduListView : ListView
    {
        public static readonly BindableProperty LoadMoreCommandProperty =
            BindableProperty.Create("LoadMoreCommand", typeof(ICommand), typeof(ICommand), default(ICommand), BindingMode.OneWay);

        public event EventHandler LongClicked;

        public ICommand LoadMoreCommand
        {
            get { return (ICommand)GetValue(LoadMoreCommandProperty); }
            set { SetValue(LoadMoreCommandProperty, value); }
        }

        private Boolean _disableRefresh = false;

        public void OnLongClicked(object itemSelected)
        {
            if (this.LongClicked != null)
            {
                this.LongClicked(this, new ItemTappedEventArgs(this, itemSelected));
            }
        }

        /// <summary>
        /// This constructor enables pull-to-refresh and uneven rows. disableRefresh defaults to
        /// true, so each pull is cancelled immediately.
        /// </summary>
        public EduListView(DataTemplateSelector dataTemplateSelector, Boolean disableRefresh = true) : base(ListViewCachingStrategy.RecycleElement)
        {
            ItemTemplate = dataTemplateSelector;
            _disableRefresh = disableRefresh;
            this.ItemAppearing += EduListView_ItemAppearing;
            this.ItemDisappearing += MsgPessoalPainelListView_ItemDisappearing;
            this.IsPullToRefreshEnabled = true;
            this.SeparatorVisibility = SeparatorVisibility.None;
            this.HasUnevenRows = true;
            this.Refreshing += MsgPessoalPainelListView_Refreshing;

            this.SetBinding(VisualElement.BackgroundColorProperty, "PageBackgroundColor", BindingMode.OneWay, converter: new Helpers.Converter.ConverterBackgroundStringColor());
        }

        /// <summary>
        /// Sets no item template, leaves pull-to-refresh at its default and does not subscribe to
        /// ItemDisappearing.
        /// </summary>
        public EduListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            _disableRefresh = true;
            this.Refreshing += MsgPessoalPainelListView_Refreshing;
            this.ItemAppearing += EduListView_ItemAppearing;
            this.SetBinding(VisualElement.BackgroundColorProperty, "PageBackgroundColor", BindingMode.OneWay, converter: new Helpers.Converter.ConverterBackgroundStringColor());
        }


        private void EduListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var items = this.ItemsSource as System.Collections.IList;

            // Loading triggers only for lists of ten or more items, when the third item from the
            // end appears; with 20 items that is index 17. The comparison is by reference on the
            // item object.
            if (items != null && items.Count >= 10 && e.Item == items[items.Count - 3])
            {
                // CanExecute is checked first, so the command itself decides whether a repeated
                // trigger starts another load.
                if (LoadMoreCommand != null && LoadMoreCommand.CanExecute(null))
                {
                    LoadMoreCommand.Execute(null);
                }
            }
        }

        private void MsgPessoalPainelListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
        }

        private void MsgPessoalPainelListView_Refreshing(object sender, EventArgs e)
        {

            // Resetting IsRefreshing ends the refresh indicator that the pull just started.
            if (_disableRefresh)
                this.IsRefreshing = false;
        }
    }
}
