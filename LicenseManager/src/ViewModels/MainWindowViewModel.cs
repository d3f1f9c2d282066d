/*
 * Top-level view model that owns one license client, a DataRefresher and child view models for
 * activation, users, license management, settings and the server. Changing CurrentView raises
 * PropertyChanged, which this object handles itself by calling Refresh on the refresher. That
 * raises RefreshViewModel and refreshes only the child that matches the current view, and the
 * timer repeats this every five minutes. IsBusy is the OR of four children's IsBusy flags, and a
 * lost connection returns the view to None.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;
using LicenseClient;
using LicenseManager.Behaviors.Refresher;
using OnlineActivation.Model;
using OnlineActivation.ViewModel;
namespace LicenseManager.ViewModels
{
    /// <summary>
    /// Values passed as the SwitchViewCommand parameter; None is both the start state and the state
    /// after a disconnect.
    /// </summary>
    internal enum View
    {
        None,
        Manage,
        Users,
        Logs,
        Settings,
        Activate
    }

    internal sealed class MainWindowViewModel : INotifyPropertyChanged, IIsBusy, IDisposable
    {
        private readonly IDataRefresher _dataRefresher;
        private readonly ILicenseClient _licenseClient;

        public ICommand LaunchHelpCommand { get; }
        public ICommand SwitchViewCommand { get; }
        public RmsServerViewModel RmsServerViewModel { get; }
        public SettingsViewModel SettingsViewModel { get; }
        public ActivationViewModel ActivationViewModel { get; }
        public UsersViewModel UsersViewModel { get; }
        public ManageViewModel ManageViewModel { get; }

        private View _currentView;
        public View CurrentView
        {
            get 
            { 
                return _currentView; 
            }
            set 
            {
                // Equal values return early, so reselecting the current view raises no event and
                // starts no refresh.
                if (_currentView == value) return;

                _currentView = value;
                OnPropertyChanged();
            }
        }
        private bool _isBusy;
        public bool IsBusy
        {
            get 
            { 
                return _isBusy; 
            }
            set 
            {
                // Only real changes raise PropertyChanged, so recomputing an unchanged busy state
                // from the children stays silent.
                if(_isBusy == value) return;

                _isBusy = value;
                OnPropertyChanged();
            }
        }

        public MainWindowViewModel()
        {
            UpgradeSettings();

            _licenseClient = LicenseClientFactory.CreateClient();
            _licenseClient.ConnectionStatusChanged += OnConnectionStatusChanged;

            _dataRefresher = new DataRefresher();
            _dataRefresher.RefreshViewModel += OnRefreshViewModel;

            SwitchViewCommand = new RelayCommand(HandleSwitchView, CanSwitchView);
            LaunchHelpCommand = new RelayCommand(HandleLaunchHelp);
            // Equals the field's default value, so the setter returns early and nothing is raised
            // during construction.
            CurrentView = View.None;

            var messageBox = new DefaultMessageBox();
            var licenseClientFacade = new LicenseClientFacade(_licenseClient);
            var emsAdapter = new OnlineActivation.EMS.EmsAdapter(new EMSClient.ClientImplementation.ClientFactory());
            ActivationViewModel = new ActivationViewModel(licenseClientFacade, messageBox, emsAdapter, new List<string>());
            // When the activation child reports its own refresh, only the timer is restarted,
            // which pushes back the next periodic refresh instead of refreshing again.
            ActivationViewModel.OnlineActivationRefreshHasOccurred += OnOnlineActivationRefreshed;
            ActivationViewModel.PropertyChanged += ChainIsBusyFromSubModels;

            UsersViewModel = new UsersViewModel(_licenseClient, messageBox);
            UsersViewModel.PropertyChanged += ChainIsBusyFromSubModels;

            ManageViewModel = new ManageViewModel(_licenseClient, messageBox);
            ManageViewModel.PropertyChanged += ChainIsBusyFromSubModels;

            // The only child whose PropertyChanged is not chained, so it has no effect on IsBusy.
            SettingsViewModel = new SettingsViewModel(_licenseClient);

            RmsServerViewModel = new RmsServerViewModel(_licenseClient, messageBox);
            RmsServerViewModel.PropertyChanged += ChainIsBusyFromSubModels;

            PropertyChanged += SelfRespondToPropertyChanged;
        }

        private void SelfRespondToPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("CurrentView"))
            {
                // Refreshes the newly selected child and restarts the timer, so the next periodic
                // refresh comes a full interval after the switch.
                _dataRefresher.Refresh();
            }
        }

        private void ChainIsBusyFromSubModels(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("IsBusy"))
            {
                // Recomputed from all four children rather than copied from the sender, so the
                // parent stays busy while any child is busy; Users busy and Manage finishing still
                // leaves IsBusy true.
                IsBusy = ActivationViewModel.IsBusy
                       || RmsServerViewModel.IsBusy
                       || UsersViewModel.IsBusy
                       || ManageViewModel.IsBusy;
            }
        }

        private void HandleLaunchHelp(object obj)
        {
            Process.Start(Properties.Settings.Default.HelpURL);
        }
        private void UpgradeSettings()
        {
            // UpgradeRequired works as a one-time flag: after Upgrade copies settings from the
            // previous application version, the flag is cleared and saved, so later launches skip
            // this step.
            if (!Properties.Settings.Default.UpgradeRequired) return;

            Properties.Settings.Default.Upgrade();
            Properties.Settings.Default.UpgradeRequired = false;
            Properties.Settings.Default.Save();
        }
        private void OnOnlineActivationRefreshed(object sender, EventArgs e)
        {
            _dataRefresher.ExternalRefreshOccurred();
        }

        private void OnRefreshViewModel(object sender, EventArgs e)
        {
            RefreshCurrentViewModel();
        }
        /// <summary>
        /// Only Activate, Users and Manage are refreshed; None, Logs and Settings do nothing. Users
        /// and Manage are refreshed by executing their commands with a null parameter.
        /// </summary>
        private void RefreshCurrentViewModel()
        {
            if (CurrentView == View.Activate)
                ActivationViewModel.Refresh();
            else if (CurrentView == View.Users)
                UsersViewModel.RefreshCommand.Execute(null);
            else if (CurrentView == View.Manage)
                ManageViewModel.RefreshLicenseCommand.Execute(null);
        }
        private void OnConnectionStatusChanged(object sender, EventArgs args)
        {
            // Only disconnections act here. Switching to None raises PropertyChanged and restarts
            // the timer, but no child is refreshed until another view is chosen.
            if (!_licenseClient.IsConnected)
            {
                CurrentView = View.None;
            }
        }

        private void HandleSwitchView(object parameter)
        {
            // The parameter must be a View value; the unboxing cast throws on null or on any other
            // type.
            CurrentView = (View)parameter;
        }
        private bool CanSwitchView(object parameter)
        {
            var currentView = (View)parameter;

            // Settings stays reachable while disconnected; every other view, including None, needs
            // a live connection.
            return (currentView == View.Settings) || _licenseClient.IsConnected;
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            // Disposes the license client and the activation view model.
            _licenseClient?.Dispose();
            ActivationViewModel?.Dispose();
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
