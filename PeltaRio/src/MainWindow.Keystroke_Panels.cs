/*
 * Builds and edits the rows of the keyboard keystroke list. Create_Dynamic_Keyboard_Keystroke_Grid
 * makes a row's action menu and hands it to Create_Dynamic_Keyboard_Keystroke_StackPanel, which
 * adds a remove button plus value and count fields and appends the finished row to
 * Keyboard_Keystroke_Stackpanel. One row number ties the parts together: it is the suffix of the
 * button name, the menu name and the four field names, and the fields are registered in four
 * dictionaries keyed by those names. The menu handlers recover the number from the menu name to
 * show or hide that row's fields, while the minus handler finds its row through the order of
 * all_buttons_name.
 */
using Hardcodet.Wpf.TaskbarNotification;
using MouseKeyboardLibrary;
using MsgBox;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using DataObject = System.Windows.DataObject;
using DragEventArgs = System.Windows.DragEventArgs;
using Image = System.Windows.Controls.Image;
using ListView = System.Windows.Controls.ListView;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;

namespace PeltaRio {
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// Assembles one keystroke row around the already built menu grid and, when Temp_Object is
        /// given, fills the fields from it; the row number must be unique because it ends every
        /// control name and dictionary key.
        /// </summary>
        private void Create_Dynamic_Keyboard_Keystroke_StackPanel(Grid Dynamic_Keystroke_Grid, int button_name_count, JObject Temp_Object = null) {
            string key_temp_string = null;
            string key_type_text_value = null;
            string key_count_text_value = null;

            StackPanel Hor_StackPanel = new StackPanel();

            // The name "button" plus the row number is the only thing
            // Dynamic_Keystroke_Button_minus_Click uses to locate this row.
            Button minus_button = new Button {
                Name = "button" + button_name_count.ToString(),
                Margin = new Thickness(0, 11, 0, 0),
                BorderThickness = new Thickness(0, 0, 0, 0),
                Height = 20, Width = 20,
                Style = this.Resources["Add_ButtonStyle"] as Style,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Background = Brushes.Transparent,
                Content = new Image {
                    Source = new BitmapImage(new Uri("pack://application:,,,/Images_Button/minus.png", UriKind.Absolute)),
                    Width = 19, Height = 19,
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Stretch = Stretch.Uniform
                }
            };
            // Names are appended in the same order rows are appended to
            // Keyboard_Keystroke_Stackpanel, and the minus handler relies on that matching order
            // to turn a list position into a child index.
            all_buttons_name.Add("button" + button_name_count.ToString());
            minus_button.Click += new RoutedEventHandler(Dynamic_Keystroke_Button_minus_Click);

            // Both label and text pairs start collapsed and only appear once a saved action is
            // loaded below or an action is picked from the row's menu.
            Label keystroke_type_label = new Label() { Name = "keystroke_type_label" + button_name_count.ToString(), Content = "Value", Margin = new Thickness(0, 10, 10, 0), Visibility = System.Windows.Visibility.Collapsed};
            TextBox keystroke_type_text = new TextBox() { Name = "keystroke_type_text" + button_name_count.ToString(), Text = "", Margin = new Thickness(5, 0, 10, 0), Background = Brushes.Transparent, Height = double.NaN, TextWrapping = TextWrapping.Wrap, Visibility = System.Windows.Visibility.Collapsed};

            Label keystroke_count_label = new Label() { Name = "keystroke_count_label" + button_name_count.ToString(), Content = "Count", Margin = new Thickness(0, 10, 10, 0), Visibility = System.Windows.Visibility.Collapsed };
            TextBox keystroke_count_text = new TextBox() { Name = "keystroke_count_text" + button_name_count.ToString(), Text = "", Margin = new Thickness(5, 0, 10, 0), Background = Brushes.Transparent, Height = double.NaN, TextWrapping = TextWrapping.Wrap, Visibility = System.Windows.Visibility.Collapsed};


            // Only the first property is read: its name is the action kind and its value is
            // indexed as an array. For {"press": ["a", 2]} the value box gets "a" and the count
            // box gets "2". An object with no properties leaves value_temp null, so indexing it
            // throws.
            if (Temp_Object != null) {
                key_temp_string = Temp_Object.Properties().Select(p => p.Name).FirstOrDefault();
                JToken value_temp = Temp_Object.Properties().Select(p => p.Value).FirstOrDefault();
                key_type_text_value = value_temp[0].ToString();

                keystroke_type_label.Visibility = System.Windows.Visibility.Visible;
                keystroke_type_text.Visibility = System.Windows.Visibility.Visible;

                keystroke_type_text.Text = key_type_text_value;

                // Only a press uses the second array element and shows the count pair; command and
                // type keep the count pair collapsed and ignore any extra elements.
                if (key_temp_string == "press") {
                    keystroke_type_label.Content = "Press";
                    key_count_text_value = value_temp[1].ToString();

                    keystroke_count_label.Visibility = System.Windows.Visibility.Visible;
                    keystroke_count_text.Visibility = System.Windows.Visibility.Visible;

                    keystroke_count_text.Text = key_count_text_value;
                }
                else if (key_temp_string == "command") {
                    keystroke_type_label.Content = "Command";
                }
                else if (key_temp_string == "type") {
                    keystroke_type_label.Content = "Type";
                }

            }

            // Child order in the row is fixed as remove button, menu grid, value label and box,
            // then count label and box.
            Hor_StackPanel.Children.Add(minus_button);
            Hor_StackPanel.Children.Add(Dynamic_Keystroke_Grid);

            // The generated names are kept as the dictionary keys, so a handler can rebuild a key
            // from a row number alone.
            String Keystroke_Count_Text_Name = keystroke_count_text.Name;
            String Keystroke_Count_Label_Name = keystroke_count_label.Name;
            String Keystroke_Type_Text_Name = keystroke_type_text.Name;
            String Keystroke_Type_Label_Name = keystroke_type_label.Name;

            Hor_StackPanel.Children.Add(keystroke_type_label);
            Hor_StackPanel.Children.Add(keystroke_type_text);
            Hor_StackPanel.Children.Add(keystroke_count_label);
            Hor_StackPanel.Children.Add(keystroke_count_text);

            // Appending last puts the new row at the end of Keyboard_Keystroke_Stackpanel, in step
            // with its name just added to all_buttons_name.
            Keyboard_Keystroke_Stackpanel.Children.Add(Hor_StackPanel);

            // Dictionary.Add throws ArgumentException when the key already exists, so reusing a
            // row number that was registered before fails here after the row has already been
            // added to the panel.
            keystroke_count_text_dict.Add(Keystroke_Count_Text_Name, keystroke_count_text);
            keystroke_count_label_dict.Add(Keystroke_Count_Label_Name, keystroke_count_label);
            keystroke_type_text_dict.Add(Keystroke_Type_Text_Name, keystroke_type_text);
            keystroke_type_label_dict.Add(Keystroke_Type_Label_Name, keystroke_type_label);
        }

