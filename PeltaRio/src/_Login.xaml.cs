/*
 * Runs a start-up window with three panels that it switches by setting their Visibility: a server
 * address panel, a licence file panel and a user login panel. The server step posts the typed
 * address on a deferred timer tick. On the reply it accepts, it stores the address in
 * Robot/extras/settings.json and on main_gui. The licence step writes the chosen file paths into
 * Robot/extras/licenses.json, and a half-second timer then rereads that file and colours each
 * file's status label until all_status reads done. The login step posts the user's credentials
 * and, on success, writes the returned user data through CryptorEngine.Base64Encode into
 * Robot/extras/nll21bl.dll. Cancel later rewrites that same file with gui_status close.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Specialized;
using System.Windows.Media;
using System.Windows.Threading;
using MsgBox;
using Microsoft.Win32;

namespace PeltaRio
{
    public partial class Login : Window
    {
        /// <summary>
        /// The main window this dialog sets up: it supplies server_ip and server_address for
        /// request URLs, and it receives the logged-in user's email, name, id and attender flag.
        /// </summary>
        MainWindow main_gui;
        /// <summary>
        /// Half-second poll of the licence status file; each tick stops it first and restarts it
        /// only while results are still pending, so ticks never overlap.
        /// </summary>
        public DispatcherTimer login_timer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// One-shot timer that runs the server address check on a later dispatcher tick, after the
        /// Next click handler has returned.
        /// </summary>
        public DispatcherTimer validating_time = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Keys are licence file names without the directory and without anything from the first
        /// dot on; timer_Tick looks up each status record's license value here.
        /// </summary>
        Dictionary<string, Label> all_licence_status = new Dictionary<string, Label>();
        private string user_id;
        private string password;
        /// <summary>
        /// When true, the licence step ends the dialog and returns to main_gui instead of moving on
        /// to the login panel.
        /// </summary>
        public bool only_licence_manager;
        JArray licence_status = new JArray();
        private bool user_robot_status = true;
        /// <summary>
        /// Set by the server Next click and cleared after one check, so a tick with no pending
        /// request only re-enables the buttons.
        /// </summary>
        private bool validate_visibility;

        public Login(MainWindow main_gui_temp)
        {
            InitializeComponent();
            // Both timers are wired here, but neither starts until a click arms it.
            this.login_timer.Interval = TimeSpan.FromSeconds(.5);
            this.login_timer.Tick += this.timer_Tick;

            main_gui = main_gui_temp;
            this.validating_time.Interval = TimeSpan.FromSeconds(.1);
            this.validating_time.Tick += this.validating_Tick;
        }

        private void validating_Tick(object sender, EventArgs e)
        {
            // Stopping first makes this a single run per Next click.
            this.validating_time.Stop();
            if (validate_visibility == true)
            {
                BrushConverter bc = new BrushConverter();
                NameValueCollection query_parametres = new NameValueCollection();
                // The email field carries the combo text joined to the typed text, the same string
                // that starts the URL below.
                query_parametres.Set("email", server_ip_combo.Text + server_ip.Text);
                

                // The URL is that address followed by main_gui.server_address and the endpoint
                // name, so the address must end where server_address is meant to be appended.
                var check_server_data = web_requests.Post_check(server_ip_combo.Text + server_ip.Text + main_gui.server_address+"get_all_robot_list", query_parametres);

                JObject check_server_data_final = JsonConvert.DeserializeObject<JObject>(check_server_data);
                // A reply whose success is "false" is the case this code takes to mean the server
                // was reached. It saves the address and moves to the licence panel.
                if (check_server_data_final["success"].ToString() == "false")
                {

                    // Reads, edits and rewrites the whole settings file. A missing file or a
                    // missing settings.server path throws here, because nothing in this handler
                    // catches.
                    StreamReader reader_settings = new StreamReader("Robot/extras/settings.json");
                    string settings_read = reader_settings.ReadToEnd();
                    reader_settings.Close();
                    dynamic settings_read_temp = JsonConvert.DeserializeObject(settings_read);
                    settings_read_temp["settings"]["server"]["ip"] = server_ip_combo.Text + server_ip.Text;
                    File.WriteAllText("Robot\\extras\\settings.json", JsonConvert.SerializeObject(settings_read_temp, Newtonsoft.Json.Formatting.Indented));
                    // Login_button_Click later puts main_gui.server_ip at the front of its request
                    // URL.
                    main_gui.server_ip = server_ip_combo.Text + server_ip.Text;
                    server_ip_cavas.Visibility = Visibility.Hidden;
                    licence_mange.Visibility = Visibility.Visible;


                    // Next is enabled here, so the licence step can be passed without loading any
                    // file.
                    next.Visibility = Visibility.Visible;
                    next.IsEnabled = true;
                    next.Background = (Brush)bc.ConvertFrom("#316dc8");
                    next.Foreground = Brushes.White;
                }
                else if (check_server_data_final["success"].ToString() == "error")
                {
                    System.Windows.Forms.MessageBox.Show("Server IP Wrong Or Server Not Responding", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
                // Any other success value does nothing visible; the flag is cleared either way.
                validate_visibility = false;
            }

            // These restore what Next_server_ip_button_Click disabled, on every tick whether or
            // not a check ran.
            next_server_ip_button.IsEnabled = true;
            skip_button.IsEnabled = true;
            validate.Visibility = Visibility.Collapsed;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Every path below either restarts the timer or leaves it stopped for good once
            // all_status is done.
            login_timer.Stop();
            // Several failures land in the catch and retry on the next tick: the file not existing
            // yet, unreadable JSON, a missing status array, or a license name that is not in
            // all_licence_status.
            try
            {
                StreamReader reader = new StreamReader("Robot/extras/licenses.json");
                string licence_set = reader.ReadToEnd();
                reader.Close();
                dynamic licence_check_data = JsonConvert.DeserializeObject(licence_set);

                // Expire is checked before accept and reject, so an expired record shows Expired
                // whatever its other flags say.
                foreach (dynamic licence in licence_check_data["status"])
                {

                    BrushConverter bc = new BrushConverter();
                    if (licence["status"]["expire"] == "true")
                    {
                        all_licence_status[(string)licence["license"]].Content = "Expired";
                        all_licence_status[(string)licence["license"]].Background = System.Windows.Media.Brushes.Yellow;
                        // An expired or rejected file re-enables Browse so that a replacement can
                        // be picked.
                        brouse_file.Visibility = Visibility.Visible;
                        brouse_file.IsEnabled = true;

                        brouse_file.Background = (Brush)bc.ConvertFrom("#316dc8");
                        brouse_file.Foreground = Brushes.White;

                    }
                    else
                    {

                        if (licence["status"]["accept"] == "true")
                        {
                            all_licence_status[(string)licence["license"]].Content = "Accepted";
                            all_licence_status[(string)licence["license"]].Background = System.Windows.Media.Brushes.Green;
                            // One accepted file is enough to enable Next, even while others are
                            // still pending.
                            next.Visibility = Visibility.Visible;
                            next.IsEnabled = true;

                            next.Background = (Brush)bc.ConvertFrom("#316dc8");
                            next.Foreground = Brushes.White;

                        }
                        else if (licence["status"]["reject"] == "true")
                        {
                            all_licence_status[(string)licence["license"]].Content = "Rejected";
                            all_licence_status[(string)licence["license"]].Background = System.Windows.Media.Brushes.Red;

                            brouse_file.Visibility = Visibility.Visible;
                            brouse_file.IsEnabled = true;

                            brouse_file.Background = (Brush)bc.ConvertFrom("#316dc8");
                            brouse_file.Foreground = Brushes.White;

                        }
                    }
                }

                // Only all_status done ends polling. The file is deleted so the next browse starts
                // fresh, and Next is enabled, labelled OK when the dialog serves only licence
                // management.
                if (licence_check_data["all_status"] == "done")
                {
                    BrushConverter bc = new BrushConverter();
                    File.Delete("Robot/extras/licenses.json");
                    login_timer.Stop();
                    if (only_licence_manager == false)
                    {
                        next.Visibility = Visibility.Visible;
                        next.IsEnabled = true;
                        next.Background = (Brush)bc.ConvertFrom("#316dc8");
                        next.Foreground = Brushes.White;
                    }
                    else
                    {
                        next.Content = "OK";
                        next.Visibility = Visibility.Visible;
                        next.IsEnabled = true;
                        next.Background = (Brush)bc.ConvertFrom("#316dc8");
                        next.Foreground = Brushes.White;
                    }

                }
                else
                {
                    // Not done yet, so the file is read again in half a second.
                    login_timer.Start();
                }

            }
            catch
            {
                login_timer.Start();
            }
        }

        private void Login_button_Click(object sender, RoutedEventArgs e)
        {
            user_id = User_id_box.Text;
            password = Password_box.Password;

            NameValueCollection query_parametres = new NameValueCollection();
            query_parametres.Set("email", user_id);
            query_parametres.Set("password", password);
            // recorder_login is sent as the literal string true alongside the credentials.
            query_parametres.Set("recorder_login", "true");

            // Posts to main_gui.server_ip, then server_address, then user_login. After Skip,
            // server_ip holds whatever the address fields held at that moment.
            var login_server = web_requests.Post_check(main_gui.server_ip + main_gui.server_address+"user_login", query_parametres);

            JObject login_server_process = JsonConvert.DeserializeObject<JObject>(login_server);

            // data.name and data.type are dereferenced directly, so a successful reply that lacks
            // either one throws outside any catch.
            if (login_server_process["success"].ToString() == "true")
            {
                // login_info collects what gets persisted: the email, the returned id as
                // parent_id, log user, gui_status True, the name, the login_token and attender as
                // a string.
                JObject login_info = new JObject();
                login_info["email"] = user_id;
                login_info["parent_id"] = login_server_process["data"]["id"];
                login_info["log"] = "user";
                login_info["gui_status"] = "True";
                main_gui.login_user_email = user_id;
                main_gui.login_user_name = login_server_process["data"]["name"].ToString();
                main_gui.login_tool_tip_email.Content = main_gui.login_user_email;
                main_gui.login_tool_tip_text.Content = main_gui.login_user_name;
                // The id is read back from login_info, so main_gui gets it as a string.
                main_gui.login_user_id = (string)login_info["parent_id"];
                login_info["name"]=login_server_process["data"]["name"];
                login_info["login_token"] = login_server_process["data"]["login_token"];
                // Only a type of exactly attender sets the flag; every other type is treated as a
                // normal user.
                if(login_server_process["data"]["type"].ToString()== "attender")
                {
                    main_gui.attender = true;
                    login_info["attender"] = "true";
                }
                else
                {
                    main_gui.attender = false;
                    login_info["attender"] = "false";
                }
                // The loop runs at most once, because both the success path and the catch break
                // out.
                while(true)
                {
                    try
                    {
                        // The record passes through CryptorEngine.Base64Encode and overwrites any
                        // earlier file. Cancel_Button_Click reads it back through
                        // CryptorEngine.Base64Decode.
                        File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode((login_info.ToString())));
                        // The login window closes before main_gui is shown and its menu enabled.
                        Close();
                        if (main_gui.attender == false)
                        {
                            main_gui.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            main_gui.Visibility = Visibility.Collapsed;
                        }
                        main_gui.Show();
                        main_gui.icon_menue.IsEnabled = true;

                        break;
                    }
                    catch
                    {
                        // Reported once; the login window stays, so Login can be pressed again.
                        System.Windows.Forms.MessageBox.Show("Login Not Saved", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                        break;
                    }

                }
                
            }
            else if (login_server_process["success"].ToString() == "false")
            {
                // errorcode is compared as a string. 1501 and 1500 get their own messages, and any
                // other code is reported as a wrong user id or password.
                if((string)login_server_process["errorcode"]=="1501")
                {
                    System.Windows.Forms.MessageBox.Show("Already Login", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else if ((string)login_server_process["errorcode"] == "1500")
                {
                    System.Windows.Forms.MessageBox.Show("Please Assign License To The User", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("User ID or Password Wrong", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            else if (login_server_process["success"].ToString() == "error")
            {
                // Any success value other than true, false or error shows nothing.
                System.Windows.Forms.MessageBox.Show("Server Not Responding", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            // The loop runs once; both branches end by breaking out of it.
            while (true)
            {
                try
                {
                    if (File.Exists("Robot/extras/nll21bl.dll"))
                    {
                        // An existing record is decoded, parsed, given gui_status close and
                        // written back, so the user data that Login_button_Click stored is kept.
                        StreamReader reader = new StreamReader("Robot/extras/nll21bl.dll");
                        string read = CryptorEngine.Base64Decode(reader.ReadToEnd().ToString());
                        reader.Close();
                        dynamic read_temp = JsonConvert.DeserializeObject(read);
                        read_temp["gui_status"] = "close";
                        File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(read_temp.ToString()));
                    }
                    else
                    {
                        // With no record, a new one holding only gui_status close is written;
                        // Json.NET accepts the single-quoted form.
                        string read = "{ 'gui_status':'close'}";
                        dynamic read_temp = JsonConvert.DeserializeObject(read);
                        File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(read_temp.ToString()));
                    }

                    break;
                }
                catch
                {
                    // The program closes as asked even when the close status cannot be written.
                    break;
                }

            }
            
            // Closes this dialog and then main_gui.
            this.Close();
            main_gui.Close();
        }

        private void WindowMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Moves the window while the left button is held; DragMove throws if that button is
            // not pressed.
            this.DragMove();
        }

        private void Minimize_Login_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void Brouse_file_Click(object sender, RoutedEventArgs e)
        {
            BrushConverter bc = new BrushConverter();
            // Next stays disabled while the dialog is open. Cancelling the dialog re-enables it
            // here; otherwise timer_Tick does.
            next.IsEnabled = false;

            next.Background = System.Windows.Media.Brushes.LightGray;
            next.Foreground = System.Windows.Media.Brushes.Black;

            OpenFileDialog open_file_license = new OpenFileDialog();
            open_file_license.DefaultExt = ".nikky";
            open_file_license.Filter = "Json files (*.nikky)|*.nikky";
            // The dialog starts in Recorder\temp under the current directory, unless a previous
            // browse left an existing folder in last_location_open. Path.Combine returns an
            // absolute last_location_open unchanged.
            if (main_gui.last_location_open == "")
            {
                open_file_license.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, @"Recorder\temp");
            }
            else
            {
                if (Directory.Exists(main_gui.last_location_open) == false)
                {
                    open_file_license.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, @"Recorder\temp");
                }
                else
                {
                    open_file_license.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, main_gui.last_location_open);
                }
            }
            open_file_license.Title = "Load License Files";
            JArray all_licences_loaction = new JArray();
            if (open_file_license.ShowDialog() == true)
            {

                // The loop keeps the last backslash segment. For C:\lic\alpha.nikky,
                // current_file_name becomes alpha.nikky and last_location_open becomes C:\lic\.
                foreach (string i in open_file_license.FileName.ToString().Split('\\'))
                {
                    main_gui.current_file_name = i;
                }
                main_gui.last_location_open = open_file_license.FileName.ToString().Replace(main_gui.current_file_name, "");
                // Rows are numbered from 1 in FileNames order; the number only names the status
                // label.
                int count = 1;
                foreach (var i in open_file_license.FileNames)
                {
                    licence_file_display(i, count);
                    count += 1;
                    all_licences_loaction.Add(i);
                }
                // The status file starts with the chosen paths and an empty status array.
                // timer_Tick waits for status records and an all_status value to appear in it.
                dynamic licence_json_files = JsonConvert.DeserializeObject("{\"files\":[],\"status\":[]}");
                licence_json_files["files"] = all_licences_loaction;
                File.WriteAllText("Robot\\extras\\licenses.json", JsonConvert.SerializeObject(licence_json_files, Newtonsoft.Json.Formatting.Indented));
                // Polling starts, and Browse stays greyed out until a record comes back expired or
                // rejected.
                login_timer.Start();
                brouse_file.IsEnabled = false;
                brouse_file.Background = System.Windows.Media.Brushes.LightGray;
                brouse_file.Foreground = System.Windows.Media.Brushes.Black;
            }
            else
            {
                // Cancelling the dialog restores Next, so the step can still be left.
                next.IsEnabled = true;
                next.Background = (Brush)bc.ConvertFrom("#316dc8");
                next.Foreground = Brushes.White;
            }
        }

        private void licence_file_display(string path, int count)
        {
            string licence_name = null;
            // Uses the same last-segment walk as Brouse_file_Click. The key keeps only the text
            // before the first dot, so alpha.v2.nikky and alpha.nikky both map to alpha.
            foreach (var i in path.Split('\\'))
            {
                licence_name = i;
            }
            licence_name = licence_name.Split('.')[0];
            // Rows are appended and never removed, so repeated browses add rows while the
            // dictionary keeps only the newest label for each name.
            Grid record_help = new Grid();
            Label file_path = new System.Windows.Controls.Label
            {
                Content = path,
                Margin = new Thickness(10, 15, 0, 0),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Height = 26,
                Width = 185,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                Background = System.Windows.Media.Brushes.LightGray
            };
            Label file_status = new Label
            {
                Content = "uploading..",
                // A file name need not be a valid element name, so the row number names the label.
                Name = "licence_" + count,
                Margin = new Thickness(200, 15, 0, 0),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Height = 26,
                Width = 70,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                Background = System.Windows.Media.Brushes.Blue,
                Foreground = System.Windows.Media.Brushes.White
            };
            // Browsing a file of the same name again replaces its earlier status label.
            all_licence_status[licence_name] = file_status;
            licence_status.Add("true");
            record_help.Children.Add(file_path);
            record_help.Children.Add(file_status);
            licence_display_stack.Children.Add(record_help);
        }
        private void Next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The status file is removed whether or not polling has finished. File.Delete is
                // silent when the file is absent, and any other failure is ignored.
                File.Delete("Robot/extras/licenses.json");
            }
            catch
            {

            }
            // In the full flow the licence panel gives way to the login panel. In licence-only
            // mode the dialog closes and main_gui is shown.
            if (only_licence_manager == false)
            {
                licence_mange.Visibility = Visibility.Hidden;
                login.Visibility = Visibility.Visible;
            }
            else
            {
                Close();

                main_gui.Show();
                main_gui.icon_menue.IsEnabled = true;
            }


        }

        private void Next_server_ip_button_Click(object sender, RoutedEventArgs e)
        {
            // Arms the deferred check in validating_Tick and locks both server buttons until it
            // has run.
            validate_visibility = true;
            validating_time.Start();
            validate.Visibility = Visibility.Visible;
            next_server_ip_button.IsEnabled = false;
            skip_button.IsEnabled = false;


        }

        private void Server_ip_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void Skip_button_Click(object sender, RoutedEventArgs e)
        {
            StreamReader reader_settings = new StreamReader("Robot/extras/settings.json");
            string settings_read = reader_settings.ReadToEnd();
            reader_settings.Close();
            dynamic settings_read_temp = JsonConvert.DeserializeObject(settings_read);
            // The saved address is the string null, not a JSON null.
            settings_read_temp["settings"]["server"]["ip"] = "null";
            File.WriteAllText("Robot\\extras\\settings.json", JsonConvert.SerializeObject(settings_read_temp, Newtonsoft.Json.Formatting.Indented));
            // main_gui.server_ip still takes the current text of both address fields.
            main_gui.server_ip = server_ip_combo.Text + server_ip.Text;
            server_ip_cavas.Visibility = Visibility.Hidden;
            licence_mange.Visibility = Visibility.Visible;
            user_robot_status = false;
        }

        ///transprant text box text box login
        private void User_id_box_GotFocus(object sender, RoutedEventArgs e)
        {
            // The placeholder is this exact text with two leading spaces. Only that text is
            // cleared, so a real entry survives refocusing.
            if (User_id_box.Text == "  User ID")
            {
                User_id_box.Text = "";
                User_id_box.Foreground = Brushes.Black;
                User_id_box.FontWeight = FontWeights.Bold;
            }
        }

        private void User_id_box_LostFocus(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(User_id_box.Text))
            {
                // An empty or whitespace-only entry is swapped back for the grey placeholder.
                User_id_box.Text = "  User ID";
                User_id_box.Foreground = Brushes.Gray;
                User_id_box.FontWeight = FontWeights.Normal;
            }

        }
        private void Password_box_GotFocus(object sender, RoutedEventArgs e)
        {
            // Password_box and the lower-case password_box swap visibility. The PasswordBox is
            // shown and focused only while it is empty, and password_box is hidden.
            if (Password_box.Password == "")
            {
                Password_box.Visibility = Visibility.Visible;
                Password_box.Foreground = Brushes.Black;
                Password_box.FontWeight = FontWeights.Bold;
                password_box.Visibility = Visibility.Collapsed;
                Password_box.Focus();
            }

        }

        private void Password_box_LostFocus(object sender, RoutedEventArgs e)
        {
            // A whitespace-only password counts as empty and brings password_box back.
            if (String.IsNullOrWhiteSpace(Password_box.Password))
            {

                Password_box.Visibility = Visibility.Collapsed;

                password_box.Visibility = Visibility.Visible;


            }

        }

        private void Server_ip_GotFocus(object sender, RoutedEventArgs e)
        {
            // Uses the same placeholder handling as the user id box, with its own two-space text.
            if (server_ip.Text == "  0.0.0.0")
            {
                server_ip.Text = "";
                server_ip.Foreground = System.Windows.Media.Brushes.Black;

            }

        }

        private void Server_ip_LostFocus(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(server_ip.Text))
            {
                server_ip.Text = "  0.0.0.0";
                server_ip.Foreground = System.Windows.Media.Brushes.Gray;
            }

        }

        private void Licence_back_button_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the server panel, leaving the saved settings and any loaded licence rows
            // as they are.
            licence_mange.Visibility = Visibility.Collapsed;
            server_ip_cavas.Visibility = Visibility.Visible;
        }

        private void Login_back_button_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the server panel; the typed user id and password stay in their boxes.
            login.Visibility = Visibility.Collapsed;
            server_ip_cavas.Visibility = Visibility.Visible;

        }
    }
}
