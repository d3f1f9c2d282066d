using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using LicenseManager.Helpers;
using LicenseManager.Properties;
using LicenseClient;

namespace LicenseManager.ViewModels
{
    public class SettingsViewModel : IDataErrorInfo, INotifyPropertyChanged
    {
        private readonly ILicenseClient _licenseClient;
        private readonly DataErrorHandler<SettingsViewModel> _errorHandler;

        public string Error => _errorHandler.Error;

        public string this[string propertyName] => _errorHandler[propertyName];

        public SettingsViewModel(ILicenseClient licenseClient)
        {
            _licenseClient = licenseClient;
            // The handler is subscribed before the first values are read, so later connection
            // changes reload the codes and the version.
            _licenseClient.ConnectionStatusChanged += OnConnectionStatusChanged;

            // Port is set before the self-subscription below, so loading the stored port does not
            // save it straight back.
            Port = Settings.Default.PortNumber;
            NewCode = GetComputerCode(_licenseClient.NewLockSelector);
            OldCode = GetComputerCode(_licenseClient.OldLockSelector);
            ServerVersion = GetServerVersion();
            ApplicationVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The year is read once, at construction.
            ApplicationCopyright = "© " + DateTime.Now.Year + " " + Resources.SettingsViewModel_CompanyName;

            _errorHandler = new DataErrorHandler<SettingsViewModel>(this);
            // Port is valid only when it is non-zero; ValidatePortInput supplies the message.
            _errorHandler.AddCustomHandler(nameof(Port), ValidatePortInput);

            // Don't bind to anything since we always need to save the port anytime in case the user doesn't close the application after the change
            PropertyChanged += SelfRespondToPropertyChanged;
        }

        private void SelfRespondToPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only save if valid input
            if (e.PropertyName.Equals("Port") && string.IsNullOrEmpty(ValidatePortInput()))
            {
                Settings.Default.PortNumber = Port;
                Settings.Default.Save();
            }
        }

        private void OnConnectionStatusChanged(object sender, EventArgs args)
        {
            NewCode = GetComputerCode(_licenseClient.NewLockSelector);
            OldCode = GetComputerCode(_licenseClient.OldLockSelector);
            ServerVersion = GetServerVersion();
        }

        private string GetServerVersion()
        {
            try
            {
                if (_licenseClient.IsConnected)
                {
                    ServerInfo info = _licenseClient.GetNetworkServerInfo();
                    // The parts are printed in the order Major, Minor, Revision, Build, so
                    // Revision comes third.
                    return string.Format("{0}.{1}.{2}.{3}",
                                         info.Version.Major, info.Version.Minor,
                                         info.Version.Revision, info.Version.Build);
                }
                // The result is empty when disconnected, and a client error during the query also
                // gives an empty string instead of an exception.
                return "";
            }
            catch (LicenseClientException)
            {
                return "";
            }

        }

        private ComputerCode GetComputerCode(uint lockSelector)
        {
            try
            {
                if (_licenseClient.IsConnected)
                {
                    return _licenseClient.GetComputerCode(lockSelector);
                }
                // A ComputerCode built from an empty string is returned when disconnected or when
                // the client throws, so callers always get an object.
                return new ComputerCode("");
            }
            catch (LicenseClientException)
            {
                return new ComputerCode("");
            }
        }

        private string ValidatePortInput()
        {
            // Zero is the only rejected value; any other integer passes, negative ones included.
            if (Port == 0)
                return Resources.SettingsViewModel_ValidatePortInput_PortRequired;

            return "";
        }

        private int _port;

        public int Port
        {
            get { return _port; }
            set
            {
                if (_port == value)
                    return;

                _port = value;
                OnPropertyChanged();
            }
        }

        private ComputerCode _newCode;

        public ComputerCode NewCode
        {
            get { return _newCode; }
            private set
            {
                // Static object.Equals treats two nulls as equal and otherwise uses ComputerCode's
                // Equals. That decides whether a reload raises a change notice.
                if (Equals(_newCode, value))
                    return;

                _newCode = value;
                OnPropertyChanged();
            }
        }

        private ComputerCode _oldCode;

        public ComputerCode OldCode
        {
            get { return _oldCode; }
            private set
            {
                if (Equals(_oldCode, value))
                    return;

                _oldCode = value;
                OnPropertyChanged();
            }
        }

        private string _serverVersion;

        public string ServerVersion
        {
            get { return _serverVersion; }
            private set
            {
                if (string.Equals(_serverVersion, value, StringComparison.Ordinal))
                    return;

                _serverVersion = value;
                OnPropertyChanged();
            }
        }

        public string ApplicationVersion { get; }

        public string ApplicationCopyright { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the property name, so setters call this with no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
