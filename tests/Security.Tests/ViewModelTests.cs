/*
 * Tests how RmsServerViewModel validates the server name and enables its connect command. It also
 * tests how SettingsViewModel saves a port and shows server details only while its client is
 * connected to a StandInServer.
 */
using LicenseClient;
using LicenseManager.Properties;
using LicenseManager.ViewModels;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The parts of the License Manager's jobs that run without WPF, which Mono lacks.
    /// </summary>
    public sealed class ViewModelTests
    {
        [Fact]
        public void AnEmptyOrStandaloneServerNameIsRefused()
        {
            // The view-model indexer gives the validation message for the named property.
            var viewModel = new RmsServerViewModel(LicenseClientFactory.CreateClient(), null) { Server = "" };

            Assert.Equal("Please specify a server name", viewModel[nameof(viewModel.Server)]);
            // The connect command stays disabled while the server name is invalid.
            Assert.False(viewModel.ConnectDisconnectCommand.CanExecute(null));
            viewModel.Server = "NO-NET";
            // "NO-NET" is refused with the standalone message, which also shows in Error.
            Assert.Equal("License Manager cannot be used in standalone mode", viewModel.Error);
            viewModel.Server = "localhost";
            Assert.True(viewModel.ConnectDisconnectCommand.CanExecute(null));
        }

        [Fact]
        public void SettingsSaveAValidPortAndShowTheServerWhileConnected()
        {
            using (var standIn = new StandInServer())
            using (var client = LicenseClientFactory.CreateClient())
            {
                // A valid port is written to Settings.Default.PortNumber at once on assignment.
                var settings = new SettingsViewModel(client) { Port = standIn.Server.Port };
                Assert.Equal(standIn.Server.Port, Settings.Default.PortNumber);
                // Port 0 is refused with the resource message, and the saved setting keeps the
                // earlier valid port.
                settings.Port = 0;
                Assert.Equal(Resources.SettingsViewModel_ValidatePortInput_PortRequired, settings[nameof(settings.Port)]);
                Assert.Equal(standIn.Server.Port, Settings.Default.PortNumber);
                // Before connecting, both computer codes and the server version are empty.
                Assert.Equal(("", "", ""), (settings.NewCode.ToString(), settings.OldCode.ToString(), settings.ServerVersion));

                client.InitializeLicensingByServer("localhost", Settings.Default.PortNumber, false);

                // The version comes from the connected server without any call on the settings
                // view model.
                Assert.Equal("9.1.0.68", settings.ServerVersion);
                Assert.NotEqual("", settings.NewCode.ToString());
                Assert.NotEqual(settings.NewCode.ToString(), settings.OldCode.ToString());
                client.Disconnect();
                // Disconnecting clears the version again.
                Assert.Equal("", settings.ServerVersion);
            }
        }
    }
}
