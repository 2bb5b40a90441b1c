using Ikc5.TypeLibrary.Autohotkey;
using MouseKeyboardLibrary;
using Newtonsoft.Json;
using PeltaRio.Adorners;
using PeltaRio.Common.Controls;
using PeltaRio.Converters;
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
        public object TreeViewHelper { get; private set; }
        /// <summary>
        /// Typed as Object, so any clicked element fits here. Callers must check or cast the type
        /// before using it, and it is null until the first click.
        /// </summary>
        private Object last_action_clicked = null;

        private int first_time_click = 0;
        private String current_file_loc = null;
        public String last_location_open = null;
        public String current_file_name = null;
        /// <summary>
        /// Starts true, while every int flag below starts at zero and every other bool starts
        /// false. Code that reads it before any assignment sees true.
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
        /// Same element type as action_flow, so items can move between the two collections without
        /// conversion.
        /// </summary>
        public ObservableCollection<Process> mouse_action_list = new ObservableCollection<Process>(); //to store temp mouse actions flow
        /// <summary>
        /// Starts at zero, so a brand-new flow counts from zero.
        /// </summary>
        private int action_flow_max_item_number = 0;

        /// <summary>
        /// These int flags begin at zero. A nonzero value is set only by code that assigns them, so
        /// zero is the state of a freshly built window.
        /// </summary>
        private int CLick_Position_Click_Flag = 0;
        private int json_convert_count = 0;
        private Process Last_Process = null;
        private StackPanel Last_StackPanel = null;
        private int Keyboard_Type_Flag = 0;
        private int Keyboard_Advance_Flag = 0;

        /// <summary>
        /// Counters kept apart for each kind of dynamically added control, so adding one kind does
        /// not shift the count of another.
        /// </summary>
        private int Dynamic_button_Type_Image_Name = 0;
        private int Dynamic_button_Keystroke_Name = 0;
        private int Dynamic_button_Execute_Command = 0;
        private int Dynamic_button_Receive_Mail = 0;
        private int Dynamic_On_Failure = 0;
        /// <summary>
        /// Zero by default, like the other int flags here.
        /// </summary>
        private int avoide_copy = 0;
        public int run = 0; //to trigger last action run in player

        /// <summary>
        /// These drag managers are unassigned at construction, so both are null until something
        /// creates them.
        /// </summary>
        Drag_Drop_Manager<Process> Action_drag_manager;
        Drag_Drop_Manager<Process> action_flow_drag_manager;
        /// <summary>
        /// Two separate last-mouse-down points exist, this one and _lastMouseDown below. Each drag
        /// path must read the one it wrote, or drag distances are measured from the wrong origin.
        /// </summary>
        Point __last_mouse_down;
        private ObservableCollection<event_type> _list;
        /// <summary>
        /// Drag state begins cleared, so no drag can start before a mouse-down has been recorded.
        /// </summary>
        bool canInitiateDrag = false;
        private bool check_mouse_click = false;
        /// <summary>
        /// These Process references are all null until set. A handler that runs before its matching
        /// selection or drag has happened gets null.
        /// </summary>
        Process draggedItem;
        Process selected_item_flow;
        Process action_flow_item_remove;
        Process changed_action_data_update;
        private Point _lastMouseDown;
        /// <summary>
        /// The adorner and its layer are null until a drag creates them, so removal code has to
        /// handle null.
        /// </summary>
        DragAdorner dragAdorner;
        bool action_flow_drag = false;
        /// <summary>
        /// Public and false by default. Other classes can read or change it directly.
        /// </summary>
        public bool attender = false;
        private AdornerLayer layer;

        /// <summary>
        /// Server and login values stay null until assigned after construction. Code that builds
        /// requests or shows user details must handle null before then.
        /// </summary>
        public string server_ip=null;
        public string server_address =null;
        public string login_user_email = null;
        public string login_user_name = null;
        public string login_user_id = null;
        /// <summary>
        /// TreeViewItem references for drag and delete stay null until an item is picked. Clear
        /// them after use, or a later operation acts on a stale item.
        /// </summary>
        private TreeViewItem item_to_be_dragged = null;
        /// <summary>
        /// Object, like last_action_clicked, so it can hold whatever element last changed.
        /// </summary>
        private object last_action_changed = null;
        private TreeViewItem item_to_delete = null;
        /// <summary>
        /// Zero by default, like the other int status flags.
        /// </summary>
        private int keyboard_json_status = 0;
        /// <summary>
        /// This counter is at class scope, not local. Its value carries over between methods and
        /// calls, so every user must set it before relying on it.
        /// </summary>
        private int i;

        /// <summary>
        /// The tray icon and its menu items are declared internal, so other classes in the same
        /// assembly can reach them. They are null until assigned.
        /// </summary>
        internal TaskbarIcon MyNotifyIcon;
        internal ContextMenu icon_menue;
        internal MenuItem icon_dashboard;
        internal MenuItem icon_recorder;
        internal MenuItem icon_logout;
        internal MenuItem icon_exit;
        /// <summary>
        /// From here on, fields name the window's controls, grouped by panel: toolbar, action tree,
        /// flow tree, then one properties console for each action kind. Each group has its own
        /// Advance and On Failure controls. All are null until assigned, so no code may touch them
        /// earlier.
        /// </summary>
        internal Menu User_Manage_Menu;
        internal Button User_Manage_Menu_License;
        internal Button User_Manage_Menu_Logout;
        internal Button New_Button;
        internal Label New;
        internal Button Open_Button;
        internal Label Open;
        internal Button Save_Button;
        internal Label Save;
        internal Button Run_Button;
        internal Label Run;
        internal Button Record_Button;
        internal Label Recording;
        internal Button User_Events_Button;
        internal Label User_Events;
        internal Button Publish_Button;
        internal Label Publish;
        internal Button Settings_Button;
        internal Label Settings;
        internal Button Upload_Button;
        internal Label Upload;
        internal Button User_Manager_Button;
        internal Grid drag_area;
        internal StackPanel Process_stack;
        internal Menu User_Event_Menu;
        internal Button Mouse_position_button;
        internal Menu Recording_Menu;
        internal Button Basic_Recording;
        internal Menu Save_Menu;
        internal Button Save_Menu_Save;
        internal Button Save_Menu_Save_As;
        internal Grid Action_Lable;
        internal Grid Action_Stack;
        internal TreeView main_menu_tree;
        internal Label Actions_Lable;
        internal Grid Action_Flow;
        internal Grid Action_Flow_Stack;
        internal TreeView action_flow_tree;
        internal Label Tree_name;
        /// <summary>
        /// Each action kind has its own properties grid. Mouse, keyboard, date and time,
        /// application, terminal and wait each keep a separate set of wait-time, next-action and
        /// on-failure controls, so a change to one kind's fields does not carry over to the others.
        /// </summary>
        internal Grid Properties_Console;
        internal Grid Properties_Console_Mouse;
        internal StackPanel Mouse_Click;
        internal Button CLick_Position;
        internal Border Mouse_Click_Border;
        internal StackPanel Mouse_Click_Stack;
        internal Label Mouse_Click_Stack_Traget_Label;
        internal Button Mouse_Click_Stack_Menu_Button;
        internal StackPanel Mouse_Click_Stack_Menu_Stack;
        internal Button Mouse_Click_Stack_Menu_Stack_Button_Image;
        internal Button Mouse_Click_Stack_Menu_Stack_Button_Position;
        internal StackPanel Mouse_Click_Stack_Details_Stack;
        internal Label Mouse_Click_Stack_Details_Stack_Path_Label;
        internal TextBox Mouse_Click_Stack_Details_Stack_Path_Textbox;
        internal Label Mouse_Click_Stack_Details_Stack_Coordinates_Label;
        internal Label Mouse_Click_Stack_Details_Stack_Coordinate_xloc_Lable;
        internal TextBox Mouse_Click_Stack_Details_Stack_Coordinates_xloc_Textbox;
        internal Label Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Lable;
        internal TextBox Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Textbox;
        internal Label Mouse_Click_Stack_Details_Stack_ButtonClick_Label;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Button;
        internal StackPanel Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Left;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Middle;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Right;
        internal Label Mouse_Click_Stack_Details_Stack_ButtonType_Label;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Button;
        internal StackPanel Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Single;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Double;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Triple;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Hold;
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Release;
        internal Border Mouse_Move_Border;
        internal StackPanel Mouse_Move_Stack;
        internal Label Mouse_Move_Stack_Traget_Label;
        internal Button Mouse_Move_Stack_Menu_Button;
        internal StackPanel Mouse_Move_Stack_Menu_Stack;
        internal Button Mouse_Move_Stack_Menu_Stack_Button_Image;
        internal Button Mouse_Move_Stack_Menu_Stack_Button_Position;
        internal StackPanel Mouse_Move_Stack_Details_Stack;
        internal Label Mouse_Move_Stack_Details_Stack_Path_Label;
        internal TextBox Mouse_Move_Stack_Details_Stack_Path_Textbox;
        internal Label Mouse_Move_Stack_Details_Stack_Coordinates_Label;
        internal Label Mouse_Move_Stack_Details_Stack_Coordinate_xloc_Lable;
        internal TextBox Mouse_Move_Stack_Details_Stack_Coordinates_xloc_Textbox;
        internal Label Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Lable;
        internal TextBox Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Textbox;
        internal Border Mouse_Drag_Border;
        internal StackPanel Mouse_Drag_Stack;
        internal Label Mouse_Drag_Stack_Traget_Label;
        internal Button Mouse_Drag_Stack_Menu_Button;
        internal StackPanel Mouse_Drag_Stack_Menu_Stack;
        internal Button Mouse_Drag_Stack_Menu_Stack_Button_Image;
        internal Button Mouse_Drag_Stack_Menu_Stack_Button_Position;
        internal StackPanel Mouse_Drag_Stack_Details_Stack;
        internal Label Mouse_Drag_Stack_Details_Stack_From_Coordinate_Label;
        internal Label Mouse_Drag_Stack_Details_Stack_From_Path_Label;
        internal TextBox Mouse_Drag_Stack_Details_Stack_From_Path_Textbox;
        internal Label Mouse_Drag_Stack_Details_Stack_From_Coordinates_Label;
        internal Label Mouse_Drag_Stack_Details_Stack_From_Coordinate_xloc_Lable;
        internal TextBox Mouse_Drag_Stack_Details_Stack_From_Coordinates_xloc_Textbox;
        /// <summary>
        /// Field names here, including odd spellings such as Draag, Scoll and Traget, must stay
        /// exactly as written. Any other code that refers to these names must match them.
        /// </summary>
        internal Label Mouse_Draag_Stack_Details_Stack_From_Coordinates_yloc_Lable;
        internal TextBox Mouse_Drag_Stack_Details_Stack_From_Coordinates_yloc_Textbox;
        internal Label Mouse_Drag_Stack_Details_Stack_To_Coordinate_Label;
        internal Label Mouse_Drag_Stack_Details_Stack_To_Path_Label;
        internal TextBox Mouse_Drag_Stack_Details_Stack_To_Path_Textbox;
        internal Label Mouse_Drag_Stack_Details_Stack_To_Coordinates_Label;
        internal Label Mouse_Drag_Stack_Details_Stack_To_Coordinate_xloc_Lable;
        internal TextBox Mouse_Drag_Stack_Details_Stack_To_Coordinates_xloc_Textbox;
        internal Label Mouse_Draag_Stack_Details_Stack_To_Coordinates_yloc_Lable;
        internal TextBox Mouse_Drag_Stack_Details_Stack_To_Coordinates_yloc_Textbox;
        internal Border Mouse_Scroll_Border;
        internal StackPanel Mouse_Scoll_Stack;
        internal Label Mouse_Scoll_Stack_Traget_Label;
        internal Button Mouse_Scoll_Stack_Menu_Button;
        internal StackPanel Mouse_Scoll_Stack_Menu_Stack;
        internal Button Mouse_Scoll_Stack_Menu_Stack_Button_Image;
        internal Button Mouse_Scoll_Stack_Menu_Stack_Button_Position;
        internal StackPanel Mouse_Scoll_Stack_Details_Stack;
        internal Label Mouse_Scoll_Stack_Details_Stack_Path_Label;
        internal TextBox Mouse_Scoll_Stack_Details_Stack_Path_Textbox;
        internal Label Mouse_Scoll_Stack_Details_Stack_Coordinates_Label;
        internal Label Mouse_Scoll_Stack_Details_Stack_Coordinate_xloc_Lable;
        internal TextBox Mouse_Scoll_Stack_Details_Stack_Coordinates_xloc_Textbox;
        internal Label Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Lable;
        internal TextBox Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Textbox;
        internal Label Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label;
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button;
        internal StackPanel Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack;
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Left;
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Up;
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Right;
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Down;
        internal Label Mouse_Scroll_Stack_Details_Stack_ScrollLines_Label;
        internal TextBox Mouse_Scroll_Stack_Details_Stack_ScrollLines_Textbox;
        internal Button CLick_Position_Advance;
        internal Border Mouse_Advance_Border;
        internal StackPanel Mouse_Click_Position_Advance;
        internal Label Click_Position_Wait_Time_Lable;
        internal TextBox Click_Position_Wait_Time;
        internal Label Click_Position_Next_Action_Lable;
        internal TextBox Click_Position_Next_Action;
        internal Button CLick_Position_On_Failure;
        internal Border Mouse_On_Failure_Border;
        internal StackPanel Mouse_Click_On_Failure;
        internal Button Mouse_Click_On_Failure_Add;
        /// <summary>
        /// Every On Failure menu repeats the same items: Select, NextAction, WaitTime, Retry,
        /// SearchonWindows and MessageBox. Adding a choice to one kind means adding it to each
        /// kind's menu separately.
        /// </summary>
        internal Menu Mouse_Click_On_Failure_Menu;
        internal MenuItem Mouse_Click_On_Failure_Menu_Select;
        internal MenuItem Mouse_Click_On_Failure_Menu_NextAction;
        internal MenuItem Mouse_Click_On_Failure_Menu_WaitTime;
        internal MenuItem Mouse_Click_On_Failure_Menu_Retry;
        internal MenuItem Mouse_Click_On_Failure_Menu_SearchonWindows;
        internal MenuItem Mouse_Click_On_Failure_Menu_MessageBox;
        internal TextBox Mouse_Click_On_Failure_Value_Text;
        internal Grid Properties_Console_Keyboard;
        internal StackPanel Keyboard;
        internal Button Keyboard_Type_Button;
        internal Border Keyboard_Type_On_Image_Border;
        internal StackPanel Keyboard_Type_On_Image_Stackpanel;
        internal Button New_Keyboard_Type_Add;
        internal Grid Keyboard_Type_On_Image;
        internal Menu keyboard_type_select_menu;
        internal MenuItem keyboard_type_select_menu_Select;
        internal MenuItem keyboard_type_select_menu_single;
        internal MenuItem keyboard_type_select_menu_double;
        internal Label Keyboard_type_img_path_Lable;
        internal TextBox Keyboard_type_img_path;
        internal Label Keyboard_type_img_Value_Lable;
        internal TextBox Keyboard_type_img_Value;
        internal Label Keyboard_type_img_Location_Lable;
        internal WrapPanel keyboard_type_wrap;
        internal Label Keyboard_type_img_x_loc_Lable;
        internal TextBox Keyboard_type_img_x_loc_Value;
        internal Label Keyboard_type_img_y_loc_Lable;
        internal TextBox Keyboard_type_img_y_loc_Value;
        internal Border Keyboard_Keystroke_Border;
        internal StackPanel Keyboard_Keystroke_Stackpanel;
        internal Button New_Keyboard_Keystroke_Add;
        internal Grid Keyboard_Keystroke;
        internal Menu keyboard_Keystroke_select_menu;
        internal MenuItem keyboard_Keystroke_select_menu_Select;
        internal MenuItem keyboard_Keystroke_select_menu_type;
        internal MenuItem keyboard_Keystroke_select_menu_press;
        internal MenuItem keyboard_Keystroke_select_menu_command;
        internal Label Keyboard_Keystroke_command_Lable;
        internal TextBox Keyboard_Keystroke_command;
        internal Label Keyboard_Keystroke_press_count_Lable;
        internal TextBox Keyboard_Keystroke_press_count;
        internal Button Keyboard_Advance_Button;
        internal Border Keyboard_Advance_Border;
        internal StackPanel Keyboard_Advance;
        internal Label Keyboard_Advance_Wait_Time_Lable;
        internal TextBox Keyboard_Advance_Wait_Time;
        internal Label Keyboard_Advance_Next_Action_Lable;
        internal TextBox Keyboard_Advance_Next_Action;
        internal Button Keyboard_On_Failure_Button;
        internal Border Keyboard_On_Failure_Border;
        internal StackPanel Keyboard_On_Failure;
        internal Button Keyboard_On_Failure_Add;
        internal Menu Keyboard_On_Failure_Menu;
        internal MenuItem Keyboard_On_Failure_Menu_Select;
        internal MenuItem Keyboard_On_Failure_Menu_NextAction;
        internal MenuItem Keyboard_On_Failure_Menu_WaitTime;
        internal MenuItem Keyboard_On_Failure_Menu_Retry;
        internal MenuItem Keyboard_On_Failure_Menu_SearchonWindows;
        internal MenuItem Keyboard_On_Failure_Menu_MessageBox;
        internal TextBox Keyboard_On_Failure_Value;
        internal Grid Properties_Console_DateTime;
        internal StackPanel DateTime_Click;
        internal Button DateTime_Button;
        internal Border DateTime_Border;
        internal StackPanel DateTime_Stack;
        internal Label DateTime_Stack_Label;
        internal Button DateTime_Stack_Button;
        internal StackPanel DateTime_Stack_Button_Stack;
        internal Button DateTime_Stack_Button_Stack_Date;
        internal Button DateTime_Stack_Button_Stack_Time;
        internal Button DateTime_Stack_Button_Stack_DateTime;
        internal Button DateTime_Stack_Button_Stack_CompleteDateTime;
        internal Button DateTime_Stack_Button_Stack_Day;
        internal Button DateTime_Stack_Button_Stack_Year;
        internal Button DateTime_Stack_Button_Stack_Month;
        internal Button DateTime_Stack_Button_Stack_TimeStamp;
        internal Button DateTime_Advance_Button;
        internal StackPanel DateTime_Advance_Stack;
        internal Label DateTime_Advance_Wait_Label;
        internal TextBox DateTime_Advance_Wait_Textbox;
        internal Label DateTime_Advance_Next_Action_Lable;
        internal TextBox DateTime_Advance_Next_Action_Textbox;
        internal Button DateTime_On_Failure_Button;
        internal Border DateTime_On_Failure_Border;
        internal StackPanel DateTime_On_Failure_Stack;
        internal Button DateTime_On_Failure_Add;
        internal Menu DateTime_On_Failure_Menu;
        internal MenuItem DateTime_On_Failure_Menu_Select;
        internal MenuItem DateTime_On_Failure_Menu_NextAction;
        internal MenuItem DateTime_On_Failure_Menu_WaitTime;
        internal MenuItem DateTime_On_Failure_Menu_Retry;
        internal MenuItem DateTime_On_Failure_Menu_SearchonWindows;
        internal MenuItem DateTime_On_Failure_Menu_MessageBox;
        internal TextBox DateTime_On_Failure_Value;
        internal Grid Properties_Console_Application;
        internal StackPanel Appplication_Click;
        internal Button Application_Button;
        internal Border Launch_Application_Border;
        internal StackPanel Launch_Application_Stack;
        internal Label Launch_Application_Stack_Path_Label;
        internal TextBox Launch_Application_Stack_Path_Textbox;
        internal Border Get_Window_Name_Border;
        internal StackPanel Get_Window_Name_Stack;
        internal Label Get_Window_Name_Stack_Label;
        internal Border Windows_Operation_Border;
        internal StackPanel Windows_Operation_Stack;
        internal Label Windows_Operation_Stack_Action_Label;
        internal Button Windows_Operation_Stack_Menu_Button;
        internal StackPanel Windows_Operation_Stack_Menu_Stack;
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Minimize;
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Maximize;
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Close;
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Restore;
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Move;
        internal Label Windows_Operation_Stack_Move_To_Label;
        internal Button Windows_Operation_Stack_Move_To_Menu_Button;
        internal StackPanel Windows_Operation_Stack_Move_To_Menu_Stack;
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Left;
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Right;
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Up;
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Down;
        internal Button Application_Advance_Button;
        internal StackPanel Application_Advance_Stack;
        internal Label Application_Advance_Wait_Label;
        internal TextBox Application_Advance_Wait_Textbox;
        internal Label Application_Advance_Next_Action_Lable;
        internal TextBox Application_Advance_Next_Action_Textbox;
        internal Button Application_On_Failure_Button;
        internal Border Application_On_Failure_Border;
        internal StackPanel Application_On_Failure_Stack;
        internal Button Application_On_Failure_Add;
        internal Menu Application_On_Failure_Menu;
        internal MenuItem Application_On_Failure_Menu_Select;
        internal MenuItem Application_On_Failure_Menu_NextAction;
        internal MenuItem Application_On_Failure_Menu_WaitTime;
        internal MenuItem Application_On_Failure_Menu_Retry;
        internal MenuItem Application_On_Failure_Menu_SearchonWindows;
        internal MenuItem Application_On_Failure_Menu_MessageBox;
        internal TextBox Application_On_Failure_Value;
        internal Grid Properties_Console_Terminal;
        internal StackPanel Trminal_Click;
        internal Button Terminal_Button;
        internal Border Open_Terminal_Border;
        internal StackPanel Open_Terminal_Stack;
        internal Label Open_Terminal_Stack_Path_Label;
        internal Border Execute_Command_Border;
        internal StackPanel Execute_Command_Stack;
        internal Button Execute_Command_Stack_Add;
        internal Label Execute_Command_Stack_Action_Label;
        internal TextBox Execute_Command_Stack_Action_Textbox;
        internal Button Teminal_Advance_Button;
        internal StackPanel Terminal_Advance_Stack;
        internal Label Terminal_Advance_Wait_Label;
        internal TextBox Terminal_Advance_Wait_Textbox;
        internal Label Terminal_Advance_Next_Action_Lable;
        internal TextBox Terminal_Advance_Next_Action_Textbox;
        internal Button Terminal_On_Failure_Button;
        internal StackPanel Terminal_On_Failure_Stack;
        internal Button Terminal_On_Failure_Add;
        internal Menu Terminal_On_Failure_Menu;
        internal MenuItem Terminal_On_Failure_Menu_Select;
        internal MenuItem Terminal_On_Failure_Menu_NextAction;
        internal MenuItem Terminal_On_Failure_Menu_WaitTime;
        internal MenuItem Terminal_On_Failure_Menu_Retry;
        internal MenuItem Terminal_On_Failure_Menu_SearchonWindows;
        internal MenuItem Terminal_On_Failure_Menu_MessageBox;
        internal TextBox Terminal_On_Failure_Value;
        internal Grid Properties_Console_Wait;
        internal StackPanel Wait_Click;
        internal Button Wait_Button;
        internal Border Wait_wait_Border;
        internal StackPanel WaitWait_Stack;
        internal Label WaitWait_Stack_Label;
        internal TextBox WaitWait_Stack_Textbox;
        internal Border Wait_for_image_Border;
        internal StackPanel WaitForImage_Stack;
        internal Label WaitForImage_Stack_Label;
        internal TextBox WaitForImage_Stack_Textbox;
        internal Button Wait_Advance_Button;
        internal StackPanel Wait_Advance_Stack;
        internal Label Wait_Advance_Wait_Label;
        internal TextBox Wait_Advance_Wait_Textbox;
        internal Label Wait_Advance_Next_Action_Lable;
        internal TextBox Wait_Advance_Next_Action_Textbox;
        internal Button Wait_On_Failure_Button;
        internal StackPanel Wait_On_Failure_Stack;
        internal Button Wait_On_Failure_Add;
        internal Menu Wait_On_Failure_Menu;
        internal MenuItem Wait_On_Failure_Menu_Select;
        internal MenuItem Wait_On_Failure_Menu_NextAction;
        internal MenuItem Wait_On_Failure_Menu_WaitTime;
        internal MenuItem Wait_On_Failure_Menu_Retry;
        internal MenuItem Wait_On_Failure_Menu_SearchonWindows;
        internal MenuItem Wait_On_Failure_Menu_MessageBox;
        internal TextBox Wait_On_Failure_Value;
    }



}
