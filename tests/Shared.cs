// What several test classes share: a free local port, the gateway stand-in (stubs/Gateway) started
// in-process on one, the program's data folder, and answering the first dialog of a type.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Tests
{
    internal static class Shared
    {
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        internal static Gateway.GatewayServer StartGateway()
        {
            var gateway = new Gateway.GatewayServer(FreePort());
            gateway.Start();
            return gateway;
        }

        /// <summary>A file of the program's data folder (merchant info cache, settings, catalogues).</summary>
        internal static string AppDataFile(string name) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixbera", "IxtaNia", name);

        /// <summary>Runs the action on the first shown dialog of the type, from the modal loop.</summary>
        internal static void WhenShown<T>(Action<T> action) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    Application.Idle -= idle;
                    action(form);
                }
            };
            Application.Idle += idle;
        }
    }
}
