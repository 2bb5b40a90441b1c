/*
 * Declares the main window's WPF controls as internal fields and attaches their event handlers.
 * Each field is created by a field initializer, so every control exists before any constructor
 * body runs. This file sets none of their properties and adds none of them to a parent. The
 * regions cover the window frame, tray icon and toolbar, the two action trees, and six property
 * pages: mouse, keyboard, date and time, application, terminal and wait. Most pages repeat one
 * pattern: a section of choice buttons, an Advance block and an On-Failure menu.
 * ConnectLayoutEvents must run once per window, because a second call would subscribe every
 * handler again.
 */
using System.Windows;
using System.Windows.Controls;
using Hardcodet.Wpf.TaskbarNotification;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {

        #region ======== Window frame, tray icon and toolbar ========
        /// <summary>
        /// Root grid of the window. ConnectLayoutEvents attaches
        /// Menu_Collapse_All_MouseLeftButtonDown to its MouseDown, the same handler it also
        /// attaches to the toolbar grid, the drag area, both trees and the properties grid. The
        /// fields are internal and not readonly, so any code in the assembly can replace them. A
        /// control assigned to a field after ConnectLayoutEvents has run carries none of its
        /// subscriptions.
        /// </summary>
        internal Grid Main_Grid = new Grid();
        /// <summary>
        /// Tray icon from the Hardcodet.Wpf.TaskbarNotification library. ConnectLayoutEvents wires
        /// Click on the four icon_* menu items below, but this file neither places them in
        /// icon_menue nor assigns icon_menue to this icon.
        /// </summary>
        internal TaskbarIcon MyNotifyIcon = new TaskbarIcon();
        internal ContextMenu icon_menue = new ContextMenu();
        /// <summary>
        /// Four tray entries. icon_logout is wired to Logout_Button_Click, the same handler as
        /// User_Manage_Menu_Logout, so logging out from the tray and from the user menu runs
        /// identical code.
        /// </summary>
        internal MenuItem icon_dashboard = new MenuItem();
        internal MenuItem icon_recorder = new MenuItem();
        internal MenuItem icon_logout = new MenuItem();
        internal MenuItem icon_exit = new MenuItem();
        /// <summary>
        /// The two buttons under User_Manage_Menu go to License_Button_Click and
        /// Logout_Button_Click. The Menu itself gets no handler. User_Manager_Button on the toolbar
        /// has its own separate handler.
        /// </summary>
        internal Menu User_Manage_Menu = new Menu();
        internal Button User_Manage_Menu_License = new Button();
        internal Button User_Manage_Menu_Logout = new Button();
        /// <summary>
        /// Toolbar controls come in Button and Label pairs sharing a base name, for example
        /// New_Button with New and Record_Button with Recording. Only the Buttons receive Click
        /// handlers in ConnectLayoutEvents. The Labels and the Toolbar_Grid's children get none,
        /// apart from the grid's collapse handler on MouseDown.
        /// </summary>
        internal Grid Toolbar_Grid = new Grid();
        internal Button New_Button = new Button();
        internal Label New = new Label();
        internal Button Open_Button = new Button();
        internal Label Open = new Label();
        internal Button Save_Button = new Button();
        internal Label Save = new Label();
        internal Button Run_Button = new Button();
        internal Label Run = new Label();
        internal Button Record_Button = new Button();
        internal Label Recording = new Label();
        internal Button User_Events_Button = new Button();
        internal Label User_Events = new Label();
        internal Button Publish_Button = new Button();
        internal Label Publish = new Label();
        internal Button Settings_Button = new Button();
        internal Label Settings = new Label();
        internal Button Upload_Button = new Button();
        internal Label Upload = new Label();
        /// <summary>
        /// Unlike the toolbar buttons above it, User_Manager_Button has no matching Label field.
        /// </summary>
        internal Button User_Manager_Button = new Button();
        /// <summary>
        /// drag_area receives DragEnter and DragOver handlers plus the shared collapse handler on
        /// MouseDown. WPF raises DragEnter and DragOver only on an element whose AllowDrop is true,
        /// and this file does not set AllowDrop.
        /// </summary>
        internal Grid drag_area = new Grid();
        internal StackPanel Process_stack = new StackPanel();
        /// <summary>
        /// Three Menu fields, each followed by its buttons: Mouse_position_button, Basic_Recording,
        /// and the pair Save_Menu_Save and Save_Menu_Save_As. Only the buttons get Click handlers,
        /// and Basic_Recording shares its handler with the toolbar Record_Button.
        /// </summary>
        internal Menu User_Event_Menu = new Menu();
        internal Button Mouse_position_button = new Button();
        internal Menu Recording_Menu = new Menu();
        internal Button Basic_Recording = new Button();
        /// <summary>
        /// Both save buttons have their own handlers. Save_Menu_Save goes to Save_Button_Click,
        /// while the toolbar Save_Button goes to Save_Button_Menu_Click, so the two buttons do not
        /// share a handler.
        /// </summary>
        internal Menu Save_Menu = new Menu();
        internal Button Save_Menu_Save = new Button();
        internal Button Save_Menu_Save_As = new Button();
        #endregion

        #region ======== Action lists ========
        /// <summary>
        /// Action lists region: two TreeViews, main_menu_tree and action_flow_tree, with the grids
        /// and labels around them. Each field here that ConnectLayoutEvents touches gets the
        /// collapse handler on MouseDown. action_flow_tree also gets MouseLeftButtonUp and
        /// MouseMove handlers. Action_Stack and Action_Flow_Stack are not the same field; only
        /// Action_Flow_Stack is wired.
        /// </summary>
        internal Grid Action_Lable = new Grid();
        internal Grid Action_Stack = new Grid();
        internal TreeView main_menu_tree = new TreeView();
        internal Label Actions_Lable = new Label();
        internal Grid Action_Flow = new Grid();
        internal Grid Action_Flow_Stack = new Grid();
        internal TreeView action_flow_tree = new TreeView();
        internal Label Tree_name = new Label();
        /// <summary>
        /// Properties_Console is the only property grid given a handler here. The six
        /// Properties_Console_* grids that open the following regions (Mouse, Keyboard, DateTime,
        /// Application, Terminal, Wait) get none.
        /// </summary>
        internal Grid Properties_Console = new Grid();
        #endregion

        #region ======== Mouse properties ========
        /// <summary>
        /// Mouse page: four bordered sections for click, move, drag and scroll. Each section has a
        /// StackPanel, a Traget label, a Menu_Button, a Menu_Stack with Image and Position buttons,
        /// and a Details_Stack of labels and TextBoxes. Every Menu_Button, Image and Position
        /// button has its own handler, and none of these handlers is shared between sections.
        /// </summary>
        internal Grid Properties_Console_Mouse = new Grid();
        internal StackPanel Mouse_Click = new StackPanel();
        /// <summary>
        /// CLick_Position gets CLick_Position_Click. The Mouse_Click StackPanel above it gets no
        /// handler.
        /// </summary>
        internal Button CLick_Position = new Button();
        internal Border Mouse_Click_Border = new Border();
        internal StackPanel Mouse_Click_Stack = new StackPanel();
        internal Label Mouse_Click_Stack_Traget_Label = new Label();
        internal Button Mouse_Click_Stack_Menu_Button = new Button();
        internal StackPanel Mouse_Click_Stack_Menu_Stack = new StackPanel();
        internal Button Mouse_Click_Stack_Menu_Stack_Button_Image = new Button();
        internal Button Mouse_Click_Stack_Menu_Stack_Button_Position = new Button();
        internal StackPanel Mouse_Click_Stack_Details_Stack = new StackPanel();
        internal Label Mouse_Click_Stack_Details_Stack_Path_Label = new Label();
        /// <summary>
        /// The path and x/y coordinate TextBoxes in the details stacks get no TextChanged handler
        /// in ConnectLayoutEvents.
        /// </summary>
        internal TextBox Mouse_Click_Stack_Details_Stack_Path_Textbox = new TextBox();
        internal Label Mouse_Click_Stack_Details_Stack_Coordinates_Label = new Label();
        internal Label Mouse_Click_Stack_Details_Stack_Coordinate_xloc_Lable = new Label();
        internal TextBox Mouse_Click_Stack_Details_Stack_Coordinates_xloc_Textbox = new TextBox();
        internal Label Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Lable = new Label();
        internal TextBox Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Textbox = new TextBox();
        internal Label Mouse_Click_Stack_Details_Stack_ButtonClick_Label = new Label();
        /// <summary>
        /// ButtonClick choice: one Button with its own handler, plus a StackPanel of Left, Middle
        /// and Right buttons. Each of the three has a separate handler, so adding a fourth choice
        /// needs a new field and a new subscription.
        /// </summary>
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Button = new Button();
        internal StackPanel Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack = new StackPanel();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Left = new Button();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Middle = new Button();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Right = new Button();
        internal Label Mouse_Click_Stack_Details_Stack_ButtonType_Label = new Label();
        /// <summary>
        /// ButtonType choice follows the same shape as ButtonClick, with five choice buttons:
        /// Single, Double, Triple, Hold and Release, each wired to its own handler.
        /// </summary>
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Button = new Button();
        internal StackPanel Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack = new StackPanel();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Single = new Button();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Double = new Button();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Triple = new Button();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Hold = new Button();
        internal Button Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Release = new Button();
        /// <summary>
        /// Move section: the same layout as the click section up to the coordinates, with a path
        /// TextBox and x/y TextBoxes but no ButtonClick or ButtonType choices.
        /// </summary>
        internal Border Mouse_Move_Border = new Border();
        internal StackPanel Mouse_Move_Stack = new StackPanel();
        internal Label Mouse_Move_Stack_Traget_Label = new Label();
        internal Button Mouse_Move_Stack_Menu_Button = new Button();
        internal StackPanel Mouse_Move_Stack_Menu_Stack = new StackPanel();
        internal Button Mouse_Move_Stack_Menu_Stack_Button_Image = new Button();
        internal Button Mouse_Move_Stack_Menu_Stack_Button_Position = new Button();
        internal StackPanel Mouse_Move_Stack_Details_Stack = new StackPanel();
        internal Label Mouse_Move_Stack_Details_Stack_Path_Label = new Label();
        internal TextBox Mouse_Move_Stack_Details_Stack_Path_Textbox = new TextBox();
        internal Label Mouse_Move_Stack_Details_Stack_Coordinates_Label = new Label();
        internal Label Mouse_Move_Stack_Details_Stack_Coordinate_xloc_Lable = new Label();
        internal TextBox Mouse_Move_Stack_Details_Stack_Coordinates_xloc_Textbox = new TextBox();
        internal Label Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Lable = new Label();
        internal TextBox Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Textbox = new TextBox();
        /// <summary>
        /// Drag section: two coordinate sets, From and To, each with a path TextBox and x and y
        /// TextBoxes. The two y labels are spelled Mouse_Draag_, so lookups by the Mouse_Drag_
        /// prefix miss them.
        /// </summary>
        internal Border Mouse_Drag_Border = new Border();
        internal StackPanel Mouse_Drag_Stack = new StackPanel();
        internal Label Mouse_Drag_Stack_Traget_Label = new Label();
        internal Button Mouse_Drag_Stack_Menu_Button = new Button();
        internal StackPanel Mouse_Drag_Stack_Menu_Stack = new StackPanel();
        internal Button Mouse_Drag_Stack_Menu_Stack_Button_Image = new Button();
        internal Button Mouse_Drag_Stack_Menu_Stack_Button_Position = new Button();
        internal StackPanel Mouse_Drag_Stack_Details_Stack = new StackPanel();
        internal Label Mouse_Drag_Stack_Details_Stack_From_Coordinate_Label = new Label();
        internal Label Mouse_Drag_Stack_Details_Stack_From_Path_Label = new Label();
        internal TextBox Mouse_Drag_Stack_Details_Stack_From_Path_Textbox = new TextBox();
        internal Label Mouse_Drag_Stack_Details_Stack_From_Coordinates_Label = new Label();
        internal Label Mouse_Drag_Stack_Details_Stack_From_Coordinate_xloc_Lable = new Label();
        internal TextBox Mouse_Drag_Stack_Details_Stack_From_Coordinates_xloc_Textbox = new TextBox();
        internal Label Mouse_Draag_Stack_Details_Stack_From_Coordinates_yloc_Lable = new Label();
        internal TextBox Mouse_Drag_Stack_Details_Stack_From_Coordinates_yloc_Textbox = new TextBox();
        internal Label Mouse_Drag_Stack_Details_Stack_To_Coordinate_Label = new Label();
        internal Label Mouse_Drag_Stack_Details_Stack_To_Path_Label = new Label();
        internal TextBox Mouse_Drag_Stack_Details_Stack_To_Path_Textbox = new TextBox();
        internal Label Mouse_Drag_Stack_Details_Stack_To_Coordinates_Label = new Label();
        internal Label Mouse_Drag_Stack_Details_Stack_To_Coordinate_xloc_Lable = new Label();
        internal TextBox Mouse_Drag_Stack_Details_Stack_To_Coordinates_xloc_Textbox = new TextBox();
        internal Label Mouse_Draag_Stack_Details_Stack_To_Coordinates_yloc_Lable = new Label();
        internal TextBox Mouse_Drag_Stack_Details_Stack_To_Coordinates_yloc_Textbox = new TextBox();
        /// <summary>
        /// Scroll section: the border and the four direction and lines fields use the Mouse_Scroll_
        /// prefix, while the stacks, menu and coordinate fields use Mouse_Scoll_. Both prefixes
        /// belong to this one section.
        /// </summary>
        internal Border Mouse_Scroll_Border = new Border();
        internal StackPanel Mouse_Scoll_Stack = new StackPanel();
        internal Label Mouse_Scoll_Stack_Traget_Label = new Label();
        internal Button Mouse_Scoll_Stack_Menu_Button = new Button();
        internal StackPanel Mouse_Scoll_Stack_Menu_Stack = new StackPanel();
        internal Button Mouse_Scoll_Stack_Menu_Stack_Button_Image = new Button();
        internal Button Mouse_Scoll_Stack_Menu_Stack_Button_Position = new Button();
        internal StackPanel Mouse_Scoll_Stack_Details_Stack = new StackPanel();
        internal Label Mouse_Scoll_Stack_Details_Stack_Path_Label = new Label();
        internal TextBox Mouse_Scoll_Stack_Details_Stack_Path_Textbox = new TextBox();
        internal Label Mouse_Scoll_Stack_Details_Stack_Coordinates_Label = new Label();
        internal Label Mouse_Scoll_Stack_Details_Stack_Coordinate_xloc_Lable = new Label();
        internal TextBox Mouse_Scoll_Stack_Details_Stack_Coordinates_xloc_Textbox = new TextBox();
        internal Label Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Lable = new Label();
        internal TextBox Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Textbox = new TextBox();
        internal Label Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label = new Label();
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button = new Button();
        /// <summary>
        /// Four direction buttons, Left, Up, Right and Down, each with its own handler, under a
        /// ScrollDirection button that has a separate handler. The ScrollLines TextBox gets no
        /// handler here.
        /// </summary>
        internal StackPanel Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack = new StackPanel();
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Left = new Button();
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Up = new Button();
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Right = new Button();
        internal Button Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Down = new Button();
        internal Label Mouse_Scroll_Stack_Details_Stack_ScrollLines_Label = new Label();
        internal TextBox Mouse_Scroll_Stack_Details_Stack_ScrollLines_Textbox = new TextBox();
        /// <summary>
        /// Advance block of the mouse page. The toggle button CLick_Position_Advance has its own
        /// handler. The Border holds a StackPanel with wait-time and next-action TextBoxes, neither
        /// of which is wired here.
        /// </summary>
        internal Button CLick_Position_Advance = new Button();
        internal Border Mouse_Advance_Border = new Border();
        internal StackPanel Mouse_Click_Position_Advance = new StackPanel();
        internal Label Click_Position_Wait_Time_Lable = new Label();
        internal TextBox Click_Position_Wait_Time = new TextBox();
        internal Label Click_Position_Next_Action_Lable = new Label();
        internal TextBox Click_Position_Next_Action = new TextBox();
        /// <summary>
        /// On-Failure block: a toggle button, a Border, a StackPanel with an Add button, a Menu of
        /// six MenuItems and a value TextBox. The keyboard, date and time, application, terminal
        /// and wait pages repeat it under their own prefixes.
        /// </summary>
        internal Button CLick_Position_On_Failure = new Button();
        internal Border Mouse_On_Failure_Border = new Border();
        internal StackPanel Mouse_Click_On_Failure = new StackPanel();
        internal Button Mouse_Click_On_Failure_Add = new Button();
        /// <summary>
        /// The six MenuItems of this menu are Select, NextAction, WaitTime, Retry, SearchonWindows
        /// and MessageBox. Their handlers are shared across all six pages, as ConnectLayoutEvents
        /// shows.
        /// </summary>
        internal Menu Mouse_Click_On_Failure_Menu = new Menu();
        internal MenuItem Mouse_Click_On_Failure_Menu_Select = new MenuItem();
        internal MenuItem Mouse_Click_On_Failure_Menu_NextAction = new MenuItem();
        internal MenuItem Mouse_Click_On_Failure_Menu_WaitTime = new MenuItem();
        internal MenuItem Mouse_Click_On_Failure_Menu_Retry = new MenuItem();
        internal MenuItem Mouse_Click_On_Failure_Menu_SearchonWindows = new MenuItem();
        internal MenuItem Mouse_Click_On_Failure_Menu_MessageBox = new MenuItem();
        /// <summary>
        /// This page's value box carries a _Text suffix. The other five pages name theirs
        /// *_On_Failure_Value, and none of the six gets a handler here.
        /// </summary>
        internal TextBox Mouse_Click_On_Failure_Value_Text = new TextBox();
        #endregion

        #region ======== Keyboard properties ========
        /// <summary>
        /// Keyboard page: two bordered sections, type-on-image and keystroke. Each has a
        /// StackPanel, an Add button, a Grid and a Menu of choice items, followed by Advance and
        /// On-Failure blocks shaped like the mouse page.
        /// </summary>
        internal Grid Properties_Console_Keyboard = new Grid();
        internal StackPanel Keyboard = new StackPanel();
        internal Button Keyboard_Type_Button = new Button();
        internal Border Keyboard_Type_On_Image_Border = new Border();
        internal StackPanel Keyboard_Type_On_Image_Stackpanel = new StackPanel();
        internal Button New_Keyboard_Type_Add = new Button();
        internal Grid Keyboard_Type_On_Image = new Grid();
        /// <summary>
        /// Three type-on-image menu items, Select, single and double, each with its own handler.
        /// The path, value and x/y TextBoxes that follow get none.
        /// </summary>
        internal Menu keyboard_type_select_menu = new Menu();
        internal MenuItem keyboard_type_select_menu_Select = new MenuItem();
        internal MenuItem keyboard_type_select_menu_single = new MenuItem();
        internal MenuItem keyboard_type_select_menu_double = new MenuItem();
        internal Label Keyboard_type_img_path_Lable = new Label();
        internal TextBox Keyboard_type_img_path = new TextBox();
        internal Label Keyboard_type_img_Value_Lable = new Label();
        internal TextBox Keyboard_type_img_Value = new TextBox();
        internal Label Keyboard_type_img_Location_Lable = new Label();
        /// <summary>
        /// keyboard_type_wrap is a WrapPanel declared between the location label and the x/y label
        /// and TextBox pairs.
        /// </summary>
        internal WrapPanel keyboard_type_wrap = new WrapPanel();
        internal Label Keyboard_type_img_x_loc_Lable = new Label();
        internal TextBox Keyboard_type_img_x_loc_Value = new TextBox();
        internal Label Keyboard_type_img_y_loc_Lable = new Label();
        internal TextBox Keyboard_type_img_y_loc_Value = new TextBox();
        internal Border Keyboard_Keystroke_Border = new Border();
        internal StackPanel Keyboard_Keystroke_Stackpanel = new StackPanel();
        internal Button New_Keyboard_Keystroke_Add = new Button();
        internal Grid Keyboard_Keystroke = new Grid();
        /// <summary>
        /// Four keystroke menu items, Select, type, press and command, each with its own handler.
        /// The command and press-count TextBoxes below get none.
        /// </summary>
        internal Menu keyboard_Keystroke_select_menu = new Menu();
        internal MenuItem keyboard_Keystroke_select_menu_Select = new MenuItem();
        internal MenuItem keyboard_Keystroke_select_menu_type = new MenuItem();
        internal MenuItem keyboard_Keystroke_select_menu_press = new MenuItem();
        internal MenuItem keyboard_Keystroke_select_menu_command = new MenuItem();
        internal Label Keyboard_Keystroke_command_Lable = new Label();
        internal TextBox Keyboard_Keystroke_command = new TextBox();
        internal Label Keyboard_Keystroke_press_count_Lable = new Label();
        internal TextBox Keyboard_Keystroke_press_count = new TextBox();
        /// <summary>
        /// Keyboard Advance and On-Failure blocks. They mirror the mouse page, with a Border field
        /// for each and the same six shared failure handlers.
        /// </summary>
        internal Button Keyboard_Advance_Button = new Button();
        internal Border Keyboard_Advance_Border = new Border();
        internal StackPanel Keyboard_Advance = new StackPanel();
        internal Label Keyboard_Advance_Wait_Time_Lable = new Label();
        internal TextBox Keyboard_Advance_Wait_Time = new TextBox();
        internal Label Keyboard_Advance_Next_Action_Lable = new Label();
        internal TextBox Keyboard_Advance_Next_Action = new TextBox();
        internal Button Keyboard_On_Failure_Button = new Button();
        internal Border Keyboard_On_Failure_Border = new Border();
        internal StackPanel Keyboard_On_Failure = new StackPanel();
        internal Button Keyboard_On_Failure_Add = new Button();
        internal Menu Keyboard_On_Failure_Menu = new Menu();
        internal MenuItem Keyboard_On_Failure_Menu_Select = new MenuItem();
        internal MenuItem Keyboard_On_Failure_Menu_NextAction = new MenuItem();
        internal MenuItem Keyboard_On_Failure_Menu_WaitTime = new MenuItem();
        internal MenuItem Keyboard_On_Failure_Menu_Retry = new MenuItem();
        internal MenuItem Keyboard_On_Failure_Menu_SearchonWindows = new MenuItem();
        internal MenuItem Keyboard_On_Failure_Menu_MessageBox = new MenuItem();
        internal TextBox Keyboard_On_Failure_Value = new TextBox();
        #endregion

        #region ======== Date and time properties ========
        /// <summary>
        /// Date and time page: one bordered section whose DateTime_Stack_Button has its own
        /// handler. Below it sit eight format buttons, each with a separate handler: Date, Time,
        /// DateTime, CompleteDateTime, Day, Year, Month and TimeStamp.
        /// </summary>
        internal Grid Properties_Console_DateTime = new Grid();
        internal StackPanel DateTime_Click = new StackPanel();
        internal Button DateTime_Button = new Button();
        internal Border DateTime_Border = new Border();
        internal StackPanel DateTime_Stack = new StackPanel();
        internal Label DateTime_Stack_Label = new Label();
        internal Button DateTime_Stack_Button = new Button();
        internal StackPanel DateTime_Stack_Button_Stack = new StackPanel();
        internal Button DateTime_Stack_Button_Stack_Date = new Button();
        internal Button DateTime_Stack_Button_Stack_Time = new Button();
        internal Button DateTime_Stack_Button_Stack_DateTime = new Button();
        internal Button DateTime_Stack_Button_Stack_CompleteDateTime = new Button();
        internal Button DateTime_Stack_Button_Stack_Day = new Button();
        internal Button DateTime_Stack_Button_Stack_Year = new Button();
        internal Button DateTime_Stack_Button_Stack_Month = new Button();
        internal Button DateTime_Stack_Button_Stack_TimeStamp = new Button();
        /// <summary>
        /// The Advance block here has a Button and StackPanel but no Border field, unlike the mouse
        /// and keyboard pages. The On-Failure block keeps its Border.
        /// </summary>
        internal Button DateTime_Advance_Button = new Button();
        internal StackPanel DateTime_Advance_Stack = new StackPanel();
        internal Label DateTime_Advance_Wait_Label = new Label();
        internal TextBox DateTime_Advance_Wait_Textbox = new TextBox();
        internal Label DateTime_Advance_Next_Action_Lable = new Label();
        internal TextBox DateTime_Advance_Next_Action_Textbox = new TextBox();
        internal Button DateTime_On_Failure_Button = new Button();
        internal Border DateTime_On_Failure_Border = new Border();
        internal StackPanel DateTime_On_Failure_Stack = new StackPanel();
        internal Button DateTime_On_Failure_Add = new Button();
        internal Menu DateTime_On_Failure_Menu = new Menu();
        internal MenuItem DateTime_On_Failure_Menu_Select = new MenuItem();
        internal MenuItem DateTime_On_Failure_Menu_NextAction = new MenuItem();
        internal MenuItem DateTime_On_Failure_Menu_WaitTime = new MenuItem();
        internal MenuItem DateTime_On_Failure_Menu_Retry = new MenuItem();
        internal MenuItem DateTime_On_Failure_Menu_SearchonWindows = new MenuItem();
        internal MenuItem DateTime_On_Failure_Menu_MessageBox = new MenuItem();
        internal TextBox DateTime_On_Failure_Value = new TextBox();
        #endregion

        #region ======== Application properties ========
        /// <summary>
        /// Application page: three bordered sections. Launch has a path label and TextBox.
        /// Get-window-name has only a label. Window-operation has an action choice and a move-to
        /// choice.
        /// </summary>
        internal Grid Properties_Console_Application = new Grid();
        internal StackPanel Appplication_Click = new StackPanel();
        internal Button Application_Button = new Button();
        internal Border Launch_Application_Border = new Border();
        internal StackPanel Launch_Application_Stack = new StackPanel();
        internal Label Launch_Application_Stack_Path_Label = new Label();
        internal TextBox Launch_Application_Stack_Path_Textbox = new TextBox();
        internal Border Get_Window_Name_Border = new Border();
        internal StackPanel Get_Window_Name_Stack = new StackPanel();
        internal Label Get_Window_Name_Stack_Label = new Label();
        internal Border Windows_Operation_Border = new Border();
        internal StackPanel Windows_Operation_Stack = new StackPanel();
        internal Label Windows_Operation_Stack_Action_Label = new Label();
        /// <summary>
        /// Window-operation choice: a menu Button plus five action buttons, Minimize, Maximize,
        /// Close, Restore and Move. Each has its own handler.
        /// </summary>
        internal Button Windows_Operation_Stack_Menu_Button = new Button();
        internal StackPanel Windows_Operation_Stack_Menu_Stack = new StackPanel();
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Minimize = new Button();
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Maximize = new Button();
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Close = new Button();
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Restore = new Button();
        internal Button Windows_Operation_Stack_Menu_Stack_Button_Move = new Button();
        /// <summary>
        /// Move-to choice: a menu Button plus four direction buttons, Left, Right, Up and Down,
        /// each wired separately. The launch path TextBox above gets no handler.
        /// </summary>
        internal Label Windows_Operation_Stack_Move_To_Label = new Label();
        internal Button Windows_Operation_Stack_Move_To_Menu_Button = new Button();
        internal StackPanel Windows_Operation_Stack_Move_To_Menu_Stack = new StackPanel();
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Left = new Button();
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Right = new Button();
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Up = new Button();
        internal Button Windows_Operation_Stack_Move_To_Menu_Stack_Button_Down = new Button();
        internal Button Application_Advance_Button = new Button();
        internal StackPanel Application_Advance_Stack = new StackPanel();
        internal Label Application_Advance_Wait_Label = new Label();
        internal TextBox Application_Advance_Wait_Textbox = new TextBox();
        internal Label Application_Advance_Next_Action_Lable = new Label();
        internal TextBox Application_Advance_Next_Action_Textbox = new TextBox();
        internal Button Application_On_Failure_Button = new Button();
        internal Border Application_On_Failure_Border = new Border();
        internal StackPanel Application_On_Failure_Stack = new StackPanel();
        internal Button Application_On_Failure_Add = new Button();
        internal Menu Application_On_Failure_Menu = new Menu();
        internal MenuItem Application_On_Failure_Menu_Select = new MenuItem();
        internal MenuItem Application_On_Failure_Menu_NextAction = new MenuItem();
        internal MenuItem Application_On_Failure_Menu_WaitTime = new MenuItem();
        internal MenuItem Application_On_Failure_Menu_Retry = new MenuItem();
        internal MenuItem Application_On_Failure_Menu_SearchonWindows = new MenuItem();
        internal MenuItem Application_On_Failure_Menu_MessageBox = new MenuItem();
        internal TextBox Application_On_Failure_Value = new TextBox();
        #endregion

        #region ======== Terminal properties ========
        /// <summary>
        /// Terminal page: an open-terminal section with only a label, and an execute-command
        /// section with an Add button and a TextBox. The Advance and On-Failure blocks have a
        /// StackPanel but no Border field.
        /// </summary>
        internal Grid Properties_Console_Terminal = new Grid();
        internal StackPanel Trminal_Click = new StackPanel();
        internal Button Terminal_Button = new Button();
        internal Border Open_Terminal_Border = new Border();
        internal StackPanel Open_Terminal_Stack = new StackPanel();
        internal Label Open_Terminal_Stack_Path_Label = new Label();
        internal Border Execute_Command_Border = new Border();
        internal StackPanel Execute_Command_Stack = new StackPanel();
        internal Button Execute_Command_Stack_Add = new Button();
        internal Label Execute_Command_Stack_Action_Label = new Label();
        /// <summary>
        /// The only TextBox on this page with a handler: ConnectLayoutEvents attaches TextChanged
        /// to it.
        /// </summary>
        internal TextBox Execute_Command_Stack_Action_Textbox = new TextBox();
        internal Button Teminal_Advance_Button = new Button();
        internal StackPanel Terminal_Advance_Stack = new StackPanel();
        internal Label Terminal_Advance_Wait_Label = new Label();
        internal TextBox Terminal_Advance_Wait_Textbox = new TextBox();
        internal Label Terminal_Advance_Next_Action_Lable = new Label();
        internal TextBox Terminal_Advance_Next_Action_Textbox = new TextBox();
        internal Button Terminal_On_Failure_Button = new Button();
        internal StackPanel Terminal_On_Failure_Stack = new StackPanel();
        internal Button Terminal_On_Failure_Add = new Button();
        internal Menu Terminal_On_Failure_Menu = new Menu();
        internal MenuItem Terminal_On_Failure_Menu_Select = new MenuItem();
        internal MenuItem Terminal_On_Failure_Menu_NextAction = new MenuItem();
        internal MenuItem Terminal_On_Failure_Menu_WaitTime = new MenuItem();
        internal MenuItem Terminal_On_Failure_Menu_Retry = new MenuItem();
        internal MenuItem Terminal_On_Failure_Menu_SearchonWindows = new MenuItem();
        internal MenuItem Terminal_On_Failure_Menu_MessageBox = new MenuItem();
        internal TextBox Terminal_On_Failure_Value = new TextBox();
        #endregion

        #region ======== Wait properties ========
        /// <summary>
        /// Wait page: two bordered sections, each a label and a TextBox. Both TextBoxes get
        /// TextChanged handlers. The Advance and On-Failure blocks again lack Border fields.
        /// </summary>
        internal Grid Properties_Console_Wait = new Grid();
        internal StackPanel Wait_Click = new StackPanel();
        internal Button Wait_Button = new Button();
        internal Border Wait_wait_Border = new Border();
        internal StackPanel WaitWait_Stack = new StackPanel();
        internal Label WaitWait_Stack_Label = new Label();
        internal TextBox WaitWait_Stack_Textbox = new TextBox();
        internal Border Wait_for_image_Border = new Border();
        internal StackPanel WaitForImage_Stack = new StackPanel();
        internal Label WaitForImage_Stack_Label = new Label();
        internal TextBox WaitForImage_Stack_Textbox = new TextBox();
        internal Button Wait_Advance_Button = new Button();
        internal StackPanel Wait_Advance_Stack = new StackPanel();
        internal Label Wait_Advance_Wait_Label = new Label();
        internal TextBox Wait_Advance_Wait_Textbox = new TextBox();
        internal Label Wait_Advance_Next_Action_Lable = new Label();
        internal TextBox Wait_Advance_Next_Action_Textbox = new TextBox();
        internal Button Wait_On_Failure_Button = new Button();
        internal StackPanel Wait_On_Failure_Stack = new StackPanel();
        internal Button Wait_On_Failure_Add = new Button();
        internal Menu Wait_On_Failure_Menu = new Menu();
        internal MenuItem Wait_On_Failure_Menu_Select = new MenuItem();
        internal MenuItem Wait_On_Failure_Menu_NextAction = new MenuItem();
        internal MenuItem Wait_On_Failure_Menu_WaitTime = new MenuItem();
        internal MenuItem Wait_On_Failure_Menu_Retry = new MenuItem();
        internal MenuItem Wait_On_Failure_Menu_SearchonWindows = new MenuItem();
        internal MenuItem Wait_On_Failure_Menu_MessageBox = new MenuItem();
        internal TextBox Wait_On_Failure_Value = new TextBox();
        #endregion

        //Wire the interface elements to their event handlers
        private void ConnectLayoutEvents()
        {
            //Window frame, tray icon and toolbar
            Main_Grid.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            // Tray entries. icon_logout is wired to Logout_Button_Click, the same handler as
            // User_Manage_Menu_Logout below.
            icon_dashboard.Click += Icon_dashboard_Click;
            icon_recorder.Click += Icon_recorder_Click;
            icon_logout.Click += Logout_Button_Click;
            icon_exit.Click += Icon_exit_Click;
            // User menu buttons. Each subscription adds to the control's invocation list, so
            // calling this method twice would make every click run its handler twice.
            User_Manage_Menu_License.Click += License_Button_Click;
            User_Manage_Menu_Logout.Click += Logout_Button_Click;
            // The collapse handler is attached to MouseDown, which WPF raises for any mouse
            // button, not only the left one. MouseDown is a bubbling routed event, so where wired
            // elements are nested, one press can reach the handler once per wired element on the
            // route unless it marks the event handled.
            Toolbar_Grid.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            New_Button.Click += New_Button_Click;
            Open_Button.Click += Open_Button_Click;
            // The toolbar Save_Button goes to Save_Button_Menu_Click. The plain Save_Button_Click
            // is reached only through Save_Menu_Save further down.
            Save_Button.Click += Save_Button_Menu_Click;
            Run_Button.Click += Run_Button_Click;
            // Record_Button and the Basic_Recording button below share Basic_Recording_Click. Both
            // paths run the same code, and only the sender argument differs.
            Record_Button.Click += Basic_Recording_Click;
            User_Events_Button.Click += User_Events_Button_Click;
            Publish_Button.Click += Publish_Button_Click;
            Settings_Button.Click += Settings_Button_Click;
            Upload_Button.Click += Upload_Button_Click;
            User_Manager_Button.Click += User_Manager_Button_Click;
            // Drag handlers. As with any WPF element, they fire only when drag_area has AllowDrop
            // set to true.
            drag_area.DragEnter += Drag_area_DragEnter;
            drag_area.DragOver += Drag_area_DragOver;
            drag_area.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            Mouse_position_button.Click += Mouse_position_button_Click;
            Basic_Recording.Click += Basic_Recording_Click;
            // Save_Menu_Save and Save_Menu_Save_As each have their own handler, distinct from the
            // toolbar button's Save_Button_Menu_Click.
            Save_Menu_Save.Click += Save_Button_Click;
            Save_Menu_Save_As.Click += Save_as_Button_Click;

            //Action lists
            Action_Lable.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            // Every element in the action-list region except Action_Stack gets the collapse
            // handler. Main_Grid, Toolbar_Grid and drag_area also have it, so a press almost
            // anywhere in the window reaches it.
            main_menu_tree.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            Actions_Lable.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            Action_Flow.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            Action_Flow_Stack.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            // action_flow_tree gets three handlers. During one left-button gesture, WPF raises
            // MouseDown (the collapse handler) first, then MouseMove as the pointer travels, then
            // MouseLeftButtonUp on release. MouseMove fires on every pointer movement over the
            // tree, so its handler runs many times per gesture.
            action_flow_tree.MouseLeftButtonUp += Action_flow_tree_MouseLeftButtonUp;
            action_flow_tree.MouseMove += Action_flow_tree_MouseMove;
            action_flow_tree.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            Tree_name.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;
            Properties_Console.MouseDown += Menu_Collapse_All_MouseLeftButtonDown;

            //Mouse properties
            CLick_Position.Click += CLick_Position_Click;
            // Each mouse section wires its menu button and its Image and Position buttons to
            // handlers of its own. The same pattern repeats for move, drag and scroll below.
            Mouse_Click_Stack_Menu_Button.Click += Mouse_Click_Stack_Menu_Button_Click;
            Mouse_Click_Stack_Menu_Stack_Button_Image.Click += Mouse_Click_Stack_Menu_Stack_Button_Image_Click;
            Mouse_Click_Stack_Menu_Stack_Button_Position.Click += Mouse_Click_Stack_Menu_Stack_Button_Position_Click;
            // The ButtonClick opener and its three choice buttons each have a separate handler.
            Mouse_Click_Stack_Details_Stack_ButtonClick_Button.Click += Mouse_Click_Stack_Details_Stack_ButtonClick_Button_Click;
            Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Left.Click += Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Left_Click;
            Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Middle.Click += Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Middle_Click;
            Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Right.Click += Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Right_Click;
            // The ButtonType opener and its five choice buttons each have a separate handler.
            Mouse_Click_Stack_Details_Stack_ButtonType_Button.Click += Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click;
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Single.Click += Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Single_Click;
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Double.Click += Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Double_Click;
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Triple.Click += Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Triple_Click;
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Hold.Click += Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Hold_Click;
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Release.Click += Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Release_Click;
            Mouse_Move_Stack_Menu_Button.Click += Mouse_Move_Stack_Menu_Button_Click;
            Mouse_Move_Stack_Menu_Stack_Button_Image.Click += Mouse_Move_Stack_Menu_Stack_Button_Image_Click;
            Mouse_Move_Stack_Menu_Stack_Button_Position.Click += Mouse_Move_Stack_Menu_Stack_Button_Position_Click;
            Mouse_Drag_Stack_Menu_Button.Click += Mouse_Drag_Stack_Menu_Button_Click;
            Mouse_Drag_Stack_Menu_Stack_Button_Image.Click += Mouse_Drag_Stack_Menu_Stack_Button_Image_Click;
            Mouse_Drag_Stack_Menu_Stack_Button_Position.Click += Mouse_Drag_Stack_Menu_Stack_Button_Position_Click;
            Mouse_Scoll_Stack_Menu_Button.Click += Mouse_Scoll_Stack_Menu_Button_Click;
            Mouse_Scoll_Stack_Menu_Stack_Button_Image.Click += Mouse_Scoll_Stack_Menu_Stack_Button_Image_Click;
            Mouse_Scoll_Stack_Menu_Stack_Button_Position.Click += Mouse_Scoll_Stack_Menu_Stack_Button_Position_Click;
            // The ScrollDirection opener and its four direction buttons each have a separate
            // handler.
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Click += Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button_Click;
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Left.Click += Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Left_Click;
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Up.Click += Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Up_Click;
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Right.Click += Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Right_Click;
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Down.Click += Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Down_Click;
            // The Advance and On-Failure toggle buttons have per-page handlers, unlike the failure
            // Add and menu items below.
            CLick_Position_Advance.Click += CLick_Position_Advance_Click;
            CLick_Position_On_Failure.Click += CLick_Position_On_Failure_Click;
            // On_Failure_Add_Click is shared by the Add button of all six pages: mouse, keyboard,
            // date and time, application, terminal and wait. The clicked control arrives as
            // sender, and that is the only thing that differs between the six subscriptions.
            Mouse_Click_On_Failure_Add.Click += On_Failure_Add_Click;
            // The six failure menu handlers are likewise shared by all six pages, each wired in
            // the same order. A new page needs the same seven subscriptions to behave like the
            // others.
            Mouse_Click_On_Failure_Menu_Select.Click += On_Failure_Menu_Select_Click;
            Mouse_Click_On_Failure_Menu_NextAction.Click += On_Failure_Menu_NextAction_Click;
            Mouse_Click_On_Failure_Menu_WaitTime.Click += On_Failure_Menu_WaitTime_Click;
            Mouse_Click_On_Failure_Menu_Retry.Click += On_Failure_Menu_Retry_Click;
            Mouse_Click_On_Failure_Menu_SearchonWindows.Click += On_Failure_Menu_SearchonWindows_Click;
            Mouse_Click_On_Failure_Menu_MessageBox.Click += On_Failure_Menu_MessageBox_Click;

            //Keyboard properties
            Keyboard_Type_Button.Click += Keyboard_Type_Button_Click;
            // Type-on-image Add button and its three menu items each have a separate handler.
            New_Keyboard_Type_Add.Click += New_Keyboard_Type_Add_Click;
            keyboard_type_select_menu_Select.Click += Keyboard_type_select_menu_Select_Click;
            keyboard_type_select_menu_single.Click += Keyboard_type_select_menu_single_Click;
            keyboard_type_select_menu_double.Click += Keyboard_type_select_menu_double_Click;
            // Keystroke Add button and its four menu items each have a separate handler.
            New_Keyboard_Keystroke_Add.Click += New_Keyboard_Keystroke_Add_Click;
            keyboard_Keystroke_select_menu_Select.Click += Keyboard_Keystroke_select_menu_Select_Click;
            keyboard_Keystroke_select_menu_type.Click += Keyboard_Keystroke_select_menu_type_Click;
            keyboard_Keystroke_select_menu_press.Click += Keyboard_Keystroke_select_menu_press_Click;
            keyboard_Keystroke_select_menu_command.Click += Keyboard_Keystroke_select_menu_command_Click;
            Keyboard_Advance_Button.Click += Keyboard_Advance_Button_Click;
            Keyboard_On_Failure_Button.Click += Keyboard_On_Failure_Button_Click;
            // Keyboard failure controls join the shared failure handlers.
            Keyboard_On_Failure_Add.Click += On_Failure_Add_Click;
            Keyboard_On_Failure_Menu_Select.Click += On_Failure_Menu_Select_Click;
            Keyboard_On_Failure_Menu_NextAction.Click += On_Failure_Menu_NextAction_Click;
            Keyboard_On_Failure_Menu_WaitTime.Click += On_Failure_Menu_WaitTime_Click;
            Keyboard_On_Failure_Menu_Retry.Click += On_Failure_Menu_Retry_Click;
            Keyboard_On_Failure_Menu_SearchonWindows.Click += On_Failure_Menu_SearchonWindows_Click;
            Keyboard_On_Failure_Menu_MessageBox.Click += On_Failure_Menu_MessageBox_Click;

            //Date and time properties
            DateTime_Button.Click += DateTime_Button_Click;
            // The format opener and its eight format buttons each have a separate handler.
            DateTime_Stack_Button.Click += DateTime_Stack_Button_Click;
            DateTime_Stack_Button_Stack_Date.Click += DateTime_Stack_Button_Stack_Date_Click;
            DateTime_Stack_Button_Stack_Time.Click += DateTime_Stack_Button_Stack_Time_Click;
            DateTime_Stack_Button_Stack_DateTime.Click += DateTime_Stack_Button_Stack_DateTime_Click;
            DateTime_Stack_Button_Stack_CompleteDateTime.Click += DateTime_Stack_Button_Stack_CompleteDateTime_Click;
            DateTime_Stack_Button_Stack_Day.Click += DateTime_Stack_Button_Stack_Day_Click;
            DateTime_Stack_Button_Stack_Year.Click += DateTime_Stack_Button_Stack_Year_Click;
            DateTime_Stack_Button_Stack_Month.Click += DateTime_Stack_Button_Stack_Month_Click;
            DateTime_Stack_Button_Stack_TimeStamp.Click += DateTime_Stack_Button_Stack_TimeStamp_Click;
            DateTime_Advance_Button.Click += DateTime_Advance_Button_Click;
            DateTime_On_Failure_Button.Click += DateTime_On_Failure_Button_Click;
            // Date and time failure controls join the shared failure handlers.
            DateTime_On_Failure_Add.Click += On_Failure_Add_Click;
            DateTime_On_Failure_Menu_Select.Click += On_Failure_Menu_Select_Click;
            DateTime_On_Failure_Menu_NextAction.Click += On_Failure_Menu_NextAction_Click;
            DateTime_On_Failure_Menu_WaitTime.Click += On_Failure_Menu_WaitTime_Click;
            DateTime_On_Failure_Menu_Retry.Click += On_Failure_Menu_Retry_Click;
            DateTime_On_Failure_Menu_SearchonWindows.Click += On_Failure_Menu_SearchonWindows_Click;
            DateTime_On_Failure_Menu_MessageBox.Click += On_Failure_Menu_MessageBox_Click;

            //Application properties
            Application_Button.Click += Application_Button_Click;
            // Window-operation opener plus its five actions, each with a separate handler.
            Windows_Operation_Stack_Menu_Button.Click += Windows_Operation_Stack_Menu_Button_Click;
            Windows_Operation_Stack_Menu_Stack_Button_Minimize.Click += Windows_Operation_Stack_Menu_Stack_Button_Minimize_Click;
            Windows_Operation_Stack_Menu_Stack_Button_Maximize.Click += Windows_Operation_Stack_Menu_Stack_Button_Maximize_Click;
            Windows_Operation_Stack_Menu_Stack_Button_Close.Click += Windows_Operation_Stack_Menu_Stack_Button_Close_Click;
            Windows_Operation_Stack_Menu_Stack_Button_Restore.Click += Windows_Operation_Stack_Menu_Stack_Button_Restore_Click;
            Windows_Operation_Stack_Menu_Stack_Button_Move.Click += Windows_Operation_Stack_Menu_Stack_Button_Move_Click;
            // Move-to opener plus its four directions, each with a separate handler.
            Windows_Operation_Stack_Move_To_Menu_Button.Click += Windows_Operation_Stack_Move_To_Menu_Button_Click;
            Windows_Operation_Stack_Move_To_Menu_Stack_Button_Left.Click += Windows_Operation_Stack_Move_To_Menu_Stack_Button_Left_Click;
            Windows_Operation_Stack_Move_To_Menu_Stack_Button_Right.Click += Windows_Operation_Stack_Move_To_Menu_Stack_Button_Right_Click;
            Windows_Operation_Stack_Move_To_Menu_Stack_Button_Up.Click += Windows_Operation_Stack_Move_To_Menu_Stack_Button_Up_Click;
            Windows_Operation_Stack_Move_To_Menu_Stack_Button_Down.Click += Windows_Operation_Stack_Move_To_Menu_Stack_Button_Down_Click;
            Application_Advance_Button.Click += Application_Advance_Button_Click;
            Application_On_Failure_Button.Click += Application_On_Failure_Button_Click;
            // Application failure controls join the shared failure handlers.
            Application_On_Failure_Add.Click += On_Failure_Add_Click;
            Application_On_Failure_Menu_Select.Click += On_Failure_Menu_Select_Click;
            Application_On_Failure_Menu_NextAction.Click += On_Failure_Menu_NextAction_Click;
            Application_On_Failure_Menu_WaitTime.Click += On_Failure_Menu_WaitTime_Click;
            Application_On_Failure_Menu_Retry.Click += On_Failure_Menu_Retry_Click;
            Application_On_Failure_Menu_SearchonWindows.Click += On_Failure_Menu_SearchonWindows_Click;
            Application_On_Failure_Menu_MessageBox.Click += On_Failure_Menu_MessageBox_Click;

            //Terminal properties
            Terminal_Button.Click += Terminal_Button_Click;
            Execute_Command_Stack_Add.Click += Execute_Command_Stack_Add_Click;
            // WPF raises TextChanged on every change to Text, including changes made from code. A
            // handler that writes this box's Text runs again for its own write.
            Execute_Command_Stack_Action_Textbox.TextChanged += Execute_Command_Stack_Action_Textbox_TextChanged;
            Teminal_Advance_Button.Click += Teminal_Advance_Button_Click;
            Terminal_On_Failure_Button.Click += Terminal_On_Failure_Button_Click;
            // Terminal failure controls join the shared failure handlers.
            Terminal_On_Failure_Add.Click += On_Failure_Add_Click;
            Terminal_On_Failure_Menu_Select.Click += On_Failure_Menu_Select_Click;
            Terminal_On_Failure_Menu_NextAction.Click += On_Failure_Menu_NextAction_Click;
            Terminal_On_Failure_Menu_WaitTime.Click += On_Failure_Menu_WaitTime_Click;
            Terminal_On_Failure_Menu_Retry.Click += On_Failure_Menu_Retry_Click;
            Terminal_On_Failure_Menu_SearchonWindows.Click += On_Failure_Menu_SearchonWindows_Click;
            Terminal_On_Failure_Menu_MessageBox.Click += On_Failure_Menu_MessageBox_Click;

            //Wait properties
            Wait_Button.Click += Wait_Button_Click;
            // Both wait TextBoxes raise TextChanged per edit, for example once per typed
            // character. Their handlers therefore see intermediate values such as "1" before "10".
            WaitWait_Stack_Textbox.TextChanged += WaitWait_Stack_Textbox_TextChanged;
            WaitForImage_Stack_Textbox.TextChanged += WaitForImage_Stack_Textbox_TextChanged;
            Wait_Advance_Button.Click += Wait_Advance_Button_Click;
            Wait_On_Failure_Button.Click += Wait_On_Failure_Button_Click;
            // Wait failure controls join the shared failure handlers. This is the last of the six
            // pages wired the same way.
            Wait_On_Failure_Add.Click += On_Failure_Add_Click;
            Wait_On_Failure_Menu_Select.Click += On_Failure_Menu_Select_Click;
            Wait_On_Failure_Menu_NextAction.Click += On_Failure_Menu_NextAction_Click;
            Wait_On_Failure_Menu_WaitTime.Click += On_Failure_Menu_WaitTime_Click;
            Wait_On_Failure_Menu_Retry.Click += On_Failure_Menu_Retry_Click;
            Wait_On_Failure_Menu_SearchonWindows.Click += On_Failure_Menu_SearchonWindows_Click;
            Wait_On_Failure_Menu_MessageBox.Click += On_Failure_Menu_MessageBox_Click;
        }
    }
}
