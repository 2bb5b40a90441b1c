/*
 * Turns the action tree shown in the window into a robot JSON document, writes it to a run file
 * and starts playback, and also toggles the recording and user-event menus. The run handler calls
 * create_robot_data, which walks each top-level step and, through iterate_all_items, its nested
 * steps. One shared counter numbers every step, so each step's success branch points to the next
 * id. The numbered list replaces the template's action list and is serialized to the run file; a
 * file under Robot/extras is then flagged and the progress window opens. text_box_generate adds a
 * labelled id box to the process panel, placed by row and column.
 */
using MouseKeyboardLibrary;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Returns false when the flow tree is empty. Otherwise it returns the parsed template with
        /// its first task's actionlist replaced by the numbered actions, so callers must test for
        /// false before using the result as JSON.
        /// </summary>
        private dynamic create_robot_data()
        {
            JArray robotDataAction = new JArray();
            int action_count = 1;
            // The template holds one robot with one task whose task_id is 1 and whose actionlist
            // is empty, plus the string variables temp_return_result and next_action. Newtonsoft's
            // parser accepts its single-quoted names and strings.
            dynamic result_data = "{\r\n\t                                'robot': [{\r\n\t\t                                'tasklist': [{\r\n\t\t\t                                'task_id': 1,\r\n\t\t\t                                'nm': ' ',\r\n\t\t\t                                'actionlist': []\r\n\t\t                                }]\r\n\t                                }],\r\n                                    'variablelist': [{\r\n                                        'type': 'string',\r\n\t\t                                'name': 'temp_return_result',\r\n\t\t                                'value': ''\r\n\r\n                                    },{\r\n                                        'type': 'string',\r\n\t\t                                'name': 'next_action',\r\n\t\t                                'value': ''\r\n\r\n                                    }]\r\n                                  }";
            if (action_flow_tree.Items.Count == 0)
            {
                return false;
            }

            // The shown step's edits are stored and the step is shown again; a step no longer in
            // the flow stays off the panel.
            if (Last_Process != null && action_flow_tree.Items.Contains(Last_Process))
            {
                action_detail_show(Last_Process);
            }

            foreach (Process item in action_flow_tree.Items)
            {
                dynamic return_data = new JObject();
                // Ids start at 1, and each step's next_action is the counter value after that step
                // is numbered, so steps chain in the order they are added. For example, take top
                // steps A and B, where A has children A1 and A2 and A1 has child A1a. They get ids
                // A=1, A1=2, A1a=3, A2=4 and B=5, each pointing to the next id.
                return_data["action_id"] = action_count;
                return_data["nm"] = item.action_discription;
                return_data["action"] = item.action_type;
                return_data["type"] = item.action_name;
                return_data["data"] = item.action_data;
                return_data["on_success"] = item.action_sucess;
                return_data["on_failure"] = item.action_failure;

                action_count++;

                // The step's success object must already contain a next object, because the
                // indexer writes into it.
                return_data["on_success"]["next"]["next_action"] = action_count;

                robotDataAction.Add(return_data);

                // The children are added right after their parent, which gives depth-first order.
                // The counter is passed by reference, so the first child's id equals the parent's
                // next_action and the next item's id follows the last child's.
                iterate_all_items(((TreeViewItem)action_flow_tree.ItemContainerGenerator.ContainerFromItem(item)), ref action_count, robotDataAction);
            }

            dynamic action_data_file = JsonConvert.DeserializeObject(result_data);

            // After this loop the field last_action_changed holds the final action in depth-first
            // order, which is the deepest last child rather than always the last top-level step.
            // Its next_action is then set to 0 to end the chain, so B in the example above points
            // to 0 instead of 6.
            foreach (dynamic action in robotDataAction)
            {
                last_action_changed = action;
            }

            ((dynamic)last_action_changed)["on_success"]["next"]["next_action"] = 0;

            // Only the actionlist is replaced, so the template's variablelist is kept as it was.
            action_data_file["robot"][0]["tasklist"][0]["actionlist"] = robotDataAction;
            return action_data_file;


        }
        /// <summary>
        /// Appends the child steps of the given container in order and recurses into each child's
        /// own container. The counter advances once per step, so on return it is one past the last
        /// id written.
        /// </summary>
        private void iterate_all_items(TreeViewItem item, ref int action_number_count, JArray all_action_data)
        {
            foreach (Process childItem in item.Items)
            {
                dynamic buffer_action_data = new JObject();
                buffer_action_data["action_id"] = action_number_count;
                buffer_action_data["nm"] = childItem.action_discription;
                buffer_action_data["action"] = childItem.action_type;
                buffer_action_data["type"] = childItem.action_name;
                buffer_action_data["data"] = childItem.action_data;
                buffer_action_data["on_success"] = childItem.action_sucess;
                buffer_action_data["on_failure"] = childItem.action_failure;
                action_number_count++;
                buffer_action_data["on_success"]["next"]["next_action"] = action_number_count;
                all_action_data.Add(buffer_action_data);
                // This recursion shares the counter, which has already been advanced past
                // childItem, so a following sibling's id comes after the grandchildren's.
                iterate_all_items(((TreeViewItem)item.ItemContainerGenerator.ContainerFromItem(childItem)), ref action_number_count, all_action_data);
            }
        }

        /// <summary>
        /// Builds the robot, saves it, marks playback and opens the progress window. When a stage
        /// fails, a message is shown and the later stages do not run.
        /// </summary>
        private void Run_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // The path is relative, so the file lands under the process's current working
            // directory, and the Recorder\temp folder must exist for the write to succeed.
            string robotpath = "Recorder\\temp\\robot_run.json";

            dynamic robot_data = create_robot_data();
            // When create_robot_data returns false, the message is shown and nothing is written.
            // Any exception from the comparison is swallowed, so a built JObject goes on to the
            // write below.
            try
            {
                if (robot_data == false)
                {
                    System.Windows.Forms.MessageBox.Show("No Robot Found", "Message", System.Windows.Forms.MessageBoxButtons.OK);

                    return;
                }
            }
            catch
            {

            }

            // Any existing run file is removed and then rewritten with the new action list. A write
            // error is shown and the run does not start.
            try
            {
                if (File.Exists(robotpath))
                {
                    File.Delete(robotpath);
                }

                using (StreamWriter file = File.CreateText(robotpath))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(file, robot_data);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                System.Windows.Forms.MessageBox.Show("Robot Not Started", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
           
            try
            {
                // The file holds Base64 text of a JSON object. It is read, decoded and given
                // play_recording set to the string "true", then written back encoded, so its other
                // keys are kept.
                var data = CryptorEngine.Base64Decode(File.ReadAllText("Robot/extras/nll21bl.dll"));
                dynamic robot_data_mapt = JsonConvert.DeserializeObject(data);

                robot_data_mapt["play_recording"] = "true";
                File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(robot_data_mapt.ToString()));
                // The main window is minimized before the progress window opens. Any failure in
                // this block is shown.
                WindowState = WindowState.Minimized;
                // The progress window receives this window as its argument and is shown by setting
                // Visibility rather than by calling Show.
                var viewport3d_win = new Progress_bar(this);
                viewport3d_win.Visibility = Visibility.Visible;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Robot Not Started", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void Record_Button_Click(object sender, RoutedEventArgs e)
        {
            // IsVisible turned into text is "True" only while the menu is shown, so a click hides
            // an open menu and otherwise opens it. The state is read before
            // Menu_visibility_collapse runs in either branch.
            if (Recording_Menu.IsVisible.ToString() == "True")
            {
                Menu_visibility_collapse();
                Recording_Menu.Visibility = Visibility.Collapsed;
            }
            else
            {
                Menu_visibility_collapse();
                Recording_Menu.Visibility = Visibility.Visible;
            }

        }

        private void Screen_Scraping_Button_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void Web_Scraping_Button_Click(object sender, RoutedEventArgs e)
        {
            // Only runs Menu_visibility_collapse; no scraping menu is opened here.
            Menu_visibility_collapse();

        }

        private void User_Events_Button_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same toggle as Record_Button_Click, applied to the user-event menu.
            if (User_Event_Menu.IsVisible.ToString() == "True")
            {
                Menu_visibility_collapse();
                User_Event_Menu.Visibility = Visibility.Collapsed;
            }
            else
            {
                Menu_visibility_collapse();
                User_Event_Menu.Visibility = Visibility.Visible;
            }
               
        }

        /// <summary>
        /// Adds an "action id" label and a text box holding action_id to Process_stack on row
        /// vertical, then grows the panel to fit. For vertical 2, both controls sit 110 from the
        /// top and the panel becomes 160 high. Each unit of horizontal adds 80 to the right margin.
        /// </summary>
        private void text_box_generate(int vertical, int horizontal, string action_id)
        {
            var label = new Label();
            // The DataContext holds row text such as "Label 2", while the label itself shows only
            // "action id".
            label.DataContext = string.Format("Label {0}", vertical);
            label.Width = 90;
            label.Height = 30;
            label.Content = "action id";
            label.Margin = new Thickness(10, 50 + 30 * vertical, (80) * horizontal, 0);

            var mytextbox = new TextBox();
            mytextbox.Width = 90;
            mytextbox.Height = 20;
            mytextbox.Text = action_id;
            mytextbox.Margin = new Thickness(130, 50 + 30 * vertical, (80) * horizontal, 0);

            Process_stack.Children.Add(label);
            Process_stack.Children.Add(mytextbox);

            Process_stack.Height = 100+0  + 30 * vertical;
        }

    }
}
