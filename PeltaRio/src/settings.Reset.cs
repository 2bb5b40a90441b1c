/*
 * Restores the settings window to its built-in defaults. The button handler parses the
 * defalult_setting string into a JSON object and overwrites Robot/extras/settings.json with it. It
 * then asks the user with a Yes/No box. Only on Yes does it copy each default value into the
 * window's text boxes and radio buttons, reading them from the parsed object rather than from the
 * file.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.IO;
using Newtonsoft.Json;
using System.Windows.Threading;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Net.Mail;
using DrawingPoint = System.Drawing.Point;
using Hardcodet.Wpf.TaskbarNotification;
using MouseKeyboardLibrary;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Windows.Media.Effects;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Drawing.Color;
using ContextMenu = System.Windows.Controls.ContextMenu;
using CornerRadius = System.Windows.CornerRadius;
using Cursors = System.Windows.Input.Cursors;
using MenuItem = System.Windows.Controls.MenuItem;
using Path = System.IO.Path;
using Point = System.Windows.Point;
using Timer = System.Timers.Timer;
using MsgBox;
using System.Windows.Forms;
using JObject = Newtonsoft.Json.Linq.JObject;
namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for settings.xaml
    /// </summary>
    public partial class settings : Window
    {
        
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The parsed object is the single source for both the file write and the form refresh
            // below, so the file and the controls show the same values.
            JObject jsonObject = JsonConvert.DeserializeObject(defalult_setting);
            // The relative path resolves against the process's current working directory, and any
            // earlier contents of the file are replaced.
            System.IO.File.WriteAllText("Robot/extras/settings.json", JsonConvert.SerializeObject(jsonObject, Formatting.Indented));
            // Answering No leaves the file reset but the controls still showing their earlier
            // values.
            if (MessageBox.Show("Setting Saved", "Message", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                System.IO.File.WriteAllText("Robot/extras/settings.json", JsonConvert.SerializeObject(jsonObject, Formatting.Indented));
                // Each value is reached through chained indexers, so the defaults must contain
                // every path read here; a missing key gives null, and the next indexer or ToString
                // then throws.
                popup_closing_timeout.Text = jsonObject["settings"]["additional"]["auto_close_popups"]["popup_closing_timeout"].ToString();
                // The flag is compared as text, so only "1" selects the yes button; any other
                // value, such as "0" or "true", selects no.
                if (jsonObject["settings"]["additional"]["auto_close_popups"]["status"].ToString() == "1")
                {
                    Popup_status_yes.IsChecked = true;
                }
                else
                {
                    Popup_status_no.IsChecked = true;
                }
                default_wait_between_actions.Text = jsonObject["settings"]["additional"]["default_wait_between_actions"].ToString();
                // Unlike its neighbours, this value is read through Json.NET's explicit string
                // conversion instead of ToString.
                image_matching_confidence_text.Text = (string)(jsonObject["settings"]["additional"]["image_matching_confidence"]);
                increment_factor.Text = jsonObject["settings"]["handlers"]["arithmetic"]["increment_factor"].ToString();
                decrement_factor.Text = jsonObject["settings"]["handlers"]["arithmetic"]["decrement_factor"].ToString();
                // The same text rule applies here: "1" selects App_min_window_yes and every other
                // value selects App_min_window_no.
                if (jsonObject["settings"]["handlers"]["application"]["minimize_all_applications_before_launch_app"].ToString() == "1")
                {
                    App_min_window_yes.IsChecked = true;
                }
                else
                {
                    App_min_window_no.IsChecked = true;
                }
                mouse_move_time.Text = jsonObject["settings"]["handlers"]["mouse"]["mouse_move_time"].ToString();
                time_between_keystroke_events.Text = jsonObject["settings"]["handlers"]["keyboard"]["time_between_keystroke_events"].ToString();
                typing_speed.Text = jsonObject["settings"]["handlers"]["keyboard"]["typing_speed"].ToString();
                imap_port.Text = jsonObject["settings"]["handlers"]["mail"]["imap_port"].ToString();
                smtp_port.Text = jsonObject["settings"]["handlers"]["mail"]["smtp_port"].ToString();
                wait_for_terminal_opening.Text = jsonObject["settings"]["handlers"]["terminal"]["wait_for_terminal_opening"].ToString();
                timeout_period_for_opening.Text = jsonObject["settings"]["handlers"]["terminal"]["timeout_period_for_opening"].ToString();
                path.Text = jsonObject["settings"]["logs"]["path"].ToString();
                // Only these four exact lowercase values are recognised; any other value, such as
                // "Daily", leaves all four log reset buttons as they were.
                if (jsonObject["settings"]["logs"]["log_reset"].ToString() == "daily")
                {
                    log_reset_daily.IsChecked = true;
                }else if (jsonObject["settings"]["logs"]["log_reset"].ToString() == "monthly")
                {
                    log_reset_monthly.IsChecked = true;
                }else if (jsonObject["settings"]["logs"]["log_reset"].ToString() == "weekly")
                {
                    log_reset_weekly.IsChecked = true;
                }
                else if (jsonObject["settings"]["logs"]["log_reset"].ToString() == "yearly")
                {
                    log_reset_yearly.IsChecked = true;
                }
                // The server fields are copied as text, with no check of their format.
                ip.Text = jsonObject["settings"]["server"]["ip"].ToString();
                server_address.Text = jsonObject["settings"]["server"]["server_address"].ToString();
            }
                
            
        }
    }
}