        /// <summary>
        /// Entry point for a new or loaded row: builds the action menu, then calls the stack panel
        /// builder with the same number and JSON so both halves share one suffix.
        /// </summary>
        private void Create_Dynamic_Keyboard_Keystroke_Grid(int button_name_count, JObject Temp_Object = null) {
            Grid Dynamic_Keystroke_Grid = new Grid();
            string key_temp_string = null;

            Dynamic_Keystroke_Grid.Height = double.NaN;
            Dynamic_Keystroke_Grid.HorizontalAlignment = HorizontalAlignment.Left;
            Dynamic_Keystroke_Grid.Background = Brushes.Transparent;

            BrushConverter bc = new BrushConverter();

            System.Windows.Media.Effects.DropShadowBitmapEffect DropShadowOnTop = new System.Windows.Media.Effects.DropShadowBitmapEffect();
            DropShadowOnTop.Opacity = 0.2;

            Menu dynamic_menu = new System.Windows.Controls.Menu {
                Margin = new Thickness(0, 0, 0, 0),
                Height = 20, Width = 220,
                HorizontalAlignment = HorizontalAlignment.Left,
                Background = (Brush)bc.ConvertFrom("#FF316dc8"),
                BitmapEffect = DropShadowOnTop
            };

            // The top item is named "menu" plus the row number; the handlers drop the four
            // characters of "menu" to get the number back, so "menu7" yields "7".
            MenuItem Select_MenuItem = new MenuItem {
                Name = "menu" + button_name_count.ToString(),
                Height = 20, Width = 220,
                Header = "Select", 
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                Foreground = Brushes.White,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                BorderThickness = new Thickness(0, 0, 0, 0)
            };

            MenuItem type_MenuItem = new MenuItem {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Type",
                Width = 200,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                Foreground = Brushes.Black,
                BorderThickness = new Thickness(0, 0, 0, 0)
            };

            MenuItem press_MenuItem = new MenuItem {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Press",
                Width = 200,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                Foreground = Brushes.Black,
                BorderThickness = new Thickness(0, 0, 0, 0)
            };

            MenuItem command_MenuItem = new MenuItem {
                Margin = new Thickness(0, 0, 0, 0),
                Header = "Command",
                Width = 200,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                Background = Brushes.Transparent,
                Foreground = Brushes.Black,
                BorderThickness = new Thickness(0, 0, 0, 0)
            };

            // When loading, the top header shows the saved property name exactly as stored, for
            // example "press".
            if (Temp_Object != null) {
                key_temp_string = Temp_Object.Properties().Select(p => p.Name).FirstOrDefault();
                JToken value_temp = Temp_Object.Properties().Select(p => p.Value).FirstOrDefault();
                string text_value = value_temp[0].ToString();
                Select_MenuItem.Header = key_temp_string;

                if (key_temp_string == "press") {
                    string temp_name_value = value_temp[1].ToString();
                }
            }

            // Type, Press and Command are added as children of Select_MenuItem, which makes it
            // their Parent; every sub item handler casts that Parent to read the row number and
            // rewrite the header.
            Dynamic_Keystroke_Grid.Children.Add(dynamic_menu);
            dynamic_menu.Items.Add(Select_MenuItem);
            Select_MenuItem.Items.Add(type_MenuItem);
            Select_MenuItem.Items.Add(press_MenuItem);
            Select_MenuItem.Items.Add(command_MenuItem);
            Select_MenuItem.Click += new RoutedEventHandler(Dynamic_MenuItem_keystroke_Select_Click);
            type_MenuItem.Click += new RoutedEventHandler(Dynamic_MenuItem_keystroke_type_Click);
            press_MenuItem.Click += new RoutedEventHandler(Dynamic_MenuItem_keystroke_press_Click);
            command_MenuItem.Click += new RoutedEventHandler(Dynamic_MenuItem_keystroke_command_Click);

            // The grid must be finished before this call because the stack panel builder places it
            // inside the row.
            Create_Dynamic_Keyboard_Keystroke_StackPanel(Dynamic_Keystroke_Grid, button_name_count, Temp_Object);
        }

