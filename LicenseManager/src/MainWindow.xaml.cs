using System;
using System.Windows;
using System.Windows.Controls;
using LicenseManager.Models;
using LicenseManager.ViewModels;

namespace LicenseManager
{
    public partial class MainWindow : Window
    {
        private readonly MainWindowViewModel _viewModel = new MainWindowViewModel();

        public MainWindow()
        {
            InitializeComponent();
            DataContext = _viewModel;
        }

        protected override void OnClosed(EventArgs e)
        {
            _viewModel.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// Hands a licence's selected sub-licences to it, where RemoveLicenseCommand looks for them.
        /// </summary>
        private void OnSubLicensesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var grid = (DataGrid)sender;
            ((License)grid.DataContext).SelectedSubLicenses = grid.SelectedItems;
        }

        /// <summary>
        /// Keeps the on-screen column positions of the users grid, so the CSV follows the screen.
        /// The columns stand in the XAML in this order.
        /// </summary>
        private void OnUsersGridColumnsChanged(object sender, EventArgs e)
        {
            var columns = ((DataGrid)sender).Columns;
            var displayIndexes = _viewModel.UsersViewModel.DisplayIndexes;
            displayIndexes.NameDisplayIndex = columns[0].DisplayIndex;
            displayIndexes.MachineDisplayIndex = columns[1].DisplayIndex;
            displayIndexes.ProductAndModuleDisplayIndex = columns[2].DisplayIndex;
            displayIndexes.StartTimeDisplayIndex = columns[3].DisplayIndex;
            displayIndexes.DurationDisplayIndex = columns[4].DisplayIndex;
            displayIndexes.ExpiryDateDisplayIndex = columns[5].DisplayIndex;
            displayIndexes.IsCommuterDisplayIndex = columns[6].DisplayIndex;
        }
    }
}
