#pragma warning disable 1591

namespace KaleidescapeTestGUI {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 54 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_right;
        
        #line default
        #line hidden
        
        
        #line 55 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_down;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_left;
        
        #line default
        #line hidden
        
        
        #line 57 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_up;
        
        #line default
        #line hidden
        
        
        #line 58 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_select;
        
        #line default
        #line hidden
        
        
        #line 59 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_prev;
        
        #line default
        #line hidden
        
        
        #line 60 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_next;
        
        #line default
        #line hidden
        
        
        #line 61 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_pagedown;
        
        #line default
        #line hidden
        
        
        #line 62 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_pageup;
        
        #line default
        #line hidden
        
        
        #line 63 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_getPower;
        
        #line default
        #line hidden
        
        
        #line 65 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_getDevice;
        
        #line default
        #line hidden
        
        
        #line 66 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_getselection;
        
        #line default
        #line hidden
        
        
        #line 93 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox listbox_output;
        
        #line default
        #line hidden
        
        
        #line 94 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox listbox_selected;
        
        #line default
        #line hidden
        
        
        #line 96 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_getnowplaying;
        
        #line default
        #line hidden
        
        
        #line 97 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_play;
        
        #line default
        #line hidden
        
        
        #line 98 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_stop;
        
        #line default
        #line hidden
        
        
        #line 99 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_getplayingtitle;
        
        #line default
        #line hidden
        
        
        #line 100 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_getplayingstatus;
        
        #line default
        #line hidden
        
        
        #line 107 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_enterstandby;
        
        #line default
        #line hidden
        
        
        #line 108 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_getuistate;
        
        #line default
        #line hidden
        
        
        #line 109 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_leavestandby;
        
        #line default
        #line hidden
        
        
        #line 113 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_gomovielist;
        
        #line default
        #line hidden
        
        
        #line 114 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_gomoviecovers;
        
        #line default
        #line hidden
        
        
        #line 116 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_startbuildlibrary;
        
        #line default
        #line hidden
        
        
        #line 117 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button button_stopbuildlibrary;
        
        #line default
        #line hidden
        
        
        #line 127 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox hostTextBox;
        
        #line default
        #line hidden
        
        
        #line 128 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox portTextBox;
        
        #line default
        #line hidden
        
        
        #line 129 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button connectButton;
        
        #line default
        #line hidden
        
        
        #line 131 "..\..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox listbox_raw;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/KaleidescapeTestGUI;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 7 "..\..\..\MainWindow.xaml"
            ((KaleidescapeTestGUI.MainWindow)(target)).Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
            
            #line default
            #line hidden
            return;
            case 2:
            this.button_right = ((System.Windows.Controls.Button)(target));
            
            #line 54 "..\..\..\MainWindow.xaml"
            this.button_right.Click += new System.Windows.RoutedEventHandler(this.button_right_Click);
            
            #line default
            #line hidden
            return;
            case 3:
            this.button_down = ((System.Windows.Controls.Button)(target));
            
            #line 55 "..\..\..\MainWindow.xaml"
            this.button_down.Click += new System.Windows.RoutedEventHandler(this.button_down_Click);
            
            #line default
            #line hidden
            return;
            case 4:
            this.button_left = ((System.Windows.Controls.Button)(target));
            
            #line 56 "..\..\..\MainWindow.xaml"
            this.button_left.Click += new System.Windows.RoutedEventHandler(this.button_left_Click);
            
            #line default
            #line hidden
            return;
            case 5:
            this.button_up = ((System.Windows.Controls.Button)(target));
            
            #line 57 "..\..\..\MainWindow.xaml"
            this.button_up.Click += new System.Windows.RoutedEventHandler(this.button_up_Click);
            
            #line default
            #line hidden
            return;
            case 6:
            this.button_select = ((System.Windows.Controls.Button)(target));
            
            #line 58 "..\..\..\MainWindow.xaml"
            this.button_select.Click += new System.Windows.RoutedEventHandler(this.button_select_Click);
            
            #line default
            #line hidden
            return;
            case 7:
            this.button_prev = ((System.Windows.Controls.Button)(target));
            
            #line 59 "..\..\..\MainWindow.xaml"
            this.button_prev.Click += new System.Windows.RoutedEventHandler(this.button_prev_Click);
            
            #line default
            #line hidden
            return;
            case 8:
            this.button_next = ((System.Windows.Controls.Button)(target));
            
