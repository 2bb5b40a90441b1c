/*
 * Holds the state fields of the main window's partial class: observable collections of Process
 * items for the action flow, integer and boolean flags, drag-and-drop helpers, file location
 * strings and server and login details.
 */
using MouseKeyboardLibrary;
using Newtonsoft.Json;
using PeltaRio.Adorners;
using PeltaRio.List_view_drag_drop;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Path = System.IO.Path;
using Point = System.Windows.Point;
using Newtonsoft.Json.Linq;
using MouseAction = PeltaRio.Process;
using MessageBox = System.Windows.MessageBox;
using IDataObject = System.Windows.IDataObject;
using DataFormats = System.Windows.DataFormats;
using DragDropEffects = System.Windows.DragDropEffects;
using RadioButton = System.Windows.Controls.RadioButton;
using Ikc5.TypeLibrary;
using System.Windows.Media.Media3D;
using MsgBox;
using Hardcodet.Wpf.TaskbarNotification;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Typed as object with a private setter, so only this class can assign it; it reads as
        /// null until then.
        /// </summary>
        public object TreeViewHelper { get; private set; }
        /// <summary>
        /// Starts null, so code reading it must allow for no action having been clicked yet.
        /// </summary>
        private Object last_action_clicked = null;

        private int first_time_click = 0;
        private String current_file_loc = null;
        public String last_location_open = null;
        public String current_file_name = null;
        /// <summary>
        /// Starts true, unlike the other flags here, which default to false or 0.
        /// </summary>
        private bool last_save_status = true;
        /// <summary>
        /// Process here means PeltaRio.Process, not System.Diagnostics.Process. A type in the
        /// enclosing namespace wins over one brought in by a using directive, even though
        /// System.Diagnostics is imported above. ObservableCollection raises change notifications,
        /// so anything bound to it sees adds, removes and moves without a manual refresh.
        /// </summary>
        public ObservableCollection<Process> action_flow = new ObservableCollection<Process>(); //to store actions flow
        /// <summary>
        /// Uses the same element type as action_flow but is a separate collection, and both are
        /// created with the field, so neither is null once the window object exists.
        /// </summary>
        public ObservableCollection<Process> mouse_action_list = new ObservableCollection<Process>(); //to store temp mouse actions flow
        private int action_flow_max_item_number = 0;

        private int CLick_Position_Click_Flag = 0;
        private int json_convert_count = 0;
        private Process Last_Process = null;
        private StackPanel Last_StackPanel = null;
        private int Keyboard_Type_Flag = 0;
        private int Keyboard_Advance_Flag = 0;

        private int Dynamic_button_Type_Image_Name = 0;
        private int Dynamic_button_Keystroke_Name = 0;
        private int Dynamic_button_Execute_Command = 0;
        private int Dynamic_button_Receive_Mail = 0;
        private int Dynamic_On_Failure = 0;
        private int avoide_copy = 0;
        public int run = 0; //to trigger last action run in player

        /// <summary>
        /// Neither manager is created here, so both stay null until assigned elsewhere in the
        /// class.
        /// </summary>
        Drag_Drop_Manager<Process> Action_drag_manager;
        Drag_Drop_Manager<Process> action_flow_drag_manager;
        /// <summary>
        /// Point is the System.Windows struct through the alias above, so this and _lastMouseDown
        /// start at (0,0) rather than null.
        /// </summary>
        Point __last_mouse_down;
        /// <summary>
        /// Declared without an initializer, so it is null until assigned.
        /// </summary>
        private ObservableCollection<event_type> _list;
        bool canInitiateDrag = false;
        private bool check_mouse_click = false;
        Process draggedItem;
        Process selected_item_flow;
        Process action_flow_item_remove;
        Process changed_action_data_update;
        private Point _lastMouseDown;
        /// <summary>
        /// DragAdorner comes from the PeltaRio.Adorners namespace and stays null until assigned.
        /// </summary>
        DragAdorner dragAdorner;
        bool action_flow_drag = false;
        public bool attender = false;
        private AdornerLayer layer;

        /// <summary>
        /// These server and login strings all start null, not empty.
        /// </summary>
        public string server_ip=null;
        public string server_address =null;
        public string login_user_email = null;
        public string login_user_name = null;
        public string login_user_id = null;
        private TreeViewItem item_to_be_dragged = null;
        private object last_action_changed = null;
        private TreeViewItem item_to_delete = null;
        private int keyboard_json_status = 0;
        /// <summary>
        /// A class-level field, so its value persists between method calls and starts at 0.
        /// </summary>
        private int i;
    }



}
