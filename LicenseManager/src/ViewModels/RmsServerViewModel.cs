/*
 * View model for choosing a license server and connecting to it or disconnecting from it through
 * ILicenseClient. A DataErrorHandler checks Server with ValidateServer, and the connect/disconnect
 * command is enabled only while validation reports no error. A successful connect saves the server
 * address to application settings, so it becomes the starting value next time. Connected is read
 * live from the client, and a change notice for it is raised whenever the client reports a change
 * in connection status.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;
using LicenseClient;
using LicenseManager.Helpers;
using LicenseManager.Properties;

namespace LicenseManager.ViewModels
{
    public class RmsServerViewModel : IDataErrorInfo, INotifyPropertyChanged, IIsBusy
    {
        private readonly ILicenseClient _licenseClient;
        private readonly IMessageBox _messageBox;
        private readonly DataErrorHandler<RmsServerViewModel> _errorHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="RmsServerViewModel"/> class.
        /// </summary>
        /// <param name="licenseClient">The license client.</param>
        /// <param name="messageBox"></param>
        public RmsServerViewModel(ILicenseClient licenseClient, IMessageBox messageBox)
        {
            _licenseClient = licenseClient;
            _messageBox = messageBox;
            _errorHandler = new DataErrorHandler<RmsServerViewModel>(this);

            // The handler is registered before Server is first set, so the saved address is
            // validated from the start.
            _errorHandler.AddCustomHandler(nameof(Server), ValidateServer);

            Server = Settings.Default.ServerAddress;

            ConnectDisconnectCommand = new RelayCommand(HandleConnectDisconnect, CanConnectDisconnect);

            // Connected has no backing field, so this subscription is the only thing that tells
            // bindings its value changed.
            _licenseClient.ConnectionStatusChanged += (p, args) => OnPropertyChanged(nameof(Connected));
        }

        public ICommand ConnectDisconnectCommand { get; }

        private string _server;

        public string Server
        {
            get { return _server; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone counts as a new
                // value.
                if (string.Equals(_server, value, StringComparison.Ordinal))
                    return;

                _server = value;
                OnPropertyChanged(nameof(Server));
            }
        }

        private bool _busy;

        /// <summary>
        /// Gets or sets a value indicating whether data is currently being retrieved.
        /// </summary>
        public bool IsBusy
        {
            get { return _busy; }
            set
            {
                if (_busy == value)
                    return;

                _busy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public bool Connected => _licenseClient.IsConnected;

        private void HandleConnectDisconnect(object obj)
        {
            using (new IsBusySetter(this))
            {
                try
                {
                    // One command toggles: if connected it disconnects, otherwise it connects to
                    // Server on the saved port.
                    if (Connected)
                    {
                        _licenseClient.Disconnect();
                    }
                    else
                    {
                        _licenseClient.InitializeLicensingByServer(Server, Settings.Default.PortNumber, false);
                        // Save successful entry
                        Settings.Default.ServerAddress = Server;
                        Settings.Default.Save();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, from either branch or from saving settings, leaves the client
                    // disconnected before the error is shown.
                    _licenseClient.Disconnect();

                    _messageBox.Show("Failed to connect to the license server." + Environment.NewLine +
                                     ex.Message, "Connect", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private bool CanConnectDisconnect(object obj)
        {
            // Error comes from the DataErrorHandler, so the command is allowed only while
            // validation reports nothing.
            return string.IsNullOrEmpty(Error);
        }

        private string ValidateServer()
        {
            if (string.IsNullOrEmpty(Server))
                return "Please specify a server name";

            // The client is asked each time Server is validated, and a standalone server is
            // rejected.
            if (_licenseClient.IsStandaloneServer(Server))
                return "License Manager cannot be used in standalone mode";

            // An empty string means Server is valid.
            return "";
        }


        public string Error => _errorHandler.Error;

        public string this[string columnName] => _errorHandler[columnName];

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when a property on this instance has been changed.
        /// </summary>
        /// <param name="propertyName">Name of the property that has just changed.</param>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