            #line 60 "..\..\..\MainWindow.xaml"
            this.button_next.Click += new System.Windows.RoutedEventHandler(this.button_next_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            this.button_pagedown = ((System.Windows.Controls.Button)(target));
            
            #line 61 "..\..\..\MainWindow.xaml"
            this.button_pagedown.Click += new System.Windows.RoutedEventHandler(this.button_pagedown_Click);
            
            #line default
            #line hidden
            return;
            case 10:
            this.button_pageup = ((System.Windows.Controls.Button)(target));
            
            #line 62 "..\..\..\MainWindow.xaml"
            this.button_pageup.Click += new System.Windows.RoutedEventHandler(this.button_pageup_Click);
            
            #line default
            #line hidden
            return;
            case 11:
            this.button_getPower = ((System.Windows.Controls.Button)(target));
            
            #line 63 "..\..\..\MainWindow.xaml"
            this.button_getPower.Click += new System.Windows.RoutedEventHandler(this.button_getPower_Click);
            
            #line default
            #line hidden
            return;
            case 12:
            this.button_getDevice = ((System.Windows.Controls.Button)(target));
            
            #line 65 "..\..\..\MainWindow.xaml"
            this.button_getDevice.Click += new System.Windows.RoutedEventHandler(this.button_getDevice_Click);
            
            #line default
            #line hidden
            return;
            case 13:
            this.button_getselection = ((System.Windows.Controls.Button)(target));
            
            #line 66 "..\..\..\MainWindow.xaml"
            this.button_getselection.Click += new System.Windows.RoutedEventHandler(this.button_getSelection_Click);
            
            #line default
            #line hidden
            return;
            case 14:
            this.listbox_output = ((System.Windows.Controls.ListBox)(target));
            return;
            case 15:
            this.listbox_selected = ((System.Windows.Controls.ListBox)(target));
            return;
            case 16:
            this.button_getnowplaying = ((System.Windows.Controls.Button)(target));
            
            #line 96 "..\..\..\MainWindow.xaml"
            this.button_getnowplaying.Click += new System.Windows.RoutedEventHandler(this.button_getnowplaying_Click);
            
            #line default
            #line hidden
            return;
            case 17:
            this.button_play = ((System.Windows.Controls.Button)(target));
            
            #line 97 "..\..\..\MainWindow.xaml"
            this.button_play.Click += new System.Windows.RoutedEventHandler(this.button_play_Click);
            
            #line default
            #line hidden
            return;
            case 18:
            this.button_stop = ((System.Windows.Controls.Button)(target));
            
            #line 98 "..\..\..\MainWindow.xaml"
            this.button_stop.Click += new System.Windows.RoutedEventHandler(this.button_stop_Click);
            
            #line default
            #line hidden
            return;
            case 19:
            this.button_getplayingtitle = ((System.Windows.Controls.Button)(target));
            
            #line 99 "..\..\..\MainWindow.xaml"
            this.button_getplayingtitle.Click += new System.Windows.RoutedEventHandler(this.button_getplayingtitle_Click);
            
            #line default
            #line hidden
            return;
            case 20:
            this.button_getplayingstatus = ((System.Windows.Controls.Button)(target));
            return;
            case 21:
            this.button_enterstandby = ((System.Windows.Controls.Button)(target));
            
            #line 107 "..\..\..\MainWindow.xaml"
            this.button_enterstandby.Click += new System.Windows.RoutedEventHandler(this.button_enterstandby_Click);
            
            #line default
            #line hidden
            return;
            case 22:
            this.button_getuistate = ((System.Windows.Controls.Button)(target));
            
            #line 108 "..\..\..\MainWindow.xaml"
            this.button_getuistate.Click += new System.Windows.RoutedEventHandler(this.button_getuistate_Click);
            
            #line default
            #line hidden
            return;
            case 23:
            this.button_leavestandby = ((System.Windows.Controls.Button)(target));
            
            #line 109 "..\..\..\MainWindow.xaml"
            this.button_leavestandby.Click += new System.Windows.RoutedEventHandler(this.button_leavestandby_Click);
            
            #line default
            #line hidden
            return;
            case 24:
            this.button_gomovielist = ((System.Windows.Controls.Button)(target));
            
            #line 113 "..\..\..\MainWindow.xaml"
            this.button_gomovielist.Click += new System.Windows.RoutedEventHandler(this.button_gomovielist_Click);
            
            #line default
            #line hidden
            return;
            case 25:
            this.button_gomoviecovers = ((System.Windows.Controls.Button)(target));
            
            #line 114 "..\..\..\MainWindow.xaml"
            this.button_gomoviecovers.Click += new System.Windows.RoutedEventHandler(this.button_gomoviecovers_Click);
            
            #line default
            #line hidden
            return;
            case 26:
            this.button_startbuildlibrary = ((System.Windows.Controls.Button)(target));
            
            #line 116 "..\..\..\MainWindow.xaml"
            this.button_startbuildlibrary.Click += new System.Windows.RoutedEventHandler(this.button_startbuildlibrary_Click);
            
            #line default
            #line hidden
            return;
            case 27:
            this.button_stopbuildlibrary = ((System.Windows.Controls.Button)(target));
            
            #line 117 "..\..\..\MainWindow.xaml"
            this.button_stopbuildlibrary.Click += new System.Windows.RoutedEventHandler(this.button_stopbuildlibrary_Click);
            
            #line default
            #line hidden
            return;
            case 28:
            this.hostTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 29:
            this.portTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 30:
            this.connectButton = ((System.Windows.Controls.Button)(target));
            
            #line 129 "..\..\..\MainWindow.xaml"
            this.connectButton.Click += new System.Windows.RoutedEventHandler(this.connectButton_Click);
            
            #line default
            #line hidden
            return;
            case 31:
            this.listbox_raw = ((System.Windows.Controls.ListBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
