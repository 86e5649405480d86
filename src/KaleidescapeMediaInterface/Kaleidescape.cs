using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KaleidescapeMediaInterface
{
    /// <summary>
    /// A connection to a Kaleidescape player over its TCP control protocol
    /// </summary>
    public class Kaleidescape
    {
        /// <summary>
        /// All three events are raised on the reader thread, not on the caller's.
        /// </summary>
        public event EventHandler dataRecieved;
        public event EventHandler highlightedSlectionChanged;
        public event EventHandler contentDetailsChanged;

        /// <summary>
        /// Replaced whole by the reader thread; null until the first matching message.
        /// </summary>
        public UIState _uiState;
        public ContentDetails _contentdetails;

        private TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// Writes come both from callers and from handle() on the reader thread.
        /// </summary>
        private Object writeLock = new Object();

        //details being filled from CONTENT_DETAILS lines, and how many lines they take
        private ContentDetails pendingDetails;
        /// <summary>
        /// The number of the last CONTENT_DETAILS line, taken from the overview's first field.
        /// </summary>
        private int pendingCount;

        //opens the connection; throws when the player can't be reached
        public Kaleidescape(String hostname, int port)
        {
            client = new TcpClient(hostname, port);
            stream = client.GetStream();
        }

        //sends one command, ended with CR
        public void executeCommand(String command)
        {
            // Encoding.ASCII turns characters outside ASCII into '?'.
            byte[] data = Encoding.ASCII.GetBytes(command + "\r");
            lock (writeLock)
            {
                stream.Write(data, 0, data.Length);
            }
        }

        //reads the connection on a background thread until it closes
        public void listen()
        {
            Thread reader = new Thread(read);
            reader.IsBackground = true;
            reader.Start();
        }

        private void read()
        {
            byte[] buffer = new byte[4096];
            String tail = "";
            int count;
            try
            {
                // Read returns 0 when the player closes the connection, which ends the loop.
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    String data = Encoding.ASCII.GetString(buffer, 0, count);

                    //complete lines are parsed, the unfinished tail waits for the next read
                    String[] lines = (tail + data).Split('\r', '\n');
                    // The text after the last CR or LF is the last element, empty when the data
                    // ends in one.
                    tail = lines[lines.Length - 1];
                    List<EventMessage> messages = new List<EventMessage>();
                    // CR LF leaves an empty entry between the two, skipped here.
                    foreach (String line in lines.Take(lines.Length - 1).Where(l => l.Length > 0))
                    {
                        // Exceptions from parsing or from handle() are not caught by the
                        // IOException handler below.
                        EventMessage message = new EventMessage(line);
                        // State is updated and its events raised before dataRecieved fires for the
                        // same read.
                        handle(message);
                        messages.Add(message);
                    }
                    // Raised once per read, even when no line completed; eventMessage is then
                    // empty.
                    dataRecieved?.Invoke(this, new dataRecievedEventArgs() { eventMessage = messages, rawdata = data });
                }
            }
            catch (IOException)
            {
                //the connection was closed
            }
        }

        //keeps the state the window reads up to date
        private void handle(EventMessage message)
        {
            // Error replies leave state untouched; unknown names fall through the switch.
            if (message.statuscode != "000")
            {
                return;
            }
            List<String> parameters = message.responseparameters;
            switch (message.messagename)
            {
                case "UI_STATE":
                    // "03" converts to 3; a code outside the enum still casts without an error.
                    _uiState = new UIState() { screen = (screen)Convert.ToInt32(parameters[0]) };
                    break;
                case "HIGHLIGHTED_SELECTION":
                    highlightedSlectionChanged?.Invoke(this, EventArgs.Empty);
                    // Each highlight change asks for that movie's details, which come back later
                    // through this method.
                    executeCommand("01/1/GET_CONTENT_DETAILS:" + parameters[0] + "::");
                    break;
                case "CONTENT_DETAILS_OVERVIEW":
                    pendingDetails = new ContentDetails();
                    // A new overview discards any details still being filled.
                    pendingCount = Convert.ToInt32(parameters[0]);
                    break;
                case "CONTENT_DETAILS":
                    if (pendingDetails == null)
                    {
                        break;
                    }
                    //a field named as a ContentDetails member fills it, others are skipped
                    typeof(ContentDetails).GetField(parameters[1])?.SetValue(pendingDetails, parameters[2]);
                    // With 5 fields, the line numbered 5 publishes them; if it never arrives,
                    // nothing is published.
                    if (Convert.ToInt32(parameters[0]) == pendingCount)
                    {
                        _contentdetails = pendingDetails;
                        pendingDetails = null;
                        contentDetailsChanged?.Invoke(this, new contentDetailsEventArgs() { contentDetails = _contentdetails });
                    }
                    break;
            }
        }
    }

    public class UIState
    {
        public screen screen;
    }

    //UI_STATE screen codes
    public enum screen
    {
        Unknown = 0,
        MovieList = 1,
        MovieCollections = 2,
        MovieCovers = 3,
        ParentalControl = 4,
        PlayingMovie = 5,
        SystemStatus = 6
    }
}
