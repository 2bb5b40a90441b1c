/*
 * Loads the robot's stored settings into this window's controls, first creating the settings file
 * from a built-in JSON default if it does not exist. The constructor stores the main window it is
 * given in main_gui. It writes the parsed default to Robot/extras/settings.json when that file is
 * missing, then reads the file back and copies selected values into text boxes and radio-button
 * pairs. Sections such as excel, datetime, face_recognition and default_paths are written to disk
 * but are not read back by this constructor.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using Newtonsoft.Json;
using Task = System.Threading.Tasks.Task;
using System.IO.Ports;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Net.WebSockets;
using MsgBox;
using System.Drawing.Imaging;
using System.CodeDom;
using System.Windows.Automation;
using System.Windows.Media.TextFormatting;
using System.Windows.Media.Animation;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for settings.xaml
    /// </summary>
    public partial class settings : Window
    {
        /// <summary>
        /// Default settings as one JSON string, parsed by Json.NET, which accepts single-quoted
        /// names and values. The verbatim @ string keeps each doubled backslash, and JSON parsing
        /// turns it into one, so 'Robot\\extras\\temp.json' becomes Robot\extras\temp.json. Flags
        /// use 1 and 0, timings and factors are numbers, and log_reset takes one of the period
        /// words that the constructor recognises.
        /// </summary>
        public dynamic defalult_setting = @"{
                                      'settings': {
                                        'additional': {
                                          'auto_close_popups': {
                                            'status': 1,
                                            'popup_closing_timeout': 5
                                          },
                                          'default_wait_between_actions': 0,
                                          'image_matching_confidence':0.7
                                        },
                                        'handlers': {
                                            'application': {
                                            'minimize_all_applications_before_launch_app': 0
                                          },
                                          'arithmetic': {
                                            'increment_factor': 1,
                                            'decrement_factor': 1
                                          },
                                          'clipboard': {},
                                          'conditions': {},
                                          'loops': {},
                                          'datetime': {
                                            'default_date_format': '%d/%m/%y',
                                            'default_time_format': '%H:%M:%S',
                                            'default_date_time_format': '%d/%m/%y, %H:%M:%S'
                                          },
                                          'excel': {
                                            'default_sheet_name': 'Sheet1',
                                            'default_excel_name': 'Excel.xlsx'
                                          },
                                          'execution': {},
                                          'face_recognition': {
                                            'scaleFactor': 1.2,
                                            'minNeighbors': 5
                                          },
                                          'files_and_folders': {
                                            'encoding': 'utf-8-sig'
                                          },
                                          'mouse': {
                                            'mouse_move_time': 0
                                          },
                                          'keyboard': {
                                            'time_between_keystroke_events': 1,
                                            'typing_speed': 0.05
                                          },
                                          'mail': {
                                            'imap_port': 993,
                                            'smtp_port': 465
                                          },
                                          'ocr': {},
                                          'pop-up': {},
                                          'string': {},
                                          'terminal': {
                                            'wait_for_terminal_opening':1,
                                            'timeout_period_for_opening':5
                                          },
                                          'variable': {},
                                          'wait': {},
                                          'web': {}
                                        },
                                        'default_paths': {
                                          'dashboard_details': 'Robot\\extras\\data_temp.json',
                                          'pop_up': 'Robot\\tools\\LorveTix.exe',
                                          'poppler_path': '',
                                          'ocr_template': 'Robot\\extras\\template.json',
                                          'ocr_data': 'Robot\\Data\\OCR_Data.json',
                                          'face_recognition_classifiers': 'Robot\\trainer\\Classifiers',
                                          'face_recognition_support_files': 'Robot\\trainer\\',
                                          'chromedriver': 'Robot\\tools\\chromedriver.exe',
                                          'internet_explorer_driver': 'Robot\\tools\\IEDriverServer.exe',
                                          'ocr_box': 'Robot\\tools\\OCR_Invoice_Box_Tag.exe',
                                          'temp_json': 'Robot\\extras\\temp.json',
                                          'tesseract_path': '',
                                          'terminal_path':'C:\\Windows\\system32\\cmd.exe'
                                        },
                                        'logs': {
                                          'path': 'mivalor.log',
                                          'log_level': 'debug',
                                          'key': 'LOG_KEY_PLACEHOLDER',
                                          'log_reset': 'monthly'
                                        },
                                        'server': {
                                          'ip': '',
                                          'server_address': '/RPA/webservices/',
                                          'license': 'false'
                                        }
                                      }
                                    }";

        /// <summary>
        /// Builds the form and fills it from the settings file, creating that file from
        /// defalult_setting on first run.
        /// </summary>
        public settings(MainWindow main_gui_temp)
        {
            // Must run before any assignment below, because the named controls such as
            // popup_closing_timeout exist only after the XAML is loaded.
            InitializeComponent();
            main_gui = main_gui_temp;
            // The path is relative, so it resolves against the process's current directory. An
            // existing file is used as it is and is never merged with the defaults, so keys added
            // to defalult_setting later do not reach it.
            if (!File.Exists(@"Robot/extras/settings.json"))
            {
                // Parsing and re-serialising turns the single-quoted default into standard
                // double-quoted JSON, written indented so the file can be edited by hand.
                dynamic temp = JsonConvert.DeserializeObject(defalult_setting);
                File.WriteAllText(@"Robot/extras/settings.json", JsonConvert.SerializeObject(temp, Newtonsoft.Json.Formatting.Indented));
            }
            // deserialize JSON directly from a file
            using (StreamReader file = new StreamReader(@"Robot/extras/settings.json"))
            {
                // The whole file is read into one string so it can be parsed in a single call.
                string read = file.ReadToEnd();
                file.Close();
                // Parses into a dynamic object, so each lookup below walks the nested keys by name
                // and needs every path to be present in the file.
                dynamic extractor = JsonConvert.DeserializeObject(read);
                // Numeric JSON values are turned into text for display. The default timeout of 5
                // shows as "5".
                popup_closing_timeout.Text = extractor["settings"]["additional"]["auto_close_popups"]["popup_closing_timeout"].ToString();
                // The flag is compared as text, so only a stored 1 selects the yes button. A
                // stored 0 or any other value selects the no button, so exactly one button of the
                // pair is checked.
                if (extractor["settings"]["additional"]["auto_close_popups"]["status"].ToString() == "1")
                {
                    Popup_status_yes.IsChecked = true;
                }
                else
                {
                    Popup_status_no.IsChecked = true;
                }
                // The default of 0 shows as "0".
                default_wait_between_actions.Text = extractor["settings"]["additional"]["default_wait_between_actions"].ToString();
                // Fills the image matching confidence box, which defaults to 0.7.
                image_matching_confidence_text.Text = extractor["settings"]["additional"]["image_matching_confidence"];
                // Increment and decrement factors both default to 1.
                increment_factor.Text = extractor["settings"]["handlers"]["arithmetic"]["increment_factor"].ToString();
                decrement_factor.Text = extractor["settings"]["handlers"]["arithmetic"]["decrement_factor"].ToString();
                // Uses the same rule as the popup flag: a stored 1 checks the yes button, and any
                // other value checks the no button.
                if (extractor["settings"]["handlers"]["application"]["minimize_all_applications_before_launch_app"].ToString() == "1")
                {
                    App_min_window_yes.IsChecked = true;
                }
                else
                {
                    App_min_window_no.IsChecked = true;
                }
                // Fills the mouse move time, which defaults to 0.
                mouse_move_time.Text = extractor["settings"]["handlers"]["mouse"]["mouse_move_time"].ToString();
                // The keyboard values default to 1 and 0.05, so typing_speed shows as "0.05".
                time_between_keystroke_events.Text = extractor["settings"]["handlers"]["keyboard"]["time_between_keystroke_events"].ToString();
                typing_speed.Text = extractor["settings"]["handlers"]["keyboard"]["typing_speed"].ToString();
                // The mail ports default to 993 for IMAP and 465 for SMTP, and are shown as text.
                imap_port.Text = extractor["settings"]["handlers"]["mail"]["imap_port"].ToString();
                smtp_port.Text = extractor["settings"]["handlers"]["mail"]["smtp_port"].ToString();
                // The terminal wait flag and opening timeout default to 1 and 5.
                wait_for_terminal_opening.Text = extractor["settings"]["handlers"]["terminal"]["wait_for_terminal_opening"].ToString();
                timeout_period_for_opening.Text = extractor["settings"]["handlers"]["terminal"]["timeout_period_for_opening"].ToString();
                // Fills the log file path box with the stored path.
                path.Text = extractor["settings"]["logs"]["path"].ToString();
                // Only the four words daily, monthly, weekly and yearly are recognised. Any other
                // stored value leaves all four log reset buttons unchecked, while the default of
                // monthly checks the monthly button.
                if (extractor["settings"]["logs"]["log_reset"].ToString() == "daily")
                {
                    log_reset_daily.IsChecked = true;
                }
                else if (extractor["settings"]["logs"]["log_reset"].ToString() == "monthly")
                {
                    log_reset_monthly.IsChecked = true;
                }
                else if (extractor["settings"]["logs"]["log_reset"].ToString() == "weekly")
                {
                    log_reset_weekly.IsChecked = true;
                }
                else if (extractor["settings"]["logs"]["log_reset"].ToString() == "yearly")
                {
                    log_reset_yearly.IsChecked = true;
                }

                // The default ip is an empty string, so the box starts empty until an address is
                // stored.
                ip.Text = extractor["settings"]["server"]["ip"].ToString();
                // Fills the server address box with the stored path part of the address,
                // /RPA/webservices/ by default.
                server_address.Text = extractor["settings"]["server"]["server_address"].ToString();
            }

        }
    }
}
