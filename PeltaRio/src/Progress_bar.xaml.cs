/*
 * Shows a robot run's progress in a small window pinned to the bottom-right of the primary screen.
 * It polls a JSON status file every half second, posts each read to the server's
 * add_dashboard_data endpoint, and sets the progress bar from total_actions and action_completed.
 * When the status file is gone, the next tick restores the main window, restarts its timer, resets
 * its run flags, re-enables its tray menu and closes this window. Pause, Resume and Stop each
 * write a robot_status value into a Base64-encoded JSON control file. Stop also marks and deletes
 * the status file and returns control to the main window at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using MouseKeyboardLibrary;
using Newtonsoft.Json;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Ikc5.TypeLibrary;
using Hardcodet.Wpf.TaskbarNotification;
using System.Net.Cache;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for Progress_bar.xaml
    /// </summary>
    public partial class Progress_bar : Window
    {
        /// <summary>
        /// Main window whose timer, flags and tray menu this window restores when it closes.
        /// </summary>
        MainWindow main_gui;
        DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Snapshot of the status text read by the constructor; each tick compares its fresh read
        /// against it.
        /// </summary>
        string old_data = "";
        public Progress_bar (MainWindow main_gui_temp)
        {
            InitializeComponent();
            main_gui = main_gui_temp;
            // Pins the window to the right edge and 30 units above the bottom; for example, a
            // 1080-high screen and a 100-high window give Top = 950.
            this.Left = SystemParameters.PrimaryScreenWidth - this.Width;
            this.Top = SystemParameters.PrimaryScreenHeight - 30 - this.Height;

            try
            {
                // The relative path resolves against the process's current directory, not the
                // executable's folder.
                StreamReader s = new StreamReader("Robot/extras/data_temp.json");
                string temp_data = s.ReadToEnd();
          
                s.Close();

                old_data = temp_data;
                dynamic details_temp = Newtonsoft.Json.JsonConvert.DeserializeObject(temp_data);


                //adding data to base

                temp_data = "[" + temp_data + "]";
                // Wrapping the single status object in brackets sends it as a one-element JSON
                // array.
                web_requests.Post(main_gui.server_ip + main_gui.server_address + "add_dashboard_data", temp_data, "application/json", null, "POST");


                // Maximum is set before Value so Value is not clamped against the default maximum
                // of 100.
                pb_status.Maximum = Convert.ToInt32(details_temp["total_actions"]);
                pb_status.Value = Convert.ToInt32(details_temp["action_completed"]);


            }
            catch
            {
                
            }


            // Polling starts whether or not the first read, post or parse succeeded, so an
            // unreadable file is simply retried.
            timer.Start();
            timer.Interval = TimeSpan.FromSeconds(0.5);
            timer.Tick += timer_Tick;

            

        }

        /// <summary>
        /// Stops the timer for the length of the tick and restarts it only while the status file
        /// still exists, so the close path ends polling for good.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            
            timer.Stop();
            // A missing status file means the run is over, either because the robot finished or
            // because Stop deleted it.
            if (System.IO.File.Exists("Robot\\extras\\data_temp.json") == false)
            {
                
                timer.Stop();
                if (main_gui.attender == true)
                {
                    main_gui.Visibility = Visibility.Hidden;
                }
                else
                {
                    main_gui.Visibility = Visibility.Visible;
                }

                main_gui.Show();
                main_gui.main_timer.Start();
                // Resets the main window's polling and run flags so it can start another run.
                main_gui.maintimercalling = 1;
                main_gui.run = 0;
                main_gui.icon_menue.IsEnabled = true;
                this.Close();
                
            }
            else
            {
                
                try
                {
                    StreamReader s = new StreamReader("Robot/extras/data_temp.json");
                    string temp_data = s.ReadToEnd();
                    s.Close();
                    // Both branches post the data and refresh the bar; only a read that differs
                    // from the snapshot checks robot_completed.
                    if (old_data == temp_data)
                    {
                        old_data = temp_data;
                        dynamic details_temp = Newtonsoft.Json.JsonConvert.DeserializeObject(temp_data);


                        //adding data to base

                        temp_data = "[" + temp_data + "]";
                        web_requests.Post(main_gui.server_ip + main_gui.server_address + "add_dashboard_data", temp_data, "application/json", null, "POST");



                        pb_status.Value = Convert.ToInt32(details_temp["action_completed"]);
                        pb_status.Maximum = Convert.ToInt32(details_temp["total_actions"]);
                    }
                    else
                    {
                        dynamic details_temp = Newtonsoft.Json.JsonConvert.DeserializeObject(temp_data);
                        //adding data to base

                        temp_data = "[" + temp_data + "]";
                        web_requests.Post(main_gui.server_ip + main_gui.server_address + "add_dashboard_data", temp_data, "application/json", null, "POST");


                        pb_status.Value = Convert.ToInt32(details_temp["action_completed"]);
                        pb_status.Maximum = Convert.ToInt32(details_temp["total_actions"]);
                        // Deleting the file here does not close the window; the tick after the
                        // restart below finds the file gone and takes the close path.
                        if (details_temp["robot_completed"] == "true")
                        {

                            File.Delete("Robot/extras/data_temp.json");
                            

                        }

                    }

                }
                catch
                {

                }

                // Restarted even after an exception, so a half-written or locked status file is
                // read again half a second later.
                timer.Start();
            }
            
            

            
        }

        /// <summary>
        /// Writes robot_status "resume" to the control file and resumes polling; the buttons swap
        /// only if the read and write both succeed.
        /// </summary>
        private void Resume_Button_Click(object sender, RoutedEventArgs e)
        {
            // A control file that cannot be read or written is reported once; the click can be
            // repeated.
            while(true)
            {
                try
                {

                    // The control file holds Base64 text of a JSON object; the whole object is
                    // decoded, one key is changed and everything is re-encoded.
                    string details = CryptorEngine.Base64Decode(File.ReadAllText("Robot/extras/nll21bl.dll"));
                    dynamic str = Newtonsoft.Json.JsonConvert.DeserializeObject(details);
                    str["robot_status"] = "resume";
                    File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(str.ToString()));
                    timer.Start();

                    Pause_button.Visibility = Visibility.Visible;
                    Resume_Button.Visibility = Visibility.Hidden;


                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Robot Not Resumed", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
                break;
            }
           
            
        }

        /// <summary>
        /// Stops polling before writing robot_status "pause", and swaps the buttons only on
        /// success.
        /// </summary>
        private void Pause_button_Click(object sender, RoutedEventArgs e)
        {
            while (true)
            {
                try
                {
                    timer.Stop();

                    string details = CryptorEngine.Base64Decode(File.ReadAllText("Robot/extras/nll21bl.dll"));

                    dynamic str = Newtonsoft.Json.JsonConvert.DeserializeObject(details);
                    str["robot_status"] = "pause";

                    File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(str.ToString()));

                    Pause_button.Visibility = Visibility.Hidden;
                    Resume_Button.Visibility = Visibility.Visible;
                }
                catch
                {
                    // Not paused: polling goes on, and the click can be repeated.
                    timer.Start();
                    System.Windows.Forms.MessageBox.Show("Robot Not Paused", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
                
                break;

            }
            
        }

        /// <summary>
        /// Marks the status file with operation "stop", sets robot_status to stop, deletes the
        /// status file, then hands control back to the main window even if any of these steps fail;
        /// a stop command that could not be written is reported.
        /// </summary>
        private void Stop_Button_1_Click(object sender, RoutedEventArgs e)
        {

            //deleting temp json file


            timer.Stop();
            try
            {
                dynamic str;
                // A missing or unreadable status file still lets the stop command reach the robot.
                try
                {
                    // Rewritten indented, with every other key kept, so anything still reading the
                    // file sees operation "stop".
                    string details_data = File.ReadAllText("Robot/extras/data_temp.json");
                    str = Newtonsoft.Json.JsonConvert.DeserializeObject(details_data);
                    str["operation"] = "stop";
                    File.WriteAllText("Robot/extras/data_temp.json", Newtonsoft.Json.JsonConvert.SerializeObject(str, Formatting.Indented));
                }
                catch { }


                //updating robot status to stop
                string details = CryptorEngine.Base64Decode(File.ReadAllText("Robot/extras/nll21bl.dll"));
                // Reuses str for the control object; a failure from here through the write skips
                // to the "Robot Not Stopped" message.
                str = Newtonsoft.Json.JsonConvert.DeserializeObject(details);
                str["robot_status"] = "stop";
                File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(str.ToString()));


                // One try: a status file held open elsewhere stays, marked "stop" above.
                try
                {
                    File.Delete("Robot/extras/data_temp.json");
                }
                catch { }



            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Robot Not Stopped", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            

            
            


            // Runs whether or not the stop command was written, so the main window always regains
            // control after Stop.
            main_gui.Show();
            main_gui.maintimercalling = 1;
            main_gui.main_timer.Start();
            main_gui.run = 0;
            main_gui.icon_menue.IsEnabled = true;
            this.Close();
        }


        
    }
}
