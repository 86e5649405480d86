// A stand-in for the Kaleidescape player: its state (movies, highlight, screen,
// power, playback) and its answers, by ../shared/protocol.md. Not the real player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace KaleidescapeDevice
{
    public class Player
    {
        //handle, title, year, rating, aspect ratio: under the CONTENT_DETAILS field names
        private static readonly String[] detailNames = { "Content_handle", "Title", "Year", "Rating", "Aspect_ratio" };
        /// <summary>
        /// The catalogue is fixed in code at six titles, where a real Kaleidescape player lists the
        /// titles in its own library.
        /// </summary>
        private static readonly String[][] movies =
        {
            new String[] { "26-0.0-S_c4460001", "Casablanca", "1942", "PG", "1.37" },
            new String[] { "26-0.0-S_c4460002", "Lawrence of Arabia", "1962", "PG", "2.20" },
            new String[] { "26-0.0-S_c4460003", "Star Trek II: The Wrath of Khan", "1982", "PG", "2.39" },
            new String[] { "26-0.0-S_c4460004", "Jaws", "1975", "PG", "2.35" },
            new String[] { "26-0.0-S_c4460005", "Alien", "1979", "R", "2.39" },
            new String[] { "26-0.0-S_c4460006", "Amadeus", "1984", "PG", "1.85" },
        };
        private const int pageSize = 4;

        //commands answered while in standby
        private static readonly String[] awake = { "LEAVE_STANDBY", "GET_DEVICE_POWER_STATE", "GET_DEVICE_INFO", "GET_FRIENDLY_NAME" };

        private int highlighted = 2;
        private int screen = 3;
        private bool power;
        private int playing = -1;
        private int chapter;

        private TcpListener listener;
        private List<Stream> clients = new List<Stream>();
        private Object stateLock = new Object();
        private Dictionary<String, Action<Stream, String, List<String>>> commands;

        public int port;

        //binds 127.0.0.1 on the port (0: a free one)
        public Player(int port)
        {
            // Only the loopback address is bound, where a real player accepts control connections
            // from other machines on the network.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            this.port = ((IPEndPoint)listener.LocalEndpoint).Port;

            // GET_FRIENDLY_NAME and GET_DEVICE_INFO answer here with fixed text, where a real
            // player reports its own configured name and serial number.
            commands = new Dictionary<String, Action<Stream, String, List<String>>>()
            {
                { "UP", (s, q, f) => move(s, q, -1) },
                { "LEFT", (s, q, f) => move(s, q, -1) },
                { "DOWN", (s, q, f) => move(s, q, 1) },
                { "RIGHT", (s, q, f) => move(s, q, 1) },
                { "PAGE_UP", (s, q, f) => move(s, q, -pageSize) },
                { "PAGE_DOWN", (s, q, f) => move(s, q, pageSize) },
                { "SELECT", (s, q, f) => play(s, q, highlighted, 1, 5) },
                { "PLAY", (s, q, f) => play(s, q, highlighted, 1, 5) },
                { "STOP", (s, q, f) => play(s, q, -1, 0, 1) },
                { "NEXT", (s, q, f) => play(s, q, playing, playing < 0 ? 0 : chapter + 1, screen) },
                { "PREVIOUS", (s, q, f) => play(s, q, playing, playing < 0 ? 0 : Math.Max(1, chapter - 1), screen) },
                { "GO_MOVIE_LIST", (s, q, f) => setScreen(s, q, 1) },
                { "GO_MOVIE_COVERS", (s, q, f) => setScreen(s, q, 3) },
                { "ENTER_STANDBY", (s, q, f) => setPower(s, q, false) },
                { "LEAVE_STANDBY", (s, q, f) => setPower(s, q, true) },
                { "GET_DEVICE_POWER_STATE", (s, q, f) => send(s, message(q, "000", powerState())) },
                { "GET_DEVICE_INFO", (s, q, f) => send(s, message(q, "000", "DEVICE_INFO", "", "000000012345", "01", ((IPEndPoint)listener.LocalEndpoint).Address.ToString())) },
                { "GET_FRIENDLY_NAME", (s, q, f) => send(s, message(q, "000", "FRIENDLY_NAME", "Stand-in Player")) },
                { "GET_HIGHLIGHTED_SELECTION", (s, q, f) => send(s, message(q, "000", "HIGHLIGHTED_SELECTION", movies[highlighted][0])) },
                { "GET_CONTENT_DETAILS", contentDetails },
                { "GET_PLAY_STATUS", (s, q, f) => send(s, message(q, "000", playStatus())) },
                { "GET_PLAYING_TITLE_NAME", (s, q, f) => send(s, message(q, "000", "TITLE_NAME", playing < 0 ? "" : movies[playing][1])) },
                { "GET_UI_STATE", (s, q, f) => send(s, message(q, "000", uiState())) },
            };
        }

        //accepts clients, each served on its own thread
        public void listen()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        private void serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            lock (stateLock)
            {
                clients.Add(stream);
            }
            StringBuilder line = new StringBuilder();
            try
            {
                //CR and LF each end a line; empty lines are skipped
                int b;
                while ((b = stream.ReadByte()) != -1)
                {
                    if (b != '\r' && b != '\n')
                    {
                        line.Append((char)b);
                    }
                    else if (line.Length > 0)
                    {
                        lock (stateLock)
                        {
                            answer(stream, line.ToString());
                        }
                        line.Clear();
                    }
                }
            }
            catch (IOException)
            {
            }
            lock (stateLock)
            {
                clients.Remove(stream);
            }
            client.Close();
        }

        //<device>/<sequence>/<NAME>:<field>:...:[/<checksum>]
        private void answer(Stream stream, String line)
        {
            String[] head = line.Split(new char[] { '/' }, 3);
            String sequence = head.Length == 3 ? head[1] : "";
            List<String> fields = Regex.Matches(head[head.Length - 1], @"((?:\\.|[^:/\\])*):")
                .Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")).ToList();
            String name = fields.Count > 0 ? fields[0] : "";

            Action<Stream, String, List<String>> command;
            if (!commands.TryGetValue(name, out command))
            {
                send(stream, message(sequence, "010", "Invalid request"));
            }
            else if (!power && !awake.Contains(name))
            {
                send(stream, message(sequence, "020", "Device in standby"));
            }
            else
            {
                command(stream, sequence, fields);
            }
        }

        private void move(Stream stream, String sequence, int by)
        {
            send(stream, message(sequence, "000"));
            int next = Math.Max(0, Math.Min(movies.Length - 1, highlighted + by));
            if (next != highlighted)
            {
                highlighted = next;
                broadcast("HIGHLIGHTED_SELECTION", movies[highlighted][0]);
            }
        }

        private void play(Stream stream, String sequence, int movie, int newChapter, int newScreen)
        {
            send(stream, message(sequence, "000"));
            if (movie != playing || newChapter != chapter)
            {
                playing = movie;
                chapter = newChapter;
                broadcast(playStatus());
            }
            changeScreen(newScreen);
        }

        private void setScreen(Stream stream, String sequence, int newScreen)
        {
            send(stream, message(sequence, "000"));
            changeScreen(newScreen);
        }

        private void changeScreen(int newScreen)
        {
            if (newScreen != screen)
            {
                screen = newScreen;
                broadcast(uiState());
            }
        }

        private void setPower(Stream stream, String sequence, bool on)
        {
            send(stream, message(sequence, "000"));
            if (on != power)
            {
                power = on;
                broadcast(powerState());
            }
        }

        //GET_CONTENT_DETAILS:<handle>:: gives an overview, then one line a field
        private void contentDetails(Stream stream, String sequence, List<String> fields)
        {
            String[] movie = movies.FirstOrDefault(m => fields.Count > 1 && m[0] == fields[1]);
            if (movie == null)
            {
                send(stream, message(sequence, "017", "Invalid content handle"));
                return;
            }
            send(stream, message(sequence, "000", "CONTENT_DETAILS_OVERVIEW", detailNames.Length.ToString(), movie[0], "movies"));
            for (int i = 0; i < detailNames.Length; i++)
            {
                send(stream, message(sequence, "000", "CONTENT_DETAILS", (i + 1).ToString(), detailNames[i], movie[i]));
            }
        }

        private String[] powerState()
        {
            String state = power ? "1" : "0";
            return new String[] { "DEVICE_POWER_STATE", state, state };
        }

        private String[] playStatus()
        {
            bool on = playing >= 0;
            return new String[] { "PLAY_STATUS", on ? "2" : "0", on ? "1" : "0", (playing + 1).ToString(), "0", "0", chapter.ToString(), "0", "0" };
        }

        private String[] uiState()
        {
            return new String[] { "UI_STATE", screen.ToString("D2"), "00", "00", "0" };
        }

        //01/<sequence>/<status>:<field>:...:/<checksum>, fields escaped
        private static String message(String sequence, String status, params String[] fields)
        {
            String line = "01/" + sequence + "/" + status + ":"
                + String.Concat(fields.Select(f => f.Replace("\\", "\\\\").Replace(":", "\\:").Replace("/", "\\/") + ":"));
            return line + "/" + (line.Sum(c => c) % 100).ToString("D2") + "\r\n";
        }

        //an event goes to every connected client
        private void broadcast(params String[] fields)
        {
            String line = message("!", "000", fields);
            foreach (Stream client in clients)
            {
                send(client, line);
            }
        }

        private static void send(Stream stream, String line)
        {
            byte[] data = Encoding.ASCII.GetBytes(line);
            try
            {
                stream.Write(data, 0, data.Length);
            }
            catch (IOException)
            {
                //that client has gone
            }
        }
    }
}
