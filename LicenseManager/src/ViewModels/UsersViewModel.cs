/*
 * View model that lists the clients currently using network licenses and exports the list to a CSV
 * file. Refresh asks the client for every network feature and then for each feature's clients. It
 * rebuilds the private _users collection under _usersLocker, while the UI binds to a read-only
 * wrapper. Saving writes the current Users to a file the user chooses, with the column order taken
 * from DisplayIndexes. A client error during refresh empties the list, reports the error and
 * disconnects, so the user must reconnect before refreshing again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using CsvHelper;
using CsvHelper.Configuration;
using GARRALIN.Licensing.Presentation.Infrastructure.Command;
using GARRALIN.Licensing.Presentation.Infrastructure.Collection;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;
using GARRALIN.Licensing.Presentation.Infrastructure.MessageBox;
using GARRALIN.Licensing.Presentation.Infrastructure.ViewModel;
using LicenseClient;
using LicenseManager.Csv;
using LicenseManager.Models;
using LicenseManager.Properties;
using Microsoft.Win32;

namespace LicenseManager.ViewModels
{
    internal sealed class UsersViewModel : IIsBusy, INotifyPropertyChanged
    {
        private readonly ILicenseClient _licenseClient;
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// Only this class changes this collection; the UI reads it through the read-only Users
        /// wrapper.
        /// </summary>
        private readonly ThreadAffineObservableCollection<User> _users;

        /// <summary>
        /// This lock is registered with WPF for Users, and every change to _users must hold it.
        /// </summary>
        private readonly object _usersLocker = new object();
        /// <summary>
        /// DisplayIndexes is read when the CSV map is built, so the indexes it holds at save time
        /// set the column order in the file.
        /// </summary>
        public DisplayIndexes DisplayIndexes { get; } = new DisplayIndexes();

        public UsersViewModel(ILicenseClient licenseClient, IMessageBox messageBox)
        {
            _licenseClient = licenseClient;
            _messageBox = messageBox;

            _users = new ThreadAffineObservableCollection<User>();

            Users = new ThreadAffineReadOnlyObservableCollection<User>(_users);
            SaveToFileCommand = new RelayCommand(HandleSaveToFileButton);
            RefreshCommand = new RelayCommand(HandleRefreshButton);

            // Enable synchronization between the UI thread and this thread
            BindingOperations.EnableCollectionSynchronization(Users, _usersLocker);
        }

        public ThreadAffineReadOnlyObservableCollection<User> Users { get; }

        public ICommand SaveToFileCommand { get; }

        public ICommand RefreshCommand { get; }

        public event PropertyChangedEventHandler PropertyChanged;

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
                OnPropertyChanged();
            }
        }
        private bool _busy;

        void HandleRefreshButton(object obj)
        {
            RefreshUsers();
        }

        private void HandleSaveToFileButton(object obj)
        {
            try
            {
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = "csv files (*.csv)|*.csv",
                    Title = "Save Users Information",
                    FileName = "Users Information",
                    RestoreDirectory = true
                };

                // The handler returns on Cancel, or when the dialog gives no result.
                if (saveFileDialog.ShowDialog() != true)
                    return;

                // HasHeaderRecord makes the first row hold the column names set in the map.
                var configuration = new Configuration
                {
                    HasHeaderRecord = true
                };

                // An explicit map is used so that the headers and the column order follow the
                // names and indexes set below.
                configuration.RegisterClassMap(CreateCsvMap());

                // The Users collection is written as it stands at that moment, and the using block
                // disposes the CsvWriter when writing ends.
                using (var csv = new CsvWriter(new StreamWriter(saveFileDialog.OpenFile()), configuration))
                    csv.WriteRecords(Users);
            }
            catch (Exception ex)
            {
                // Any exception, including errors from the dialog or the file, ends here with a
                // message instead of propagating.
                _messageBox.Show("There was an error trying to save the user information." + Environment.NewLine +
                                 _messageBox.ConstructExceptionMessage(ex), "Save User List", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private ClassMap<User> CreateCsvMap()
        {
            var map = new DefaultClassMap<User>();

            // Index sets the column position and Name sets the header. For example, if
            // NameDisplayIndex is 0, the User column is written first.
            map.Map(m => m.ExpiryDate).Index(DisplayIndexes.ExpiryDateDisplayIndex).Name( "Expiry Date");
            map.Map(m => m.Name).Index(DisplayIndexes.NameDisplayIndex).Name( "User");
            map.Map(m => m.Machine).Index(DisplayIndexes.MachineDisplayIndex).Name( "Machine Name");
            map.Map(m => m.ProductAndModule).Index(DisplayIndexes.ProductAndModuleDisplayIndex).Name( "Product and Module");
            map.Map(m => m.StartTime).Index(DisplayIndexes.StartTimeDisplayIndex).Name( "Start Date (local time zone)");
            map.Map(m => m.Duration).Index(DisplayIndexes.DurationDisplayIndex).Name("Duration (hh:mm)");
            map.Map(m => m.IsCommuter).Index(DisplayIndexes.IsCommuterDisplayIndex).Name("Commuted");

            return map;
        }

        private void RefreshUsers()
        {
            try
            {
                lock (_usersLocker)
                {
                    // The lock and the busy scope both cover the whole server query, because the
                    // query is lazy and runs as Populate enumerates it.
                    using (new IsBusySetter(this))
                    {
                        if (_licenseClient.IsConnected)
                        {
                            // There is one client query per feature, and each client becomes a
                            // User paired with that feature. So features with 3 and 0 clients give
                            // 3 rows.
                            _users.Populate(_licenseClient.GetNetworkFeatures()
                            .SelectMany(feature => _licenseClient.GetNetworkClients(feature.FeatureName,
                                                                                    feature.PrivateVendorInfoVersion)
                            .Select(client => new User(feature, client))));
                        }
                        else
                        {
                            // When disconnected, the list is emptied and no server call is made.
                            _users.Clear();
                        }
                    }


                }
            }
            catch (LicenseClientException ex)
            {
                lock (_usersLocker)
                {
                    // The lock is taken again because the one from the try block was released as
                    // the exception left it.
                    _users.Clear();
                }
                _messageBox.Show("There was an error retrieving the user information. You will need to re-connect to manage the users." + Environment.NewLine +
                                 _messageBox.ConstructExceptionMessage(ex), "Refresh User List", MessageBoxButton.OK, MessageBoxImage.Error);
                // Disconnecting here is why the message tells the user to reconnect.
                _licenseClient.Disconnect();
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
