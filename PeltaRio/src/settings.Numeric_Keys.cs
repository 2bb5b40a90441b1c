using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;



namespace PeltaRio
    {
    /// <summary>
    /// Interaction logic for settings.xaml
    /// </summary>
    public partial class settings : Window
        {
        //For Popup Closing TImeout Accepting Only Numeric Value
        private void Popup_closing_timeout_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            // Any exception counts as a rejected key: format failures and index failures end up in
            // the same catch.
            try
                {
                // Editing keys and numpad digits pass. Other keys pass only when the second
                // character of the key name parses as a digit. For example, "D7" gives '7' and is
                // accepted. A one-letter name such as "A" throws on the index, and that exception
                // is caught below as well.
                if (!editing_or_numpad_key(e.Key))
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                // Marking the event handled stops the key from reaching the text box, so the
                // rejected character is never inserted.
                e.Handled = true;
                }
            }
        //For Default Wait between action Accepting Only Numeric Value
        private void Default_wait_between_actions_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                // The empty branch lets the period key through untouched, so this field can take a
                // decimal value.
                if (e.Key.ToString() == "OemPeriod")
                    {

                    }
                else if (!editing_or_numpad_key(e.Key))
                    {
                    // Other keys pass only if the key name's second character is a digit, as in
                    // Popup_closing_timeout_KeyDown.
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                    }
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                // Setting Handled after the message box keeps the key out of the field even though
                // the box already took focus.
                e.Handled = true;
                }
            }
        //For Increment_factor Accepting Only Numeric Value
        private void Increment_factor_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                if (!editing_or_numpad_key(e.Key))
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        //For decrement_factor Accepting Only Numeric Value
        private void Decrement_factor_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                if (!editing_or_numpad_key(e.Key))
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        //For mouse_move_time Accepting Only Numeric Value
        private void Mouse_move_time_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                // The period passes through, so decimals are allowed here. Every other key but
                // the editing keys and numpad digits must pass the digit check.
                if (e.Key.ToString() == "OemPeriod")
                    {

                    }
                else if (!editing_or_numpad_key(e.Key))
                    {
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                    }
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        //For time_between_keystroke_events Accepting Only Numeric Value
        private void Time_between_keystroke_events_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                // The period passes through, so decimals are allowed here. Every other key but
                // the editing keys and numpad digits must pass the digit check.
                if (e.Key.ToString() == "OemPeriod")
                    {

                    }
                else if (!editing_or_numpad_key(e.Key))
                    {
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                    }
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        //For typing_speed Accepting Only Numeric Value and .  from user
        private void Typing_speed_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                // This inverted test gives the same rule as the empty-branch form above: the
                // period, editing keys and numpad digits skip the check and everything else must
                // parse.
                if (e.Key.ToString() != "OemPeriod" && !editing_or_numpad_key(e.Key))
                    {
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                    }
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        // For Imap_port Accepting Only Numeric Value from user
        private void Imap_port_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                // The check looks at one key at a time. It does not bound the whole port number,
                // so multi-digit values are never range-checked here.
                if (!editing_or_numpad_key(e.Key))
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        // For Smtp_port_KeyDown Accepting Only Numeric Value and From user For Port
        private void Smtp_port_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                // The check looks at one key at a time. It does not bound the whole port number.
                if (!editing_or_numpad_key(e.Key))
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        // For Wait_for_terminal_opening Accepting Only Numeric Value and From user
        private void Wait_for_terminal_opening_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                if (!editing_or_numpad_key(e.Key))
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }
        //For Timeout_period_for_opening Accepting Only Numeric Value and From user
        private void Timeout_period_for_opening_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            try
                {
                if (!editing_or_numpad_key(e.Key))
                    Convert.ToInt16(e.Key.ToString()[1].ToString());
                }
            catch
                {
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                e.Handled = true;
                }
            }

        // Backspace, Delete, Tab, the arrow keys and the numpad digits are let through by every
        // numeric field.
        private static bool editing_or_numpad_key(Key key)
            {
            return key == Key.Back || key == Key.Delete || key == Key.Tab || (key >= Key.Left && key <= Key.Down) || (key >= Key.NumPad0 && key <= Key.NumPad9);
            }

        //Handlers_Button_Click event For Toggle Settings Setting and Additional Based On User
        private void Handlers_Button_Click(object sender, RoutedEventArgs e)
            {
            // Exactly one grid is visible at a time. Collapsed also removes the hidden grid from
            // layout.
            Handlers_Grid.Visibility = Visibility.Visible;
            Additional_Grid.Visibility = Visibility.Collapsed;

            // BrushConverter parses ARGB hex strings. The first byte is alpha, so CC gives a
            // partly transparent grey for the inactive tab and FF gives an opaque colour for the
            // active one.
            var bc = new BrushConverter();
            // The inactive tab gets the grey and the active tab gets the blue, in the opposite
            // pattern to Additional_Button_Click.
            Additional_Border.Background =(Brush) bc.ConvertFrom("#CC808080");
            Handlers_Border.Background = (Brush)bc.ConvertFrom("#FF4F6E88");

            }
        //Additional_Button_Click event For Toggle Settings Setting and Additional Based On User
        private void Additional_Button_Click(object sender, RoutedEventArgs e)
            {
            Handlers_Grid.Visibility = Visibility.Collapsed;
            Additional_Grid.Visibility = Visibility.Visible;
            var bc = new BrushConverter();
            // Hex parsing ignores case, so "#cc808080" below gives the same grey as "#CC808080" in
            // Handlers_Button_Click.
            Additional_Border.Background = (Brush)bc.ConvertFrom("#FF4F6E88");
            Handlers_Border.Background = (Brush)bc.ConvertFrom("#cc808080");
            }



        }
    }
