// STAND-IN: the vendor's licensing API, which cannot be had here. It is compiled into
// LicenseClient.dll and reaches the stand-in license server (stubs/LicenseServer) over TCP:
// one connection a call, which sends one request line of tab-separated fields and reads back a
// line "<LicenseResult code><tab><message>", then one line of tab-separated fields a record.
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace LicenseClient
{
    internal static class LicensingApi
    {
        /// <summary>
        /// Sends one request to the server and gives back its LicenseResult code.
        /// </summary>
        internal static int Call(string server, int port, string[] request, out string message,
                                 out List<string[]> records)
        {
            records = new List<string[]>();
            try
            {
                using (var tcp = new TcpClient(server, port))
                using (var reader = new StreamReader(tcp.GetStream(), Encoding.UTF8))
                {
                    var writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false));
                    writer.WriteLine(string.Join("\t", request));
                    writer.Flush();

                    var status = reader.ReadLine()?.Split(new[] { '\t' }, 2);
                    if (status == null)
                    {
                        message = "The license server closed the connection without an answer";
                        return LicenseResult.LCC_NO_SERVER_RESPONSE;
                    }

                    string line;
                    while ((line = reader.ReadLine()) != null)
                        records.Add(line.Split('\t'));

                    message = status.Length > 1 ? status[1] : "";
                    return int.Parse(status[0]);
                }
            }
            catch (SocketException ex)
            {
                message = ex.Message;
                return ex.SocketErrorCode == SocketError.HostNotFound
                    ? LicenseResult.LCC_HOST_UNKNOWN
                    : LicenseResult.LCC_NO_SERVER_RUNNING;
            }
            catch (IOException ex)
            {
                message = ex.Message;
                return LicenseResult.LCC_NO_SERVER_RESPONSE;
            }
        }
    }
}
