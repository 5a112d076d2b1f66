using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Evently.Models.RequestToServer;
using Evently.Services;
using Xunit;

namespace Evently.Tests
{
    // Starts the stand-in events server on a free loopback port for the tests of LoginService.
    public class EventsServerFixture : IDisposable
    {
        readonly Process server;

        public EventsServerFixture()
        {
            // Port 0 lets the operating system pick a free port; the listener is stopped right
            // away so that the server process can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            BaseUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var started = new ManualResetEventSlim();
            var dll = Path.Combine(AppContext.BaseDirectory, "EventsServer.dll");
            // The --urls argument makes the server listen on the chosen address, and standard
            // output is redirected so its log can be watched for readiness.
            server = new Process { StartInfo = new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {BaseUrl}") { RedirectStandardOutput = true } };
            server.OutputDataReceived += (sender, e) =>
            {
                // The server logs a line containing this text once it accepts requests.
                if (e.Data != null && e.Data.Contains("Now listening"))
                {
                    started.Set();
                }
            };
            server.Start();
            server.BeginOutputReadLine();
            // Blocks until that line arrives or 30 seconds pass, so the tests do not send requests
            // before the server is up.
            started.Wait(TimeSpan.FromSeconds(30));
        }

        public string BaseUrl { get; }

        public void Dispose()
        {
            server.Kill();
        }
    }

    public class LoginServiceTests : IClassFixture<EventsServerFixture>
    {
        readonly LoginService service;

        public LoginServiceTests(EventsServerFixture server)
        {
            service = new LoginService(server.BaseUrl);
        }

        [Fact]
        public async Task AuthentificateSucceedsOnlyWithTheRightPassword()
        {
            // These credentials must match an account in data.json.
            Assert.True((await service.Authentificate(new LoginRequest { UserName = "staff", Password = "welcome" })).Success);
            Assert.False((await service.Authentificate(new LoginRequest { UserName = "staff", Password = "wrong" })).Success);
        }

        [Fact]
        public async Task GetQRGivesTheGuestOrNullForAnUnknownCode()
        {
            var guest = await service.GetQR(new QrRequest("QR-1002"));

            Assert.Equal("Ada Lovelace", guest.Name);
            Assert.Equal(1, guest.Nbr);
            Assert.Equal(7, guest.Table);
            Assert.Equal("In", guest.InNight);
            Assert.Null(await service.GetQR(new QrRequest("QR-0000")));
        }

        [Fact]
        public async Task InOutAnswersTheFlippedStateOrNullForAnUnknownCode()
        {
            // QR-1001 has to start as Out: InOut answers the new state, and the following GetQR
            // shows that the server kept it.
            Assert.Equal("In", await service.InOut(new QrRequest("QR-1001")));
            Assert.Equal("In", (await service.GetQR(new QrRequest("QR-1001"))).InNight);
            Assert.Null(await service.InOut(new QrRequest("QR-0000")));
        }

        [Fact]
        public async Task UnreachableServerGivesNull()
        {
            // Nothing is expected to listen on loopback port 1, so the connection fails and both
            // calls must give null instead of throwing.
            var offline = new LoginService("http://127.0.0.1:1");

            Assert.Null(await offline.GetQR(new QrRequest("QR-1001")));
            Assert.Null(await offline.InOut(new QrRequest("QR-1001")));
        }
    }
}
