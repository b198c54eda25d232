using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalvaTo.XamarinForm.ViewModels
{
    /// <summary>
    /// Page being fetched (from 1) and its size.
    /// </summary>
    public class SplitPageInfo
    {
        public int CurrentPageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 20;
    }

    /// <summary>
    /// A list bound by XAML (Items, RefreshCommand, IsRefreshing). RetrieveData loads the first page
    /// on the calling thread; ListView_ItemAppearing loads the next one when the last row shows and
    /// more records remain. OnDataLoaded carries the number of rows in the list.
    /// </summary>
    public abstract class ListViewModelBase<TItem, TReq> : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<int> OnDataLoaded;

        public ObservableCollection<TItem> Items { get; } = new ObservableCollection<TItem>();

        public SplitPageInfo SplitPageInfo { get; } = new SplitPageInfo();

        public ICommand RefreshCommand { get; }

        private bool isRefreshing;
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set { SetProperty(ref isRefreshing, value, nameof(IsRefreshing)); }
        }

        private TReq request;
        private int totalRecordCount;

        protected ListViewModelBase()
        {
            RefreshCommand = new Command(() => RetrieveData(request));
        }

        /// <summary>
        /// For lists without paging: all rows at once.
        /// </summary>
        protected virtual List<TItem> GetData(TReq obj)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// For paged lists: the rows of SplitPageInfo's page and the total across all pages.
        /// </summary>
        protected virtual List<TItem> GetData(TReq obj, out int totalRecordCount)
        {
            var list = GetData(obj);
            totalRecordCount = list.Count;
            return list;
        }

        public void RetrieveData(TReq obj)
        {
            request = obj;
            SplitPageInfo.CurrentPageIndex = 1;
            Items.Clear();
            LoadPage();
        }

        public void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (IsRefreshing || Items.Count == 0 || Items.Count >= totalRecordCount || !Equals(e.Item, Items[Items.Count - 1]))
                return;
            SplitPageInfo.CurrentPageIndex++;
            LoadPage();
        }

        private void LoadPage()
        {
            IsRefreshing = true;
            var list = GetData(request, out totalRecordCount);
            foreach (var item in list)
                Items.Add(item);
            IsRefreshing = false;
            OnDataLoaded?.Invoke(this, Items.Count);
        }

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
