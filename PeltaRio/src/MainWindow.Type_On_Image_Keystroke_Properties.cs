/*
 * Fills the keyboard properties panel from a stored action, with one method for "type on image"
 * actions and one for keystroke actions. Each resets its dynamic-row counter, hides every keyboard
 * panel and shows its own, then walks action_data["perform_actions"]: entry 0 fills the fixed
 * fields, and each later entry becomes a numbered dynamic row. Both then copy wait time and next
 * action from action_sucess["next"] and hand the action to Keyboard_On_Failure_func for the
 * failure fields.
 */
using System.Linq;
using System.Windows;
using Newtonsoft.Json.Linq;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private void Type_On_Image_Properties_Bar(Process current_action)
        {
            // The counter restarts at zero, so dynamic rows are numbered from 1 each time the
            // panel is loaded.
            Dynamic_button_Type_Image_Name = 0;
            Keyboard_Collapse_All();
            Keyboard_Type_On_Image_Border.Visibility = Visibility.Visible;
            Keyboard_Type_On_Image_Stackpanel.Visibility = Visibility.Visible;

            // Clears values left by a previously shown action, so fields that entry 0 does not set
            // appear blank or "Select".
            keyboard_type_select_menu_Select.Header = "Select";
            Keyboard_type_img_path.Text = "";
            Keyboard_type_img_Value.Text = "";
            Keyboard_type_img_x_loc_Value.Text = "";
            Keyboard_type_img_y_loc_Value.Text = "";
            Keyboard_On_Failure_Menu_Select.Header = "Select";
            Keyboard_On_Failure_Value.Text = "";

            Keyboard_Advance_Wait_Time.Text = "0";
            Keyboard_Advance_Next_Action.Text = "0";

            JArray action_data = current_action.action_data["perform_actions"];

            int total_data = ((JContainer)action_data).Count;
            for (int x = 0; x < total_data; x++)
            {
                JObject current_data = (JObject)action_data[x];
                // Each entry is an object whose first property name is the click kind. Lowercasing
                // it lets the comparisons below match "Single Click" or "SINGLE CLICK" alike.
                string get_all_key = (from p in current_data.Properties() select p.Name).FirstOrDefault().ToLower();
                var get_all_val = (from p in current_data.Properties() select p.Value).FirstOrDefault();

                //Defult data
                if (x == 0)
                {
                  
                    if (get_all_key.ToString() == "single click")
                    {
                        keyboard_type_select_menu_Select.Header = "Single Click";

                    }
                    else if (get_all_key.ToString() == "double click")
                    {
                        keyboard_type_select_menu_Select.Header = ("Double CLick");
                    }
                    // The value is read by position: 0 is the text, 1 the image path, 2 and 3 the
                    // x and y location. For example, {"single click": ["abc", "img.png", "10",
                    // "20"]} fills the four boxes with those strings.
                    Keyboard_type_img_Value.Text = get_all_val[0].ToString();
                    Keyboard_type_img_path.Text = get_all_val[1].ToString();
                    Keyboard_type_img_x_loc_Value.Text = get_all_val[2].ToString();
                    Keyboard_type_img_y_loc_Value.Text = get_all_val[3].ToString();
                   
                }
                //Dynamic_Grid_data
                if (x > 0)
                {
                  
                    // Pre-increment gives the entry at x = 1 row number 1, the entry at x = 2 row
                    // number 2, and so on.
                    Dynamic_button_Type_Image_Name++;
                    Create_Dynamic_Keyboard_Type_Image_StackPanel(Dynamic_button_Type_Image_Name, current_data);
                   
                }

            }
          
            // These overwrite the "0" defaults set above with the action's success settings.
            Keyboard_Advance_Wait_Time.Text = (current_action.action_sucess["next"]["wait_time"]).ToString();
            Keyboard_Advance_Next_Action.Text = (current_action.action_sucess["next"]["next_action"]).ToString();
            
            // Runs last, after the panel and the advance fields are filled.
            Keyboard_On_Failure_func(current_action);


        }


        /// <summary>
        /// Same flow as the image loader. Entry 0 sets the command label, its text and the selected
        /// mode, and every later entry becomes a numbered keystroke row.
        /// </summary>
        private void Keystroke_Properties_Bar(Process current_action)
        {
            Dynamic_button_Keystroke_Name = 0;
            Keyboard_Collapse_All();
            Keyboard_Keystroke_Border.Visibility = Visibility.Visible;
            Keyboard_Keystroke_Stackpanel.Visibility = Visibility.Visible;
            keyboard_Keystroke_select_menu_Select.Header = "Select";
            
            JArray action_data = current_action.action_data["perform_actions"];

            int total_data = ((JContainer)action_data).Count;
            for (int x = 0; x < total_data; x++)
            {
                JObject current_data = (JObject)action_data[x];
                // Unlike the image loader, the key is not lowercased, so "press", "type" and
                // "command" match only in exactly that case.
                string get_all_key = (from p in current_data.Properties() select p.Name).FirstOrDefault();
                var get_all_val = (from p in current_data.Properties() select p.Value).FirstOrDefault();

                //Defult data
                if (x == 0)
                {
                    Keyboard_Keystroke_command_Lable.Visibility = Visibility.Visible;
                    Keyboard_Keystroke_command.Visibility = Visibility.Visible;
                    // The label shows the raw key, so it reads the same as the stored action.
                    Keyboard_Keystroke_command_Lable.Content = get_all_key;
                    Keyboard_Keystroke_command.Text = get_all_val[0].ToString();
                    if (get_all_key == "press")
                    {
                        keyboard_Keystroke_select_menu_Select.Header = "Press";
                        Keyboard_Keystroke_press_count_Lable.Visibility = Visibility.Visible;
                        Keyboard_Keystroke_press_count.Visibility = Visibility.Visible;
                        // Only "press" carries a second value, the press count at index 1, and
                        // only then are the count label and box made visible.
                        Keyboard_Keystroke_press_count.Text = get_all_val[1].ToString();
                    }
                   else if (get_all_key == "type")
                    {
                        keyboard_Keystroke_select_menu_Select.Header = "Type";
                    }
                    else if (get_all_key == "command")
                    {
                        keyboard_Keystroke_select_menu_Select.Header = "Command";
                    }
                }
                //Dynamic_Grid_data
                if (x > 0)
                {
                    Dynamic_button_Keystroke_Name++;
                    // Row numbers start at 1 because the counter was reset at the top of the
                    // method.
                    Create_Dynamic_Keyboard_Keystroke_Grid(Dynamic_button_Keystroke_Name, current_data);

                }


            }

            Keyboard_Advance_Wait_Time.Text = "0";
            Keyboard_Advance_Next_Action.Text = "0";

            Keyboard_Advance_Wait_Time.Text = (current_action.action_sucess["next"]["wait_time"]).ToString();
            Keyboard_Advance_Next_Action.Text = (current_action.action_sucess["next"]["next_action"]).ToString();

            Keyboard_On_Failure_func(current_action);


        }

    }
}
