/*
 * Lets a user send text commands to a Kaleidescape player over a host and port and shows what
 * comes back. The connect handler builds the player and subscribes three event handlers; each
 * button prefixes a command name with commandPrefix and sends it through executeCommand. Replies
 * arrive on events that may fire off the UI thread, so every list box update is queued through the
 * dispatcher. The library builder runs on its own thread, drives the player's menus with the same
 * commands, and shares the buildlibrary flag with the stop handlers and the content-details
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using KaleidescapeMediaInterface;
using System.Threading;

namespace KaleidescapeTestGUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Null until connectButton_Click succeeds; the button handlers use ?. so clicks before
        /// connecting send nothing.
        /// </summary>
        public Kaleidescape player;
        public int sequenceNumber;
        /// <summary>
        /// Put in front of every command name, so the DOWN button sends "01/1/DOWN:".
        /// </summary>
        public String commandPrefix = "01/1/";

        public MainWindow()
        {
            InitializeComponent();
           
        }

        ///EVENT HANDLERS

        //handles when the content details changes (event call back)
        private void player_contentDetailsChanged(object sender, EventArgs e)
        {
            // The cast throws if the event is raised with any other EventArgs type.
            ContentDetails details = ((contentDetailsEventArgs)e).contentDetails;
            // The labels are queued on the UI dispatcher because the player can raise this event
            // from a non-UI thread, and WPF controls may only be touched from their own thread.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                listbox_selected.Items.Clear();
                listbox_selected.Items.Add(new Label() { Content = "handle: " + details.Content_handle });
                listbox_selected.Items.Add(new Label() { Content = "title: " + details.Title });
                listbox_selected.Items.Add(new Label() { Content = "year: " + details.Year });
                listbox_selected.Items.Add(new Label() { Content = "rating: " + details.Rating });
                listbox_selected.Items.Add(new Label() { Content = "aspect: " + details.Aspect_ratio });

            }));

            // While a library build runs, an item that ContentDetails equality already finds in
            // the list is only reported on the console; it is not added here.
            if (buildlibrary)
            {
                if (library.Contains(details))
                {
                    Console.WriteLine(details.Title + " (" + details.Year + ") is already in the library");
                }
            }
        }

        private void player_highlightedSlectionChanged(object sender, EventArgs e)
        {
        }


        //handles when data is recieved by the device
        private void player_dataRecieved(object sender, EventArgs e)
        {
            // One receive can hold several parsed messages; each is shown as its own list entry
            // before the raw text is written.
            List<EventMessage> eventMessages = ((dataRecievedEventArgs)e).eventMessage;
            foreach (EventMessage eventMessage in eventMessages)
            {
                writeResponse(eventMessage);
            }
            
            //write the raw reponses
           try
            {
                 // Any failure while casting or reading rawdata is swallowed, so the parsed
                 // messages above stay on screen even when the raw text cannot be shown.
                 writeRaw(((dataRecievedEventArgs)e).rawdata);
            }
            catch { }
        }

        /// <summary>
        /// The whole message is joined into one multi-line string first, so it shows as a single
        /// list entry, one line per field and one line per response parameter.
        /// </summary>
        private void writeResponse(EventMessage eventMessage)
        {
            //write to a list
            String output = "";

            output = output + "Device: " + eventMessage.deviceid + Environment.NewLine;
            output = output + "Sequence: " + eventMessage.sequencenumber + Environment.NewLine;
            output = output + "Status: " + eventMessage.statuscode + Environment.NewLine;
            output = output + "ChecksumIsValid: " + eventMessage.isvalidchecksum + Environment.NewLine;
            output = output + "Messagename: " + eventMessage.messagename + Environment.NewLine;
            foreach (String parameter in eventMessage.responseparameters)
            {
                output = output + "Parameter: " + parameter + Environment.NewLine;
            }

            // The finished string is captured by the lambda and added on the UI thread.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                listbox_output.Items.Add(output);
            }));
        }

        private void writeRaw(String data)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                listbox_raw.Items.Add(data);
            }));
        }

        ///BUTTON HANDLERS

        private void button_down_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "DOWN:");
        }

        private void button_up_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "UP:");
        }

        private void button_right_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "RIGHT:");
        }

        private void button_left_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "LEFT:");
        }

        private void button_select_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "SELECT:");

        }

        private void button_getPower_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "GET_DEVICE_POWER_STATE:");
        }

        private void button_getDevice_Click(object sender, RoutedEventArgs e)
        {
            // The two requests go out back to back, so their replies show as separate entries in
            // the output list.
            player?.executeCommand(commandPrefix + "GET_DEVICE_INFO:");
            player?.executeCommand(commandPrefix + "GET_FRIENDLY_NAME:");
        }

        private void button_getSelection_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "GET_HIGHLIGHTED_SELECTION:");
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Ends the whole process, including a library thread that is still running, instead of
            // only closing the window.
            System.Environment.Exit(0);
        }

        private void button_getnowplaying_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "GET_PLAY_STATUS:");
        }


        private void button_stop_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "STOP:");
        }

        private void button_play_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "PLAY:");
        }

        private void button_getplayingtitle_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "GET_PLAYING_TITLE_NAME:");
        }

        private void button_getuistate_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "GET_UI_STATE:");
        }

        private void button_leavestandby_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "LEAVE_STANDBY:");
        }
        private void button_enterstandby_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "ENTER_STANDBY:");
        }

        private void button_next_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "NEXT:");
        }

        private void button_prev_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "PREVIOUS:");
        }

        private void button_gomovielist_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "GO_MOVIE_LIST:");
        }

        private void button_gomoviecovers_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "GO_MOVIE_COVERS:");
        }

        private void button_pageup_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "PAGE_UP:");
        }

        private void button_pagedown_Click(object sender, RoutedEventArgs e)
        {
            player?.executeCommand(commandPrefix + "PAGE_DOWN:");
        }

        /////////////////////////////////////////////////
        //library
        //BACKGROUND THREAD

        private List<ContentDetails> library = new System.Collections.Generic.List<ContentDetails>();

        /// <summary>
        /// Shared by the UI thread, the library thread and the content-details callback; clearing
        /// it makes every loop in buildLibrary stop at its next check.
        /// </summary>
        private bool buildlibrary;
        /// <summary>
        /// Holds the most recently started builder; the stop handlers abort this one.
        /// </summary>
        private Thread libraryThread;

        private void button_startbuildlibrary_Click(object sender, RoutedEventArgs e)
        {
            System.Timers.Timer timer = new System.Timers.Timer();
            timer.Interval = 10000; // 10 seconds 
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);

            // buildLibrary sets the flag again as soon as it starts, from whether player is set.
            buildlibrary = true;
            libraryThread = new Thread(buildLibrary);
            libraryThread.Start();
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Ends a running build the same way as the stop button: clears the flag, then aborts
            // the thread.
            buildlibrary = false;
            libraryThread.Abort();
        }
        private void button_stopbuildlibrary_Click(object sender, RoutedEventArgs e)
        {
            // The flag is cleared first so that the loops would end at their next check even if
            // the abort did not take effect.
            buildlibrary = false;
            if (libraryThread != null)
            {
                libraryThread.Abort();
            }
        }

        /// <summary>
        /// Walks the player's movie list one step at a time, waiting 3 seconds after each command
        /// so the player's reply can update _uiState or _contentdetails before the next check, and
        /// collects each distinct highlighted title into library.
        /// </summary>
        private void buildLibrary()
        {
            library.Clear();
            // With no player connected every loop is skipped at once, which keeps the player
            // dereferences below from running.
            buildlibrary = player != null;

            //leave standby
            player?.executeCommand(commandPrefix + "LEAVE_STANDBY:");

            //wait for standby to end
            while (buildlibrary && player._uiState == null)
            {
                // GET_UI_STATE is resent every 3 seconds until a UI state has been received.
                player.executeCommand(commandPrefix + "GET_UI_STATE:");
                Thread.Sleep(3000);
            }

            //go to the moviel ist
            while (buildlibrary && (player._uiState != null && player._uiState.screen != screen.MovieList))
            {
                // GO_MOVIE_LIST is resent until the reported screen is the movie list.
                player.executeCommand(commandPrefix + "GO_MOVIE_LIST:");
                Thread.Sleep(3000);

            }

            //wait for content detail
            while (buildlibrary && (player._contentdetails == null))
            {
                // Waits until some item's details are known, because the paging loops below read
                // _contentdetails without a null check.
                player.executeCommand(commandPrefix + "GET_HIGHLIGHTED_SELECTION:");
                Thread.Sleep(3000);

            }

            //keep paging up until you hit the top (new detail is the same as the last)
            ContentDetails lastdetails = new ContentDetails() ;
            // Paging stops once two readings in a row share Title and Year. With readings A, B, B:
            // A differs from the empty start so last becomes A; B differs so last becomes B; B
            // equals B and the loop ends at the top.
            while (buildlibrary && !(player._contentdetails.Title == (lastdetails.Title)
                && player._contentdetails.Year == lastdetails.Year ))
            {
                lastdetails = player._contentdetails;
                player.executeCommand(commandPrefix + "PAGE_UP:");
                Thread.Sleep(3000);
            }

            //then keep paging down to the bottom
            ContentDetails newdetails = new ContentDetails();
             // Moves down one item at a time until the highlighted item stops changing. With
             // readings C, D, D: C is added, then D is added, then D repeats and the loop ends, so
             // the last item is added only once.
             while (buildlibrary && !(player._contentdetails.Title == (newdetails.Title)
                && player._contentdetails.Year == newdetails.Year ))
             {
                 // Entries without a title are skipped, but they still count as the previous
                 // reading for the stop test.
                 if (player._contentdetails != null && !String.IsNullOrEmpty(player._contentdetails.Title))
                 {
                     library.Add(player._contentdetails);
                 }
                 newdetails = player._contentdetails;

                 player.executeCommand(commandPrefix + "DOWN:");
                 Thread.Sleep(3000);
             }

             // Cleared so a later content-details callback no longer runs the duplicate check.
             buildlibrary = false;
             foreach (ContentDetails detail in library)
             {
                 Console.WriteLine(detail.Title + " (" + detail.Year + ")");

             }
        }
 

        private void connectButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                String hostname = hostTextBox.Text;
                int port = Convert.ToInt32(portTextBox.Text);
                // A port that is not a whole number makes Convert.ToInt32 throw before any player
                // is created, and the catch below reports it.
                player = new Kaleidescape(hostname, port);
                player.dataRecieved += new EventHandler(player_dataRecieved);
                player.highlightedSlectionChanged += new EventHandler(player_highlightedSlectionChanged);
                player.contentDetailsChanged += new EventHandler(player_contentDetailsChanged);
                player.listen();
            }
            catch (Exception ex)
            {
                // Any failure while creating, subscribing or starting the listener is shown here,
                // and the button can be clicked again.
                MessageBox.Show("Something went wrong! " + ex.Message);
            }

        }

    }

}
