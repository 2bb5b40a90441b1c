/*
 * Shows and hides the terminal action's option panels, and manages a growable list of command
 * entries inside Execute_Command_Stack. Each handler first calls Menu_visibility_collapse, then
 * flips one panel between Visible and Collapsed. Adding a command raises the shared
 * Dynamic_button_Execute_Command counter and builds an entry whose remove button's name is
 * recorded in all_buttons_Terminal. The minus handler finds that name's position in the list to
 * learn which child to remove, so the list and the stack's children must stay in the same order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Brushes = System.Windows.Media.Brushes;

namespace PeltaRio
{
  public partial class MainWindow : Window
  {
        // Button for Terminal --------------------------------------------------------------------------------------------------------------------------------------------------------
        #region Terminal_Button_Click
        private void Terminal_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            // The branch is chosen by the button's current caption, leading space included; any
            // other caption makes the click do nothing beyond Menu_visibility_collapse.
            if (Terminal_Button.Content.ToString() == " Open Terminal")
            {
                
                // IsVisible is a bool whose ToString gives "True" or "False", and it reports
                // whether the panel is actually rendered, so if an ancestor is hidden this sets
                // Visible instead of collapsing.
                if (Open_Terminal_Stack.IsVisible.ToString() != "True")
                {
                    Open_Terminal_Stack.Visibility = Visibility.Visible;
                }
                else
                {
                    Open_Terminal_Stack.Visibility = Visibility.Collapsed;
                }

            }
            else if (Terminal_Button.Content.ToString() == " Execute Command")
            {
                if (Execute_Command_Stack.IsVisible.ToString() != "True")
                {
                    Execute_Command_Stack.Visibility = Visibility.Visible;
                }
                else
                { 
                    Execute_Command_Stack.Visibility = Visibility.Collapsed;
                }
            }
        }


        private void Teminal_Advance_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            if (Terminal_Advance_Stack.IsVisible.ToString() != "True")
            {
                Terminal_Advance_Stack.Visibility = Visibility.Visible;
            }
            else
            {
                Terminal_Advance_Stack.Visibility = Visibility.Collapsed;
            }
        }

        private void Terminal_On_Failure_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            if (Terminal_On_Failure_Stack.IsVisible.ToString() != "True")
            {
                Terminal_On_Failure_Stack.Visibility = Visibility.Visible;
            }
            else
            {
                Terminal_On_Failure_Stack.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        #region Execute_Command_Stack_Add_Click
        private void Execute_Command_Stack_Add_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            // Incrementing before the call gives each new entry a number one above the last, so
            // names such as tb3 and button3 do not repeat while this counter only grows.
            Dynamic_button_Execute_Command++;
            Create_Dynamic_Keyboard_Execute_Command_StackPanel(Dynamic_button_Execute_Command);

        }

        /// <summary>
        /// Builds one command entry, stacking a remove button, a label and a text box vertically,
        /// and appends it to Execute_Command_Stack. A non-null text pre-fills the box so stored
        /// commands can be shown again, and null leaves it empty.
        /// </summary>
        void Create_Dynamic_Keyboard_Execute_Command_StackPanel(int name_count, string text = null)
        {
            StackPanel Dynamic_Terminal_Execute_Command_StackPanel = new StackPanel();

            Label Dynamic_Execute_Command_Label = new Label();
            Dynamic_Execute_Command_Label.Content = "Command";

            TextBox Dynamic_Execute_Command_Textbox = new TextBox();
            Dynamic_Execute_Command_Textbox.Name = "tb" + name_count.ToString();
            Dynamic_Execute_Command_Textbox.Background = Brushes.Transparent;
            // A NaN height lets the box size to its content, so wrapped long commands grow it
            // downward.
            Dynamic_Execute_Command_Textbox.Height = Double.NaN;
            Dynamic_Execute_Command_Textbox.TextWrapping = TextWrapping.Wrap;

            if (text != null)
            {
                Dynamic_Execute_Command_Textbox.Text = text;
            }

            Button Dynamic_Button_Step_Source = new Button();
            Dynamic_Button_Step_Source.Name = "button" + name_count.ToString();
            Dynamic_Button_Step_Source.Margin = new Thickness(0, 5, 0, 0);
            Dynamic_Button_Step_Source.BorderThickness = new Thickness(0, 0, 0, 0);
            Dynamic_Button_Step_Source.Height = 20;
            Dynamic_Button_Step_Source.Width = 20;
            Dynamic_Button_Step_Source.HorizontalAlignment = HorizontalAlignment.Right;
            Dynamic_Button_Step_Source.VerticalAlignment = VerticalAlignment.Top;
            Dynamic_Button_Step_Source.Background = Brushes.Transparent;
            Dynamic_Button_Step_Source.Content = new Image
            {
                Source = new BitmapImage(new Uri("pack://application:,,,/Images_Button/minus.png", UriKind.RelativeOrAbsolute)),
                Width = 19,
                Height = 19,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Stretch = Stretch.Uniform,
            };
            // The name is recorded at the same time the entry is appended, which keeps list
            // position and child position aligned for the minus handler.
            all_buttons_Terminal.Add("button" + name_count.ToString());
            Dynamic_Button_Step_Source.Click += Dynamic_terminal_Button_minus_Click;

            Dynamic_Terminal_Execute_Command_StackPanel.Children.Add(Dynamic_Button_Step_Source);
            Dynamic_Terminal_Execute_Command_StackPanel.Children.Add(Dynamic_Execute_Command_Label);
            Dynamic_Terminal_Execute_Command_StackPanel.Children.Add(Dynamic_Execute_Command_Textbox);
            Execute_Command_Stack.Children.Add(Dynamic_Terminal_Execute_Command_StackPanel);
        }

        private void Dynamic_terminal_Button_minus_Click(object sender, RoutedEventArgs e)
        {

            Menu_visibility_collapse();

            Button button = (Button)sender;
            int count = 0;
            // count is raised before the comparison, so the list item at index i maps to child i+1
            // of Execute_Command_Stack, which assumes one child sits ahead of the dynamic entries.
            // For the list [button1, button2], clicking button2 gives count 2, removes child 2,
            // then removes list index 1.
            foreach (string element in all_buttons_Terminal)
            {
                
                count += 1;

                if (element == button.Name.ToString())
                {
                    Execute_Command_Stack.Children.RemoveAt(count);
                    all_buttons_Terminal.RemoveAt(--count);
                    // Leaving the loop right after the removals is required, because continuing a
                    // foreach over a modified List throws InvalidOperationException.
                    break;
                }

            }
        }

        private void Execute_Command_Stack_Action_Textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            Menu_visibility_collapse();
        }
        #endregion
    }
}
