using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorveTix {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {

        dynamic request;
        string type, mode;
        dynamic message;
        string[] message_text;
        dynamic value;
        JArray temp_value;
        string path = "Robot//extras//temp.json";
        string status;
        int time;
        DispatcherTimer timer = new DispatcherTimer();
        DispatcherTimer close_timer = new DispatcherTimer();

        public MainWindow() {

            //Initialize the components
            InitializeComponent();

            //Start the file read timer
            timer.Start();

            //set the value for timer
            timer.Interval = TimeSpan.FromSeconds(1);

            //read the file
            timer.Tick += timer_Tick;

            //set the value for close_timer to check it's running or not
            close_timer.Interval = TimeSpan.FromSeconds(1);
            close_timer.Tick += close_timer_Tick;

        }
        /// <summary>
        /// Counts down one second per tick. When it reaches zero, it answers "ok" for the user as
        /// if Okay were pressed.
        /// </summary>
        private void close_timer_Tick(object sender, EventArgs e) {
            time--;
            if (time <= 0) {
                close_timer.Stop();
                // Whatever the request type, an expired timeout writes "ok" rather than a choice
                // or the typed input.
                request.value = "ok";
                json_wirte();
                Close();
            }
        }
        /// <summary>
        /// Runs once: every branch stops this timer, so settings.json is read a single time at
        /// startup. If the file is missing, the window closes without writing any answer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            if (File.Exists("Robot/extras/settings.json")) {

                //read the setting file which is in JSON formate
                StreamReader reader = new StreamReader("Robot/extras/settings.json");
                string temp = reader.ReadToEnd();
                reader.Close();
                // The popup request itself is loaded later by read_json.
                dynamic settings = JsonConvert.DeserializeObject(temp);

                //getting the auto_close_popups from the setting file
                settings = settings["settings"]["additional"]["auto_close_popups"];

                //Checking the auto_close_popups is on or off in setting file
                status = settings["status"].ToString();

                // The status is compared as text, so both a JSON 1 and a JSON "1" turn auto-close
                // on.
                if (status == "1") {

                    //Stop the timer is wait for running close_timer
                    timer.Stop();

                    //atlest set the pop-up close time in a particular file or not
                    try {
                        //Get the time from setting json file
                        time = settings["popup_closing_timeout"];
                        // A missing or non-numeric popup_closing_timeout throws here and lands in
                        // the catch below.
                        auto_close();
                    } catch {
                        //if popup_closing_timeout is not set in setting file then it will execute
                        close_timer.Stop();
                        // The request has not been loaded by read_json yet, so it is loaded here
                        // to take the "ok" answer.
                        request = JsonConvert.DeserializeObject(File.ReadAllText(path));
                        request.value = "ok";
                        json_wirte();
                        Close();
                    }
                } else {
                    timer.Stop();
                    read_json();
                }
            } else {
                timer.Stop();
                Close();
            }
        }
        private void auto_close() {
            // A timeout of 0 still shows the request. close_timer then closes it after one tick,
            // because time reaches 0 on the first decrement.
            if (time >= 0) {

                //Reading the files
                read_json();

                //Starting the close window timer
                close_timer.Start();
            } else {
                //Stopping the close window timer
                close_timer.Stop();

                //saving the values into the request, which read_json has not loaded
                request = JsonConvert.DeserializeObject(File.ReadAllText(path));
                request.value = "ok";
                json_wirte();

                //closing the window
                Close();
            }
        }
        /// <summary>
        /// Loads the request from temp.json and shows the matching grid. The rule: "mode" is the
        /// popup style for pop_up and the field or button count for the other types, and "message"
        /// is a string for pop_up and a list of strings otherwise.
        /// </summary>
        public void read_json() {
            if (File.Exists(path)) {

                //Reading the input data from the specific json file
                using (StreamReader reader = new StreamReader(path)) {

                    //Reading the whole data into string from a specific location
                    string temp = reader.ReadToEnd();

                    //Mapping the whole data into JSON array using NEWTONSOFT.JSON
                    request = JsonConvert.DeserializeObject(temp);

                    //creating the dynamic variable to store all the values from the JSON file which is mapped in ARRAY
                    type = request["type"];
                    // For input_box, choice_box and message_box, mode must convert to an int. For
                    // example, "3" gives three fields or buttons.
                    mode = request["mode"];
                    message = request["message"];
                    value = request["value"];
                    //Checking the type if it is Pop-Up,Input_box,Choice_box,Message_box to change the status into particular TYPE values
                    if (type == "pop_up") {
                        //Setting up the visibility of Grid
                        Popup_Normal.Visibility = Visibility.Visible;
                        // The mode text also serves as the popup's title label.
                        Popup_Normal_Label.Content = mode.ToString();
                        //Setting the Pop-up message shown in the pop-up window
                        Popup_Normal_Textblock.Text = message.ToString();
                        //Checking the mode of pop-up
                        if (mode.ToString() == "success") {
                            Success_Image.Visibility = Visibility.Visible;
                            Ok_button.Background = Brushes.Green;
                        } else if (mode.ToString() == "error") {
                            Failure_Image.Visibility = Visibility.Visible;
                            Ok_button.Background = Brushes.Red;
                        } else if (mode.ToString() == "warning") {
                            // Warning keeps the default button colour.
                            Warning_Image.Visibility = Visibility.Visible;
                        } else if (mode.ToString() == "message") {
                            Message_Image.Visibility = Visibility.Visible;
                            Ok_button.Background = Brushes.Cyan;
                        } else {
                            // An unknown mode closes the window without writing an answer.
                            Popup_Normal.Visibility = Visibility.Hidden;
                            MessageBox.Show("Not Correct type of pop-up");
                            Close();
                        }
                    } else if (type == "input_box") {
                        //Setting up the visibility of Grid
                        Input_Box.Visibility = Visibility.Visible;
                        //getting the number of fields that user wants to add
                        message_text = new string[Convert.ToInt32(mode)];
                        // The message list must hold no more entries than mode. For example, mode
                        // "2" with three messages overflows message_text at index 2.
                        int i = 0;
                        foreach (var item in message) {
                            message_text[i] = (string)item;
                            i += 1;
                        }
                        text_box_generate(Convert.ToInt32(mode));
                    } else if (type == "choice_box") {
                        //Setting up the visibility of Grid
                        Choice_Box.Visibility = Visibility.Visible;
                        // choice_box and message_box share the same grid and button layout.
                        message_text = new string[Convert.ToInt32(mode)];
                        Button_Arrange(Convert.ToInt32(mode));
                    } else if (type == "message_box") {
                        //Setting up the visibility of Grid
                        Choice_Box.Visibility = Visibility.Visible;
                        message_text = new string[Convert.ToInt32(mode)];
                        Button_Arrange(Convert.ToInt32(mode));
                    } else {
                        MessageBox.Show("Type not found");
                        Close();
                    }
                }
            } else {
                // A missing temp.json means no request was given, so no answer is written.
                MessageBox.Show("Only robot has permission to run this executable");
                Close();
            }
        }

        //Setting the location of Grid
        private void Button_Arrange(int number) {
            // Fills the button captions from message. A count of 1 to 4 shows that many buttons,
            // and any other count shows none.
            int i = 0;
            foreach (var item in message) {
                message_text[i] = (string)item;
                i += 1;
            }
            if (number == 1) {
                Choice_Box_Button_1_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_1_Grid.Margin = new Thickness(143.5, 151, 143.5, 140);
                // Only the single-button case shows the raw message in a box before the window
                // appears.
                MessageBox.Show(message.ToString());
                Choice_Box_First_Button.Content = message_text[0];
            } else if (number == 2) {
                Choice_Box_Button_1_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_1_Grid.Margin = new Thickness(23, 145, 264, 146);
                Choice_Box_Button_2_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_2_Grid.Margin = new Thickness(270, 145, 23, 146);
                Choice_Box_First_Button.Content = message_text[0];
                Choice_Box_Second_Button.Content = message_text[1];
            } else if (number == 3) {
                Choice_Box_Button_1_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_1_Grid.Margin = new Thickness(23, 145, 264, 146);
                Choice_Box_Button_2_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_2_Grid.Margin = new Thickness(270, 145, 23, 146);
                Choice_Box_Button_3_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_3_Grid.Margin = new Thickness(143.5, 208, 143.5, 83);
                Choice_Box_First_Button.Content = message_text[0];
                Choice_Box_Second_Button.Content = message_text[1];
                Choice_Box_Third_Button.Content = message_text[2];
            } else if (number == 4) {
                // Four buttons keep the margins set in the XAML, so the first three keep whatever
                // positions they had there.
                Choice_Box_Button_1_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_2_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_3_Grid.Visibility = Visibility.Visible;
                Choice_Box_Button_4_Grid.Visibility = Visibility.Visible;
                Choice_Box_First_Button.Content = message_text[0];
                Choice_Box_Second_Button.Content = message_text[1];
                Choice_Box_Third_Button.Content = message_text[2];
                Choice_Box_Four_Button.Content = message_text[3];
            }
        }

        //Generating dynamic input_box
        private void text_box_generate(int n) {
            // Each field adds a label and then a text box, so text box i always sits at child
            // index 2*i+1. Save_Button_Click_1 relies on this order.
            for (int i = 0; i < n; i++) {
                Label label = new Label();
                label.DataContext = string.Format("Label {0}", i);
                label.Width = 120;
                label.Height = 30;
                label.VerticalAlignment = VerticalAlignment.Top;
                label.HorizontalAlignment = HorizontalAlignment.Left;
                label.HorizontalContentAlignment = HorizontalAlignment.Left;
                label.VerticalContentAlignment = VerticalAlignment.Center;
                label.Content = message_text[i] + " :";
                // Rows are 30 units apart. For example, field 2 sits at top 30+60=90.
                label.Margin = new Thickness(50, 30 + (30 * i), 0, 0);

                TextBox textBox = new TextBox();
                //Setting the name of the Input Box
                textBox.Name = "Textbox_" + i.ToString();
                //Setting up the height
                textBox.Width = 200;
                textBox.Height = 30;
                //seeting the position
                textBox.VerticalAlignment = VerticalAlignment.Top;
                textBox.HorizontalAlignment = HorizontalAlignment.Left;
                textBox.VerticalContentAlignment = VerticalAlignment.Center;
                textBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                textBox.Text = "Type here";
                textBox.Margin = new Thickness(170, 30 + (30 * i), 0, 0);
                Input_Box_Text_Grid.Children.Add(label);
                Input_Box_Text_Grid.Children.Add(textBox);
            }
            // Grows the grid to fit its rows. For example, n=3 gives 100+90=190.
            Input_Box_Text_Grid.Height = 100 + (30 * n);
        }

        //Intially data inside the file is white space so rewriting the data into JSON formate
        private void json_wirte() {
            // Writes the whole request object back to temp.json with its "value" replaced. The
            // other keys the robot sent are kept.
            File.WriteAllText(path, JsonConvert.SerializeObject(request, Formatting.Indented));
        }

        //going to execute when click in a Okay button
        private void Ok_Button_Click(object sender, RoutedEventArgs e) {
            //saving and json writting
            request.value = "ok";
            json_wirte();
            Close();
        }

        //going to execute when click in a save button
        private void Save_Button_Click_1(object sender, RoutedEventArgs e) {
            //reading the input from the Input Box one by one
            temp_value = new JArray();
            for (int i = 0; i < Convert.ToInt32(mode); i++) {
                // Reads only the odd children, which are the text boxes, in field order.
                TextBox temptext = (TextBox)Input_Box_Text_Grid.Children[i * 2 + 1];
                temp_value.Add(temptext.Text);
            }

            //Storing the input values to the file
            request.value = temp_value;
            json_wirte();
            Close();
        }

        //going to execute when click in a Choice_Box_First_Button button
        private void Choice_Box_First_Button_Click(object sender, RoutedEventArgs e) {
            //saving and json writting
            request.value = message_text[0];
            json_wirte();
            Close();
        }

        //going to execute when click in a Choice_Box_Second_Button button
        private void Choice_Box_Second_Button_Click(object sender, RoutedEventArgs e) {
            //saving and json writting
            request.value = message_text[1];
            json_wirte();
            Close();
        }

        //going to execute when click in a Choice_Box_Third_Button button
        private void Choice_Box_Third_Button_Click(object sender, RoutedEventArgs e) {
            //saving and json writting
            request.value = message_text[2];
            json_wirte();
            Close();
        }

        //going to execute when click in a Choice_Box_Four_Button button
        private void Choice_Box_Four_Button_Click(object sender, RoutedEventArgs e) {
            //saving and json writting
            request.value = message_text[3];
            json_wirte();
            Close();
        }
    }
}