        /// <summary>
        /// Removes the row whose minus button was clicked by finding the button's name in
        /// all_buttons_name and removing the panel child at a matching position.
        /// </summary>
        private void Dynamic_Keystroke_Button_minus_Click(object sender, RoutedEventArgs e) {
            Menu_visibility_collapse();

            Button but_senda = (Button)sender;
            String buuut_name = but_senda.Name;
            int indexoff = 0;
            buuut_name = buuut_name.Substring(6);

            // indexoff is raised before the comparison, so it is one-based: a name at list
            // position 2 gives 3, removes panel child 3, then removes list entry 2. Panel children
            // therefore sit one place after their names in the list.
            foreach (JToken temp in all_buttons_name) {
                string button_name = (string)temp;
                indexoff++;
                if (button_name == but_senda.Name.ToString()) {
                    Keyboard_Keystroke_Stackpanel.Children.RemoveAt(indexoff);
                    all_buttons_name.RemoveAt(indexoff -= 1);
                    // Returning right after the removal stops the foreach before it would move on
                    // over the changed collection.
                    return;
                }
            }
        }

        /// <summary>
        /// Clicking the top Select item itself changes nothing but closing the other menus; the
        /// action is chosen by the sub items.
        /// </summary>
        private void Dynamic_MenuItem_keystroke_Select_Click(object sender, RoutedEventArgs e) {
            Menu_visibility_collapse();
        }

