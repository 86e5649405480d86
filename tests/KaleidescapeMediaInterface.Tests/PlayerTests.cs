/*
 * Runs the library against an in-process Player on a free loopback port, sending commands through
 * executeCommand and checking the parsed replies, the events and the state the library keeps. Each
 * test starts its own player and session. The player begins in standby, so tests that need other
 * commands send LEAVE_STANDBY first.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using KaleidescapeDevice;
using KaleidescapeMediaInterface;
using Xunit;

namespace KaleidescapeMediaInterface.Tests
{
    //the window's jobs, through the library against the player stand-in
    public class PlayerTests
    {
        private static Session start()
        {
            Player device = new Player(0);
            // listen blocks forever accepting clients, so it runs on a background thread that
            // won't keep the test process alive.
            new Thread(device.listen) { IsBackground = true }.Start();
            return new Session(device.port);
        }

        private static bool reply(EventMessage message)
        {
            // Every test sends its commands with sequence "1", while the player broadcasts events
            // with "!", so this tells replies from events.
            return message.sequencenumber == "1";
        }

        [Fact]
        public void GetDeviceInfoShowsReplyParsedAndRaw()
        {
            Session session = start();
            // GET_DEVICE_INFO is on the list answered in standby, so no LEAVE_STANDBY is needed;
            // rawdata holds the exact text of that read, CRLF included.
            session.player.executeCommand("01/1/GET_DEVICE_INFO:");

            dataRecievedEventArgs read = session.nextRead();
            EventMessage message = Assert.Single(read.eventMessage);
            Assert.Equal("01", message.deviceid);
            Assert.Equal("1", message.sequencenumber);
            Assert.Equal("000", message.statuscode);
            Assert.True(message.isvalidchecksum);
            Assert.Equal("DEVICE_INFO", message.messagename);
            Assert.Equal(new[] { "", "000000012345", "01", "127.0.0.1" }, message.responseparameters);
            Assert.Equal("01/1/000:DEVICE_INFO::000000012345:01:127.0.0.1:/84\r\n", read.rawdata);
        }

        [Fact]
        public void DownBringsTheNextMoviesDetails()
        {
            Session session = start();
            session.player.executeCommand("01/1/LEAVE_STANDBY:");
            // The highlight starts at index 2, so DOWN moves it to index 3, "Jaws"; the broadcast
            // HIGHLIGHTED_SELECTION makes the library send GET_CONTENT_DETAILS, and
            // contentDetailsChanged fires on the fifth CONTENT_DETAILS line.
            session.player.executeCommand("01/1/DOWN:");

            Assert.True(session.details.TryTake(out ContentDetails details, 5000), "no content details");
            Assert.Equal("Jaws", details.Title);
            Assert.Equal("1975", details.Year);
            Assert.Same(details, session.player._contentdetails);
        }

        [Fact]
        public void GoMovieListSetsTheScreen()
        {
            Session session = start();
            session.player.executeCommand("01/1/LEAVE_STANDBY:");
            session.player.executeCommand("01/1/GO_MOVIE_LIST:");

            // handle runs for each line before dataRecieved is raised, so once this UI_STATE event
            // is seen, _uiState already holds its screen.
            session.next(message => message.messagename == "UI_STATE");
            Assert.Equal(screen.MovieList, session.player._uiState.screen);
        }

        [Fact]
        public void CommandsInStandbyAreRefusedUntilLeavingIt()
        {
            Session session = start();
            session.player.executeCommand("01/1/GET_UI_STATE:");
            // While in standby, the player refuses GET_UI_STATE with status 020.
            Assert.Equal("020", session.next(reply).statuscode);

            session.player.executeCommand("01/1/LEAVE_STANDBY:");
            Assert.Equal("000", session.next(reply).statuscode);
            session.player.executeCommand("01/1/GET_UI_STATE:");
            EventMessage answer = session.next(reply);
            Assert.Equal("000", answer.statuscode);
            Assert.Equal("UI_STATE", answer.messagename);
        }

        [Fact]
        public void ConnectingWhereNothingListensThrows()
        {
            // Binding port 0 gets a free port, and stopping the listener leaves nothing listening
            // there.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            Assert.ThrowsAny<SocketException>(() => new Kaleidescape("127.0.0.1", port));
        }
    }
}
