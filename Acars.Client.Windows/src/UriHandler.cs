using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using Acars.Client.Windows.Views;
using Serilog;

namespace Acars.Client.Windows;

/// <summary>
/// Handles incoming <c>vmsacars://</c> URIs from the registered URI scheme.
/// A running instance listens on a loopback UDP socket while subsequent
/// launches forward their arguments to that instance.
/// </summary>
public class UriHandler : IUriHandler
{
    private const int listenPort = 11023;

    /// <inheritdoc/>
    public void Dispose()
    {
    }

    /// <inheritdoc/>
    public bool HandleUri(string[] args)
    {
        Log.Information("Got app arguments: {@args}", args);
        // Marshalled to the UI thread because this is called from the socket loop's continuation.
        DispatcherHelper.RunOnMainThread(() =>
        {
            if (Application.Current.MainWindow is not MainWindow mainWindow)
            {
                Log.Error("Could not find main window");
                return;
            }

            mainWindow.ParseArguments(args);
        });
        return true;
    }

    /// <summary>
    /// Listens for IPC uri requests from subsequent app launches and handles them in the main window.
    /// </summary>
    /// <remarks>
    /// This only returns when an empty request arrives or the socket fails.
    /// </remarks>
    public async Task Register()
    {
        RegisterUriSchemeRegistration.Register();
        IPEndPoint listeningEndpoint = new IPEndPoint(IPAddress.Loopback, listenPort);
        // Binding the fixed port fails with SocketException if another instance already holds it.
        UdpClient listener = new(listeningEndpoint);

        try
        {
            while (true)
            {
                UdpReceiveResult receiveResult = await listener.ReceiveAsync();
                // A JSON null payload deserializes to null and ends the listener loop; malformed
                // JSON throws JsonException, which is not caught here.
                string[]? datagramBody = JsonSerializer.Deserialize<string[]?>(receiveResult.Buffer);

                Log.Information("Launching with URI: {@args}", datagramBody);

                if (datagramBody == null)
                {
                    return;
                }

                HandleUri(datagramBody);

                // wait 50ms before receiving again, for whatever reason, to avoid thrashing
                await Task.Delay(TimeSpan.FromMilliseconds(50));
            }
        }
        catch (SocketException e)
        {
            Console.WriteLine(e);
        }
        finally
        {
            listener.Close();
        }
    }

    /// <summary>
    /// Called when the app is started by a URI launch. The args are forwarded over IPC
    /// to the running instance.
    /// </summary>
    public void ForwardToRunningInstance(string[] args)
    {
        // args[0] is skipped when forwarding, so a lone argument leaves nothing to send.
        if (args.Length == 1)
        {
            return;
        }

        Log.Verbose("Calling IPC writer with {@args}", args);
        var jsonArgs = JsonSerializer.Serialize(args[1..]);
        Socket udpClient = new(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        System.Net.IPAddress ipAddress = System.Net.IPAddress.Parse(System.Net.IPAddress.Loopback.ToString());
        // ASCII turns any non-ASCII character in the arguments into '?' before sending.
        var sendBuffer = Encoding.ASCII.GetBytes(jsonArgs);
        var endPoint = new IPEndPoint(ipAddress, listenPort);

        // Fire-and-forget UDP: if no instance is listening the datagram is simply lost.
        udpClient.SendTo(sendBuffer, endPoint);
    }
}
