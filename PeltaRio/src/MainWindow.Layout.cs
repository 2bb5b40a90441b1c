using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PeltaRio
{
    /// <summary>
    /// The window's view, built in code from the controls of MainWindow.Controls.cs.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Places the controls of MainWindow.Controls.cs into the window and wires their events once.
        /// </summary>
        private void InitializeComponent()
        {
            Title = "PeltaRio";
            Width = 1200;
            Height = 720;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Resources["Add_ButtonStyle"] = new Style(typeof(Button));
            Content = Main_Grid;

            #region Window frame, tray icon and toolbar
            Main_Grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(64) });
            Main_Grid.RowDefinitions.Add(new RowDefinition());
            Grid.SetRow(drag_area, 1);
            Layout_Put(Main_Grid, MyNotifyIcon, Toolbar_Grid, drag_area);

            Toolbar_Grid.Background = new SolidColorBrush(Color.FromArgb(255, 49, 109, 200));
            StackPanel toolbar = new StackPanel { Orientation = Orientation.Horizontal };
            Layout_Toolbar_Button(toolbar, New_Button, New, "New");
            Layout_Toolbar_Button(toolbar, Open_Button, Open, "Open");
            Layout_Toolbar_Button(toolbar, Save_Button, Save, "Save");
            Layout_Toolbar_Button(toolbar, Run_Button, Run, "Run");
            Layout_Toolbar_Button(toolbar, Record_Button, Recording, "Recording");
            Layout_Toolbar_Button(toolbar, User_Events_Button, User_Events, "User Events");
            Layout_Toolbar_Button(toolbar, Publish_Button, Publish, "Publish");
            Layout_Toolbar_Button(toolbar, Settings_Button, Settings, "Settings");
            Layout_Toolbar_Button(toolbar, Upload_Button, Upload, "Upload");
            User_Manager_Button.Width = 64;
            User_Manager_Button.HorizontalAlignment = HorizontalAlignment.Right;
            User_Manager_Button.Content = new Image { Source = new BitmapImage(new Uri("pack://application:,,,/Images_Button/user.png")), Width = 32, Height = 32 };
            Layout_Put(Toolbar_Grid, toolbar, User_Manager_Button);

            // The drop-down menus lie over the work area, under the button that toggles each.
            Layout_Drop_Down(Save_Menu, 160, Layout_Caption(Save_Menu_Save, "Save"), Layout_Caption(Save_Menu_Save_As, "Save As"));
            Layout_Drop_Down(Recording_Menu, 320, Layout_Caption(Basic_Recording, "Basic Recording"));
            Layout_Drop_Down(User_Event_Menu, 400, Layout_Caption(Mouse_position_button, "Mouse Position"));
            Layout_Drop_Down(User_Manage_Menu, 0, Layout_Caption(User_Manage_Menu_License, "License"), Layout_Caption(User_Manage_Menu_Logout, "Logout"));
            User_Manage_Menu.HorizontalAlignment = HorizontalAlignment.Right;

            icon_dashboard.Header = "Dashboard";
            icon_recorder.Header = "Recorder";
            icon_logout.Header = "Logout";
            icon_exit.Header = "Exit";
            Layout_Items(icon_menue, icon_dashboard, icon_recorder, icon_logout, icon_exit);
            MyNotifyIcon.ContextMenu = icon_menue;
            Closed += (sender, e) => MyNotifyIcon.Dispose();
            #endregion

            #region Work area and the two trees
            // The drag preview is drawn on drag_area; its background lets drag-over fire on empty
            // space, and AllowDrop is inherited by action_flow_tree.
            drag_area.Background = Brushes.White;
            drag_area.AllowDrop = true;
            drag_area.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(240) });
            drag_area.ColumnDefinitions.Add(new ColumnDefinition());
            drag_area.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(340) });
            ScrollViewer properties_scroll = new ScrollViewer { Content = Properties_Console, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            Grid.SetColumn(Action_Flow, 1);
            Grid.SetColumn(Process_stack, 1);
            Grid.SetColumn(properties_scroll, 2);
            Process_stack.VerticalAlignment = VerticalAlignment.Bottom;
            Layout_Put(drag_area, Action_Lable, Action_Flow, Process_stack, properties_scroll);

            Layout_Tree_Frame(Action_Lable, Layout_Caption(Actions_Lable, "Actions"), Action_Stack, main_menu_tree);
            Layout_Tree_Frame(Action_Flow, Layout_Caption(Tree_name, "Action Flow"), Action_Flow_Stack, action_flow_tree);

            // Both trees get their items with Items.Add, so their looks are templates keyed by type.
            FrameworkElementFactory group_name = new FrameworkElementFactory(typeof(TextBlock));
            group_name.SetBinding(TextBlock.TextProperty, new Binding("event_name"));
            group_name.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
            main_menu_tree.Resources.Add(new DataTemplateKey(typeof(event_type)), new DataTemplate(typeof(event_type)) { VisualTree = group_name });

            FrameworkElementFactory catalogue_step = Layout_Step_Border();
            catalogue_step.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Border_MouseLeftButtonDown));
            main_menu_tree.Resources.Add(new DataTemplateKey(typeof(Process)), new DataTemplate(typeof(Process)) { VisualTree = catalogue_step });

            MenuItem remove_step = new MenuItem { Header = "Remove" };
            remove_step.Click += MenuItem_Click_1;
            ContextMenu flow_step_menu = new ContextMenu();
            flow_step_menu.Items.Add(remove_step);
            FrameworkElementFactory flow_step = Layout_Step_Border();
            flow_step.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Border6_MouseLeftButtonDown));
            flow_step.AddHandler(UIElement.MouseRightButtonUpEvent, new MouseButtonEventHandler(Border6_MouseRightButtonUp));
            flow_step.SetValue(FrameworkElement.ContextMenuProperty, flow_step_menu);
            action_flow_tree.Resources.Add(new DataTemplateKey(typeof(Process)), new DataTemplate(typeof(Process)) { VisualTree = flow_step });
            #endregion

            #region Properties console
            Layout_Put(Properties_Console, Properties_Console_Mouse, Properties_Console_Keyboard, Properties_Console_DateTime,
                Properties_Console_Application, Properties_Console_Terminal, Properties_Console_Wait);
            Layout_Collapse(Properties_Console_Mouse, Properties_Console_Keyboard, Properties_Console_DateTime,
                Properties_Console_Application, Properties_Console_Terminal, Properties_Console_Wait);

            //Mouse
            Layout_Put(Properties_Console_Mouse, Mouse_Click);
            Layout_Section(Mouse_Click, Layout_Caption(CLick_Position, " Click"), Mouse_Click_Border, Mouse_Click_Stack);
            Layout_Put(Mouse_Click_Stack, Layout_Caption(Mouse_Click_Stack_Traget_Label, "Target"), Layout_Caption(Mouse_Click_Stack_Menu_Button, "Select"),
                Mouse_Click_Stack_Menu_Stack, Mouse_Click_Stack_Details_Stack);
            Layout_Put(Mouse_Click_Stack_Menu_Stack, Layout_Caption(Mouse_Click_Stack_Menu_Stack_Button_Image, "Image"), Layout_Caption(Mouse_Click_Stack_Menu_Stack_Button_Position, "Position"));
            Layout_Put(Mouse_Click_Stack_Details_Stack, Layout_Caption(Mouse_Click_Stack_Details_Stack_Path_Label, "Path"), Mouse_Click_Stack_Details_Stack_Path_Textbox,
                Layout_Caption(Mouse_Click_Stack_Details_Stack_Coordinates_Label, "Coordinates"),
                Layout_Row(Layout_Caption(Mouse_Click_Stack_Details_Stack_Coordinate_xloc_Lable, "X"), Mouse_Click_Stack_Details_Stack_Coordinates_xloc_Textbox,
                    Layout_Caption(Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Lable, "Y"), Mouse_Click_Stack_Details_Stack_Coordinates_yloc_Textbox),
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonClick_Label, "Button"), Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonClick_Button, "Select"),
                Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack,
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonType_Label, "Click Type"), Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonType_Button, "Select"),
                Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack);
            Layout_Put(Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack, Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Left, "Left"),
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Middle, "Middle"),
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack_Button_Right, "Right"));
            Layout_Put(Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack, Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Single, "Single"),
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Double, "Double"),
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Triple, "Triple"),
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Hold, "Hold Down"),
                Layout_Caption(Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Release, "Release"));

            Layout_Section(Mouse_Click, null, Mouse_Move_Border, Mouse_Move_Stack);
            Layout_Put(Mouse_Move_Stack, Layout_Caption(Mouse_Move_Stack_Traget_Label, "Target"), Layout_Caption(Mouse_Move_Stack_Menu_Button, "Select"),
                Mouse_Move_Stack_Menu_Stack, Mouse_Move_Stack_Details_Stack);
            Layout_Put(Mouse_Move_Stack_Menu_Stack, Layout_Caption(Mouse_Move_Stack_Menu_Stack_Button_Image, "Image"), Layout_Caption(Mouse_Move_Stack_Menu_Stack_Button_Position, "Position"));
            Layout_Put(Mouse_Move_Stack_Details_Stack, Layout_Caption(Mouse_Move_Stack_Details_Stack_Path_Label, "Path"), Mouse_Move_Stack_Details_Stack_Path_Textbox,
                Layout_Caption(Mouse_Move_Stack_Details_Stack_Coordinates_Label, "Coordinates"),
                Layout_Row(Layout_Caption(Mouse_Move_Stack_Details_Stack_Coordinate_xloc_Lable, "X"), Mouse_Move_Stack_Details_Stack_Coordinates_xloc_Textbox,
                    Layout_Caption(Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Lable, "Y"), Mouse_Move_Stack_Details_Stack_Coordinates_yloc_Textbox));

            Layout_Section(Mouse_Click, null, Mouse_Drag_Border, Mouse_Drag_Stack);
            Layout_Put(Mouse_Drag_Stack, Layout_Caption(Mouse_Drag_Stack_Traget_Label, "Target"), Layout_Caption(Mouse_Drag_Stack_Menu_Button, "Select"),
                Mouse_Drag_Stack_Menu_Stack, Mouse_Drag_Stack_Details_Stack);
            Layout_Put(Mouse_Drag_Stack_Menu_Stack, Layout_Caption(Mouse_Drag_Stack_Menu_Stack_Button_Image, "Image"), Layout_Caption(Mouse_Drag_Stack_Menu_Stack_Button_Position, "Position"));
            Layout_Put(Mouse_Drag_Stack_Details_Stack, Layout_Caption(Mouse_Drag_Stack_Details_Stack_From_Coordinate_Label, "From"),
                Layout_Caption(Mouse_Drag_Stack_Details_Stack_From_Path_Label, "Path"), Mouse_Drag_Stack_Details_Stack_From_Path_Textbox,
                Layout_Caption(Mouse_Drag_Stack_Details_Stack_From_Coordinates_Label, "Coordinates"),
                Layout_Row(Layout_Caption(Mouse_Drag_Stack_Details_Stack_From_Coordinate_xloc_Lable, "X"), Mouse_Drag_Stack_Details_Stack_From_Coordinates_xloc_Textbox,
                    Layout_Caption(Mouse_Draag_Stack_Details_Stack_From_Coordinates_yloc_Lable, "Y"), Mouse_Drag_Stack_Details_Stack_From_Coordinates_yloc_Textbox),
                Layout_Caption(Mouse_Drag_Stack_Details_Stack_To_Coordinate_Label, "To"),
                Layout_Caption(Mouse_Drag_Stack_Details_Stack_To_Path_Label, "Path"), Mouse_Drag_Stack_Details_Stack_To_Path_Textbox,
                Layout_Caption(Mouse_Drag_Stack_Details_Stack_To_Coordinates_Label, "Coordinates"),
                Layout_Row(Layout_Caption(Mouse_Drag_Stack_Details_Stack_To_Coordinate_xloc_Lable, "X"), Mouse_Drag_Stack_Details_Stack_To_Coordinates_xloc_Textbox,
                    Layout_Caption(Mouse_Draag_Stack_Details_Stack_To_Coordinates_yloc_Lable, "Y"), Mouse_Drag_Stack_Details_Stack_To_Coordinates_yloc_Textbox));

            Layout_Section(Mouse_Click, null, Mouse_Scroll_Border, Mouse_Scoll_Stack);
            Layout_Put(Mouse_Scoll_Stack, Layout_Caption(Mouse_Scoll_Stack_Traget_Label, "Target"), Layout_Caption(Mouse_Scoll_Stack_Menu_Button, "Select"),
                Mouse_Scoll_Stack_Menu_Stack, Mouse_Scoll_Stack_Details_Stack);
            Layout_Put(Mouse_Scoll_Stack_Menu_Stack, Layout_Caption(Mouse_Scoll_Stack_Menu_Stack_Button_Image, "Image"), Layout_Caption(Mouse_Scoll_Stack_Menu_Stack_Button_Position, "Position"));
            Layout_Put(Mouse_Scoll_Stack_Details_Stack, Layout_Caption(Mouse_Scoll_Stack_Details_Stack_Path_Label, "Path"), Mouse_Scoll_Stack_Details_Stack_Path_Textbox,
                Layout_Caption(Mouse_Scoll_Stack_Details_Stack_Coordinates_Label, "Coordinates"),
                Layout_Row(Layout_Caption(Mouse_Scoll_Stack_Details_Stack_Coordinate_xloc_Lable, "X"), Mouse_Scoll_Stack_Details_Stack_Coordinates_xloc_Textbox,
                    Layout_Caption(Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Lable, "Y"), Mouse_Scoll_Stack_Details_Stack_Coordinates_yloc_Textbox),
                Layout_Caption(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label, "Direction"), Layout_Caption(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button, "Select"),
                Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack,
                Layout_Caption(Mouse_Scroll_Stack_Details_Stack_ScrollLines_Label, "Lines"), Mouse_Scroll_Stack_Details_Stack_ScrollLines_Textbox);
            Layout_Put(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack, Layout_Caption(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Left, "Left"),
                Layout_Caption(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Up, "Up"),
                Layout_Caption(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Right, "Right"),
                Layout_Caption(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Down, "Down"));

            Layout_Section(Mouse_Click, Layout_Caption(CLick_Position_Advance, "Advance"), Mouse_Advance_Border,
                Layout_Advance(Mouse_Click_Position_Advance, Click_Position_Wait_Time_Lable, Click_Position_Wait_Time, Click_Position_Next_Action_Lable, Click_Position_Next_Action));
            Layout_Section(Mouse_Click, Layout_Caption(CLick_Position_On_Failure, "On Failure"), Mouse_On_Failure_Border,
                Layout_On_Failure(Mouse_Click_On_Failure, Mouse_Click_On_Failure_Add, Mouse_Click_On_Failure_Menu, Mouse_Click_On_Failure_Menu_Select,
                    Mouse_Click_On_Failure_Menu_NextAction, Mouse_Click_On_Failure_Menu_WaitTime, Mouse_Click_On_Failure_Menu_Retry,
                    Mouse_Click_On_Failure_Menu_SearchonWindows, Mouse_Click_On_Failure_Menu_MessageBox, Mouse_Click_On_Failure_Value_Text));

            //Keyboard
            Layout_Put(Properties_Console_Keyboard, Keyboard);
            Layout_Section(Keyboard, Layout_Caption(Keyboard_Type_Button, " Keystroke"), Keyboard_Type_On_Image_Border, Keyboard_Type_On_Image_Stackpanel);
            // The fixed first row has the shape of the rows MainWindow.cs adds: the path box
            // comes before the text box.
            keyboard_type_select_menu_Select.Header = "Select";
            keyboard_type_select_menu_single.Header = "Single Click";
            keyboard_type_select_menu_double.Header = "Double Click";
            Layout_Items(keyboard_type_select_menu_Select, keyboard_type_select_menu_single, keyboard_type_select_menu_double);
            Layout_Items(keyboard_type_select_menu, keyboard_type_select_menu_Select);
            Layout_Put(Keyboard_Type_On_Image, keyboard_type_select_menu);
            Layout_Put(keyboard_type_wrap, Layout_Caption(Keyboard_type_img_x_loc_Lable, "X"), Keyboard_type_img_x_loc_Value,
                Layout_Caption(Keyboard_type_img_y_loc_Lable, "Y"), Keyboard_type_img_y_loc_Value);
            Keyboard_type_img_x_loc_Value.Width = Keyboard_type_img_y_loc_Value.Width = 50;
            StackPanel type_on_image_row = new StackPanel();
            Layout_Put(type_on_image_row, Layout_Caption(New_Keyboard_Type_Add, "+"), Keyboard_Type_On_Image,
                Layout_Caption(Keyboard_type_img_path_Lable, "Path of Image"), Keyboard_type_img_path,
                Layout_Caption(Keyboard_type_img_Value_Lable, "Text to Write"), Keyboard_type_img_Value,
                Layout_Caption(Keyboard_type_img_Location_Lable, "Coordinate"), keyboard_type_wrap);
            Layout_Put(Keyboard_Type_On_Image_Stackpanel, type_on_image_row);

            Layout_Section(Keyboard, null, Keyboard_Keystroke_Border, Keyboard_Keystroke_Stackpanel);
            keyboard_Keystroke_select_menu_Select.Header = "Select";
            keyboard_Keystroke_select_menu_type.Header = "Type";
            keyboard_Keystroke_select_menu_press.Header = "Press";
            keyboard_Keystroke_select_menu_command.Header = "Command";
            Layout_Items(keyboard_Keystroke_select_menu_Select, keyboard_Keystroke_select_menu_type, keyboard_Keystroke_select_menu_press, keyboard_Keystroke_select_menu_command);
            Layout_Items(keyboard_Keystroke_select_menu, keyboard_Keystroke_select_menu_Select);
            Layout_Put(Keyboard_Keystroke, keyboard_Keystroke_select_menu);
            StackPanel keystroke_row = new StackPanel();
            Layout_Put(keystroke_row, Layout_Caption(New_Keyboard_Keystroke_Add, "+"), Keyboard_Keystroke,
                Layout_Caption(Keyboard_Keystroke_command_Lable, "Command"), Keyboard_Keystroke_command,
                Layout_Caption(Keyboard_Keystroke_press_count_Lable, "Count"), Keyboard_Keystroke_press_count);
            Layout_Collapse(Keyboard_Keystroke_command_Lable, Keyboard_Keystroke_command, Keyboard_Keystroke_press_count_Lable, Keyboard_Keystroke_press_count);
            Layout_Put(Keyboard_Keystroke_Stackpanel, keystroke_row);

            Layout_Section(Keyboard, Layout_Caption(Keyboard_Advance_Button, "Advance"), Keyboard_Advance_Border,
                Layout_Advance(Keyboard_Advance, Keyboard_Advance_Wait_Time_Lable, Keyboard_Advance_Wait_Time, Keyboard_Advance_Next_Action_Lable, Keyboard_Advance_Next_Action));
            Layout_Section(Keyboard, Layout_Caption(Keyboard_On_Failure_Button, "On Failure"), Keyboard_On_Failure_Border,
                Layout_On_Failure(Keyboard_On_Failure, Keyboard_On_Failure_Add, Keyboard_On_Failure_Menu, Keyboard_On_Failure_Menu_Select,
                    Keyboard_On_Failure_Menu_NextAction, Keyboard_On_Failure_Menu_WaitTime, Keyboard_On_Failure_Menu_Retry,
                    Keyboard_On_Failure_Menu_SearchonWindows, Keyboard_On_Failure_Menu_MessageBox, Keyboard_On_Failure_Value));

            //Date and time
            Layout_Put(Properties_Console_DateTime, DateTime_Click);
            Layout_Section(DateTime_Click, Layout_Caption(DateTime_Button, " Date Time"), DateTime_Border, DateTime_Stack);
            Layout_Put(DateTime_Stack, Layout_Caption(DateTime_Stack_Label, "Format"), Layout_Caption(DateTime_Stack_Button, "Select"), DateTime_Stack_Button_Stack);
            Layout_Put(DateTime_Stack_Button_Stack, Layout_Caption(DateTime_Stack_Button_Stack_Date, "Date"), Layout_Caption(DateTime_Stack_Button_Stack_Time, "Time"),
                Layout_Caption(DateTime_Stack_Button_Stack_DateTime, "DateTime"), Layout_Caption(DateTime_Stack_Button_Stack_CompleteDateTime, "Complete DateTime"),
                Layout_Caption(DateTime_Stack_Button_Stack_Day, "Day"), Layout_Caption(DateTime_Stack_Button_Stack_Year, "Year"),
                Layout_Caption(DateTime_Stack_Button_Stack_Month, "Month"), Layout_Caption(DateTime_Stack_Button_Stack_TimeStamp, "TimeStamp"));
            Layout_Section(DateTime_Click, Layout_Caption(DateTime_Advance_Button, "Advance"), null,
                Layout_Advance(DateTime_Advance_Stack, DateTime_Advance_Wait_Label, DateTime_Advance_Wait_Textbox, DateTime_Advance_Next_Action_Lable, DateTime_Advance_Next_Action_Textbox));
            Layout_Section(DateTime_Click, Layout_Caption(DateTime_On_Failure_Button, "On Failure"), DateTime_On_Failure_Border,
                Layout_On_Failure(DateTime_On_Failure_Stack, DateTime_On_Failure_Add, DateTime_On_Failure_Menu, DateTime_On_Failure_Menu_Select,
                    DateTime_On_Failure_Menu_NextAction, DateTime_On_Failure_Menu_WaitTime, DateTime_On_Failure_Menu_Retry,
                    DateTime_On_Failure_Menu_SearchonWindows, DateTime_On_Failure_Menu_MessageBox, DateTime_On_Failure_Value));

            //Application
            Layout_Put(Properties_Console_Application, Appplication_Click);
            Layout_Section(Appplication_Click, Layout_Caption(Application_Button, " Launch Application"), Launch_Application_Border, Launch_Application_Stack);
            Layout_Put(Launch_Application_Stack, Layout_Caption(Launch_Application_Stack_Path_Label, "Path"), Launch_Application_Stack_Path_Textbox);
            Layout_Section(Appplication_Click, null, Get_Window_Name_Border, Get_Window_Name_Stack);
            Layout_Put(Get_Window_Name_Stack, Layout_Caption(Get_Window_Name_Stack_Label, "Get Window Name"));
            Layout_Section(Appplication_Click, null, Windows_Operation_Border, Windows_Operation_Stack);
            Layout_Put(Windows_Operation_Stack, Layout_Caption(Windows_Operation_Stack_Action_Label, "Action"), Layout_Caption(Windows_Operation_Stack_Menu_Button, "Select"),
                Windows_Operation_Stack_Menu_Stack, Layout_Caption(Windows_Operation_Stack_Move_To_Label, "Move To"),
                Layout_Caption(Windows_Operation_Stack_Move_To_Menu_Button, "Select"), Windows_Operation_Stack_Move_To_Menu_Stack);
            Layout_Put(Windows_Operation_Stack_Menu_Stack, Layout_Caption(Windows_Operation_Stack_Menu_Stack_Button_Minimize, "Minimize"),
                Layout_Caption(Windows_Operation_Stack_Menu_Stack_Button_Maximize, "Maximize"), Layout_Caption(Windows_Operation_Stack_Menu_Stack_Button_Close, "Close"),
                Layout_Caption(Windows_Operation_Stack_Menu_Stack_Button_Restore, "Restore"), Layout_Caption(Windows_Operation_Stack_Menu_Stack_Button_Move, "Move"));
            Layout_Put(Windows_Operation_Stack_Move_To_Menu_Stack, Layout_Caption(Windows_Operation_Stack_Move_To_Menu_Stack_Button_Left, "Left"),
                Layout_Caption(Windows_Operation_Stack_Move_To_Menu_Stack_Button_Right, "Right"), Layout_Caption(Windows_Operation_Stack_Move_To_Menu_Stack_Button_Up, "Up"),
                Layout_Caption(Windows_Operation_Stack_Move_To_Menu_Stack_Button_Down, "Down"));
            Layout_Collapse(Windows_Operation_Stack_Move_To_Label, Windows_Operation_Stack_Move_To_Menu_Button);
            Layout_Section(Appplication_Click, Layout_Caption(Application_Advance_Button, "Advance"), null,
                Layout_Advance(Application_Advance_Stack, Application_Advance_Wait_Label, Application_Advance_Wait_Textbox, Application_Advance_Next_Action_Lable, Application_Advance_Next_Action_Textbox));
            Layout_Section(Appplication_Click, Layout_Caption(Application_On_Failure_Button, "On Failure"), Application_On_Failure_Border,
                Layout_On_Failure(Application_On_Failure_Stack, Application_On_Failure_Add, Application_On_Failure_Menu, Application_On_Failure_Menu_Select,
                    Application_On_Failure_Menu_NextAction, Application_On_Failure_Menu_WaitTime, Application_On_Failure_Menu_Retry,
                    Application_On_Failure_Menu_SearchonWindows, Application_On_Failure_Menu_MessageBox, Application_On_Failure_Value));

            //Terminal
            Layout_Put(Properties_Console_Terminal, Trminal_Click);
            Layout_Section(Trminal_Click, Layout_Caption(Terminal_Button, " Open Terminal"), Open_Terminal_Border, Open_Terminal_Stack);
            Layout_Put(Open_Terminal_Stack, Layout_Caption(Open_Terminal_Stack_Path_Label, "Open Terminal"));
            Layout_Section(Trminal_Click, null, Execute_Command_Border, Execute_Command_Stack);
            StackPanel command_row = new StackPanel();
            Layout_Put(command_row, Layout_Caption(Execute_Command_Stack_Add, "+"), Layout_Caption(Execute_Command_Stack_Action_Label, "Command"), Execute_Command_Stack_Action_Textbox);
            Layout_Put(Execute_Command_Stack, command_row);
            Layout_Section(Trminal_Click, Layout_Caption(Teminal_Advance_Button, "Advance"), null,
                Layout_Advance(Terminal_Advance_Stack, Terminal_Advance_Wait_Label, Terminal_Advance_Wait_Textbox, Terminal_Advance_Next_Action_Lable, Terminal_Advance_Next_Action_Textbox));
            Layout_Section(Trminal_Click, Layout_Caption(Terminal_On_Failure_Button, "On Failure"), null,
                Layout_On_Failure(Terminal_On_Failure_Stack, Terminal_On_Failure_Add, Terminal_On_Failure_Menu, Terminal_On_Failure_Menu_Select,
                    Terminal_On_Failure_Menu_NextAction, Terminal_On_Failure_Menu_WaitTime, Terminal_On_Failure_Menu_Retry,
                    Terminal_On_Failure_Menu_SearchonWindows, Terminal_On_Failure_Menu_MessageBox, Terminal_On_Failure_Value));

            //Wait
            Layout_Put(Properties_Console_Wait, Wait_Click);
            Layout_Section(Wait_Click, Layout_Caption(Wait_Button, " Wait"), Wait_wait_Border, WaitWait_Stack);
            Layout_Put(WaitWait_Stack, Layout_Caption(WaitWait_Stack_Label, "Wait Time"), WaitWait_Stack_Textbox);
            Layout_Section(Wait_Click, null, Wait_for_image_Border, WaitForImage_Stack);
            Layout_Put(WaitForImage_Stack, Layout_Caption(WaitForImage_Stack_Label, "Path of Image"), WaitForImage_Stack_Textbox);
            Layout_Section(Wait_Click, Layout_Caption(Wait_Advance_Button, "Advance"), null,
                Layout_Advance(Wait_Advance_Stack, Wait_Advance_Wait_Label, Wait_Advance_Wait_Textbox, Wait_Advance_Next_Action_Lable, Wait_Advance_Next_Action_Textbox));
            Layout_Section(Wait_Click, Layout_Caption(Wait_On_Failure_Button, "On Failure"), null,
                Layout_On_Failure(Wait_On_Failure_Stack, Wait_On_Failure_Add, Wait_On_Failure_Menu, Wait_On_Failure_Menu_Select,
                    Wait_On_Failure_Menu_NextAction, Wait_On_Failure_Menu_WaitTime, Wait_On_Failure_Menu_Retry,
                    Wait_On_Failure_Menu_SearchonWindows, Wait_On_Failure_Menu_MessageBox, Wait_On_Failure_Value));

            // Closed until their toggle (or the selected step) opens them.
            Layout_Collapse(Mouse_Click_Stack_Menu_Stack, Mouse_Move_Stack_Menu_Stack, Mouse_Drag_Stack_Menu_Stack, Mouse_Scoll_Stack_Menu_Stack,
                Mouse_Click_Stack_Details_Stack, Mouse_Move_Stack_Details_Stack, Mouse_Drag_Stack_Details_Stack, Mouse_Scoll_Stack_Details_Stack,
                Mouse_Click_Stack_Details_Stack_ButtonClick_Label_Stack, Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack,
                Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack, Windows_Operation_Stack_Menu_Stack, Windows_Operation_Stack_Move_To_Menu_Stack,
                DateTime_Stack_Button_Stack);
            #endregion

            ConnectLayoutEvents();
        }

        /// <summary>
        /// Children keep the order given. An element can have only one parent, so adding one
        /// already placed throws.
        /// </summary>
        private static void Layout_Put(Panel parent, params UIElement[] children)
        {
            foreach (UIElement child in children)
                parent.Children.Add(child);
        }

        private static void Layout_Items(ItemsControl parent, params object[] items)
        {
            foreach (object item in items)
                parent.Items.Add(item);
        }

        private static void Layout_Collapse(params UIElement[] elements)
        {
            foreach (UIElement element in elements)
                element.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Returns the control itself so the call can sit inline in a Layout_Put list. Any earlier
        /// content is replaced.
        /// </summary>
        private static T Layout_Caption<T>(T control, string caption) where T : ContentControl
        {
            control.Content = caption;
            return control;
        }

        private static StackPanel Layout_Row(params UIElement[] children)
        {
            StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
            Layout_Put(row, children);
            // Only TextBox children are narrowed to 60; labels keep their own size.
            foreach (UIElement child in children)
                if (child is TextBox box)
                    box.Width = 60;
            return row;
        }

        private static void Layout_Toolbar_Button(StackPanel toolbar, Button button, Label caption, string text)
        {
            caption.Content = text;
            caption.Foreground = Brushes.White;
            button.Content = caption;
            button.Width = 80;
            button.Background = Brushes.Transparent;
            button.BorderThickness = new Thickness(0);
            toolbar.Children.Add(button);
        }

        /// <summary>
        /// A drop-down menu over the work area, at the given left offset; it starts Collapsed.
        /// </summary>
        private void Layout_Drop_Down(Menu menu, double left, params Button[] buttons)
        {
            // A StackPanel panel lists the buttons top to bottom instead of a menu bar's row.
            menu.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)));
            menu.HorizontalAlignment = HorizontalAlignment.Left;
            menu.VerticalAlignment = VerticalAlignment.Top;
            // Toolbar buttons are 80 wide, so left = index × 80: Save is third (160), Recording
            // fifth (320), User Events sixth (400).
            menu.Margin = new Thickness(left, 0, 0, 0);
            menu.Width = 140;
            menu.Visibility = Visibility.Collapsed;
            // A ZIndex of 10 keeps the menu over drag_area, which shares row 1 of Main_Grid.
            Panel.SetZIndex(menu, 10);
            Grid.SetRow(menu, 1);
            Layout_Items(menu, buttons);
            Main_Grid.Children.Add(menu);
        }

        /// <summary>
        /// A tree's frame: its caption above, and the tree inside its stack.
        /// </summary>
        private static void Layout_Tree_Frame(Grid frame, Label caption, Grid stack, TreeView tree)
        {
            // The caption's Auto row takes its height; the tree's stack fills what is left.
            frame.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            frame.RowDefinitions.Add(new RowDefinition());
            caption.FontWeight = FontWeights.Bold;
            Grid.SetRow(stack, 1);
            Layout_Put(stack, tree);
            Layout_Put(frame, caption, stack);
        }

        /// <summary>
        /// A step in either tree: its icon and display name on a Border.
        /// </summary>
        private static FrameworkElementFactory Layout_Step_Border()
        {
            FrameworkElementFactory icon = new FrameworkElementFactory(typeof(Image));
            // ImageUrl and name_display bind to each Process item. Every realized item gets its
            // own elements from this factory.
            icon.SetBinding(Image.SourceProperty, new Binding("ImageUrl"));
            icon.SetValue(FrameworkElement.WidthProperty, 16.0);
            icon.SetValue(FrameworkElement.HeightProperty, 16.0);
            FrameworkElementFactory name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetBinding(TextBlock.TextProperty, new Binding("name_display"));
            name.SetValue(FrameworkElement.MarginProperty, new Thickness(6, 0, 0, 0));
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            row.AppendChild(icon);
            row.AppendChild(name);
            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, Brushes.WhiteSmoke);
            border.SetValue(Border.PaddingProperty, new Thickness(4, 2, 4, 2));
            // 180 fits within the 240-wide Actions column.
            border.SetValue(FrameworkElement.WidthProperty, 180.0);
            border.AppendChild(row);
            return border;
        }

        /// <summary>
        /// Adds a panel's section: its header button, if any, beside the border that holds the
        /// body (or the body alone). The body starts Collapsed.
        /// </summary>
        private static void Layout_Section(StackPanel panel, Button header, Border border, Panel body)
        {
            if (header != null)
                panel.Children.Add(header);
            // Collapsed on both paths, so only the header button shows until toggled.
            body.Visibility = Visibility.Collapsed;
            // Without a border the body goes straight into the panel.
            if (border == null)
            {
                panel.Children.Add(body);
                return;
            }
            border.BorderBrush = Brushes.Gray;
            border.BorderThickness = new Thickness(1);
            border.Margin = new Thickness(0, 2, 0, 2);
            border.Child = body;
            panel.Children.Add(border);
        }

        private static StackPanel Layout_Advance(StackPanel stack, Label wait_label, TextBox wait, Label next_label, TextBox next)
        {
            Layout_Put(stack, Layout_Caption(wait_label, "Wait Time"), wait, Layout_Caption(next_label, "Next Action"), next);
            return stack;
        }

        /// <summary>
        /// An On Failure container: its first child is one row holding the add button, the menu
        /// (one Select item over the five actions) and the value box; later rows come after it.
        /// </summary>
        private static StackPanel Layout_On_Failure(StackPanel stack, Button add, Menu menu, MenuItem select, MenuItem next_action, MenuItem wait_time,
            MenuItem retry, MenuItem search_on_windows, MenuItem message_box, TextBox value)
        {
            select.Header = "Select";
            next_action.Header = "Next Action";
            wait_time.Header = "Wait Time";
            retry.Header = "Retry";
            search_on_windows.Header = "Search on Windows";
            message_box.Header = "Message Box";
            // The five actions sit in a submenu under the single Select item.
            Layout_Items(select, next_action, wait_time, retry, search_on_windows, message_box);
            Layout_Items(menu, select);
            value.Width = 120;
            StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
            Layout_Put(row, Layout_Caption(add, "+"), menu, value);
            stack.Children.Add(row);
            return stack;
        }
    }
}
