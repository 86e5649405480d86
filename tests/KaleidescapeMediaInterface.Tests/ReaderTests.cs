/*
 * Feeds handwritten bytes to the library's reader through a raw TCP connection accepted in the
 * constructor, then checks how lines are split, unescaped and checksummed. xUnit builds a new
 * instance for each test, so each test has its own listener, session and connection.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace KaleidescapeMediaInterface.Tests
{
    //the library's reader, fed crafted bytes by a listener in the test
    public class ReaderTests
    {
        private Session session;
        private Stream device;

        public ReaderTests()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            session = new Session(((IPEndPoint)listener.LocalEndpoint).Port);
            // Session's constructor has already connected, so AcceptTcpClient returns that pending
            // connection at once; the listener is stopped because no second client is expected.
            device = listener.AcceptTcpClient().GetStream();
            listener.Stop();
        }

        private void write(String text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            device.Write(data, 0, data.Length);
        }

        [Fact]
        public void ChecksumIsValidOnlyWhenPresentAndRight()
        {
            write("01/1/000:FRIENDLY_NAME:Stand-in Player:/66\r\n"
                + "01/1/000:FRIENDLY_NAME:Stand-in Player:/67\r\n"
                + "01/1/000:FRIENDLY_NAME:Stand-in Player:\r\n");

            // next hands out messages in arrival order across reads, so the three lines map to the
            // three entries however the bytes are split into reads.
            bool[] valid = Enumerable.Range(0, 3).Select(i => session.next(message => true).isvalidchecksum).ToArray();
            // The second checksum is off by one; the third line has no '/', so the checksum is
            // missing.
            Assert.Equal(new[] { true, false, false }, valid);
        }

        [Fact]
        public void EscapesAreRemovedFromFields()
        {
            // On the wire this is "\:", "\/" and "\\"; each backslash is dropped and the character
            // after it is kept.
            write("01/!/000:TITLE_NAME:Star Trek II\\: Khan \\/ 1982 \\\\ PG:/20\r\n");

            EventMessage message = session.next(m => true);
            Assert.Equal("TITLE_NAME", message.messagename);
            Assert.Equal(new[] { "Star Trek II: Khan / 1982 \\ PG" }, message.responseparameters);
            Assert.True(message.isvalidchecksum);
        }

        [Fact]
        public void LinesAreSplitWithinAndJoinedAcrossReads()
        {
            //two lines in one read, ended by CR and by LF
            write("01/1/010:Invalid request:/21\r01/1/000:FRIENDLY_NAME:Stand-in Player:/66\n");
            // CR and LF each end a line, so this read gives two messages.
            Assert.Equal(2, session.nextRead().eventMessage.Count);

            //one line cut across two reads
            write("01/1/000:FRIENDLY_NAME:Stand");
            // The unfinished line waits in tail, and the read still raises dataRecieved with an
            // empty list.
            Assert.Empty(session.nextRead().eventMessage);
            write("-in Player:/66\r\n");
            EventMessage message = Assert.Single(session.nextRead().eventMessage);
            Assert.Equal(new[] { "Stand-in Player" }, message.responseparameters);
            Assert.True(message.isvalidchecksum);
        }

        [Fact]
        public void ErrorReplyKeepsItsStatus()
        {
            write("01/1/010:Invalid request:/21\r\n");

            EventMessage message = session.next(m => true);
            Assert.Equal("010", message.statuscode);
            // The text after an error status is parsed as the message name.
            Assert.Equal("Invalid request", message.messagename);
            Assert.Empty(message.responseparameters);
        }
    }
}
