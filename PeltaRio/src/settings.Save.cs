/*
 * Saves the settings window's form values back into the robot's settings.json. The file is read
 * and parsed into a dynamic JSON tree. Numeric fields are parsed inside one try block, so a single
 * bad entry aborts the save before the file is touched. Log, path and server text are then set
 * without checks, the whole tree is written back indented, and the window closes and hands control
 * back to main_gui.
 */
using System.Windows;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Controls;
using Newtonsoft.Json;

namespace PeltaRio
{
    public partial class settings : Window
    {
        private void Save_setting_Click(object sender, RoutedEventArgs e)
        {
            // The relative path resolves against the process's current working directory, not the
            // executable's folder.
            StreamReader r = new StreamReader("Robot/extras/settings.json");
            string json = r.ReadToEnd();
            r.Close();

            // Without a target type this yields a JObject behind dynamic. Each parent key along an
            // assigned path must already exist in the file, while the last key is added or
            // replaced.
            dynamic array = JsonConvert.DeserializeObject(json);
            try
            {
                // float.Parse uses the current culture, so "0.5" fails where the decimal separator is
                // a comma; empty or non-numeric text throws and is caught below.
                array["settings"]["additional"]["auto_close_popups"]["popup_closing_timeout"] = float.Parse(popup_closing_timeout.Text);
                // IsChecked is a bool?, so comparing with true treats an indeterminate (null)
                // state as unchecked and stores 0.
                if (Popup_status_yes.IsChecked == true)
                {
                    array["settings"]["additional"]["auto_close_popups"]["status"] = 1;
                }
                else
                {
                    array["settings"]["additional"]["auto_close_popups"]["status"] = 0;
                }

                array["settings"]["additional"]["default_wait_between_actions"] = float.Parse(default_wait_between_actions.Text);
                array["settings"]["additional"]["image_matching_confidence"] = float.Parse(image_matching_confidence_text.Text);
                array["settings"]["handlers"]["arithmetic"]["increment_factor"] = float.Parse(increment_factor.Text);
                array["settings"]["handlers"]["arithmetic"]["decrement_factor"] = float.Parse(decrement_factor.Text);
                if (App_min_window_yes.IsChecked == true)
                {
                    array["settings"]["handlers"]["application"]["minimize_all_applications_before_launch_app"] = 1;
                }
                else
                {
                    array["settings"]["handlers"]["application"]["minimize_all_applications_before_launch_app"] = 0;
                }

                array["settings"]["handlers"]["mouse"]["mouse_move_time"] = float.Parse(mouse_move_time.Text);
                array["settings"]["handlers"]["keyboard"]["time_between_keystroke_events"] = float.Parse(time_between_keystroke_events.Text);
                array["settings"]["handlers"]["keyboard"]["typing_speed"] = float.Parse(typing_speed.Text);
                // Ports go through float.Parse like the timings, so "993" is stored as the JSON
                // number 993.0 rather than 993.
                array["settings"]["handlers"]["mail"]["imap_port"] = float.Parse(imap_port.Text);
                array["settings"]["handlers"]["mail"]["smtp_port"] = float.Parse(smtp_port.Text);
                array["settings"]["handlers"]["terminal"]["wait_for_terminal_opening"] = float.Parse(wait_for_terminal_opening.Text);
                array["settings"]["handlers"]["terminal"]["timeout_period_for_opening"] = float.Parse(timeout_period_for_opening.Text);
            }
            catch (System.FormatException)
            {
                // An empty or non-numeric field is reported and nothing is written, so the
                // value can be corrected and saved again.
                System.Windows.Forms.MessageBox.Show("Only Numeric Character", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // The path, IP and server address are stored exactly as typed, including empty text.
            array["settings"]["logs"]["path"] = path.Text;
            // If none of the four radio buttons is checked, log_reset keeps whatever value was
            // read from the file.
            if (log_reset_daily.IsChecked == true)
            {
                array["settings"]["logs"]["log_reset"] = "daily";
            }
            else if (log_reset_weekly.IsChecked == true)
            {
                array["settings"]["logs"]["log_reset"] = "weekly";
            }
            else if (log_reset_monthly.IsChecked == true)
            {
                array["settings"]["logs"]["log_reset"] = "monthly";
            }
            else if (log_reset_yearly.IsChecked == true)
            {
                array["settings"]["logs"]["log_reset"] = "yearly";
            }

            array["settings"]["server"]["ip"] = ip.Text;
            array["settings"]["server"]["server_address"] = server_address.Text;

            // This rewrites the whole file from the tree read earlier, so keys this window does
            // not edit are kept.
            File.WriteAllText("Robot/extras/settings.json", JsonConvert.SerializeObject(array, Newtonsoft.Json.Formatting.Indented));

            System.Windows.Forms.MessageBox.Show("Setting Saved", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            this.Close();
            // main_gui is re-enabled and its timer restarted only on a successful save; a parse
            // failure leaves it as it was, with this window open.
            main_gui.IsEnabled = true;
            main_gui.main_timer.Start();
        }
    }
}