        private void Dynamic_MenuItem_keystroke_type_Click(object sender, RoutedEventArgs e) {
            Menu_visibility_collapse();

            MenuItem MenuItem_sender = (MenuItem)sender;
            // The row number comes from the parent's name, not the sender's, since only the top
            // item carries a name.
            string keystroke_number = ((MenuItem)MenuItem_sender.Parent).Name.ToString().Substring(4);
            ((MenuItem)MenuItem_sender.Parent).Header = "Type";

            // Type shows the value pair and hides the count pair, which is shown only for a press.
            keystroke_type_text_dict["keystroke_type_text" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;
            keystroke_type_label_dict["keystroke_type_label" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;

            keystroke_count_text_dict["keystroke_count_text" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Collapsed;
            keystroke_count_label_dict["keystroke_count_label" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Dynamic_MenuItem_keystroke_press_Click(object sender, RoutedEventArgs e) {
            Menu_visibility_collapse();

            MenuItem MenuItem_sender = (MenuItem)sender;
            String keystroke_number = ((MenuItem)MenuItem_sender.Parent).Name.Substring(4);

            // Press is the only choice that shows both pairs, matching the two array elements read
            // for "press" when loading.
            keystroke_type_text_dict["keystroke_type_text" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;
            keystroke_type_label_dict["keystroke_type_label" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;

            keystroke_count_text_dict["keystroke_count_text" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;
            keystroke_count_label_dict["keystroke_count_label" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;
            ((MenuItem)MenuItem_sender.Parent).Header = "Press";
        }
        private void Dynamic_MenuItem_keystroke_command_Click(object sender, RoutedEventArgs e) {
            Menu_visibility_collapse();

            MenuItem MenuItem_sender = (MenuItem)sender;
            String keystroke_number = ((MenuItem)MenuItem_sender.Parent).Name.Substring(4);

            // Command shows the same fields as Type: the value pair visible and the count pair
            // collapsed.
            keystroke_type_text_dict["keystroke_type_text" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;
            keystroke_type_label_dict["keystroke_type_label" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Visible;

            keystroke_count_text_dict["keystroke_count_text" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Collapsed;
            keystroke_count_label_dict["keystroke_count_label" + keystroke_number.ToString()].Visibility = System.Windows.Visibility.Collapsed;
            ((MenuItem)MenuItem_sender.Parent).Header = "Command";
        }

        /// <summary>
        /// Collapses the border and the stack of all four mouse action editors, leaving none of
        /// them visible until another call shows one.
        /// </summary>
        public void Mouse_Collapse_All() {
            Mouse_Click_Border.Visibility = System.Windows.Visibility.Collapsed;
            Mouse_Move_Border.Visibility = System.Windows.Visibility.Collapsed;
            Mouse_Drag_Border.Visibility = System.Windows.Visibility.Collapsed;
            Mouse_Scroll_Border.Visibility = System.Windows.Visibility.Collapsed;

            Mouse_Click_Stack.Visibility = System.Windows.Visibility.Collapsed;
            Mouse_Move_Stack.Visibility = System.Windows.Visibility.Collapsed;
            Mouse_Drag_Stack.Visibility = System.Windows.Visibility.Collapsed;
            Mouse_Scoll_Stack.Visibility = System.Windows.Visibility.Collapsed;
        }

    }
}
