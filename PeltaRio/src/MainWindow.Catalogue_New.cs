/*
 * Fills the catalogue tree from _list, reloads the action flow tree from the current recorder's
 * JSON file, and starts a new robot from the New button. In the catalogue tree, each entry's
 * all_action children are added only once WPF has generated its containers, which the
 * StatusChanged handler waits for. The recorder number comes from Recorder\temp\status.json. The
 * New button can save the current robot through create_robot_data and save_json_file before
 * clearing the flow tree and resetting the current file.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.IO;
using Newtonsoft.Json;
using System.Diagnostics.PerformanceData;

using MessageBox = System.Windows.Forms.MessageBox;
using System.Net.NetworkInformation;
using System.Windows.Threading;


namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private void FillTree()
        {
            
            foreach (var p in _list)
            {
                main_menu_tree.Items.Add(p);
                // The handler is subscribed inside the loop, so with three items it is attached
                // three times and runs three times for each status change.
                main_menu_tree.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
            }
            // Preview events tunnel, so these handlers run before the TreeView's own mouse
            // handling.
            main_menu_tree.PreviewMouseLeftButtonDown += main_menu_tree_MouseLeftButtonDown;
            main_menu_tree.PreviewMouseMove += main_menu_tree_PreviewMouseMove;

        }

        void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            // ContainerFromItem returns containers only after generation; before that it gives
            // null.
            if (main_menu_tree.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                foreach (var p in _list)
                {
                    TreeViewItem tvi = (TreeViewItem)main_menu_tree.ItemContainerGenerator.ContainerFromItem(p);

                    // A container can still be null here when that item has not been realized.
                    if (tvi != null)
                    {
                        tvi.IsExpanded = false;

                        // This check stops the repeated handler runs from adding the same actions
                        // again.
                        if (tvi.Items.Count == 0)
                        {
                            foreach (var a in p.all_action)
                            {
                                tvi.Items.Add(a);
                            }
                        }
                    }

                   
                }
            }
        }

        #region On Mouse Select List View Action
        private void check_list_View_drop(object sender, MouseButtonEventArgs e)
        {
            avoide_copy = 1;
        }
        #endregion

        #region Read JSON File
        public void create_json_obj()
        {
            // The relative path is resolved against the process's current working directory.
            StreamReader reader = new StreamReader(@"Recorder\temp\status.json");
            var json = reader.ReadToEnd();
            reader.Close();

            // The result is a dynamic JSON object, so temp["current_recorder"] is indexed by key
            // and turned to text when concatenated.
            dynamic temp = JsonConvert.DeserializeObject(json);
            
            Image img = new Image();
            img.Source = new BitmapImage(new Uri("recorder/record.jpg", UriKind.Relative));
            img.Margin = new Thickness(10, 10, 0, 0);
            img.Width = 50;
            img.Height = 50;

            Label txt = new Label();
            txt.Content = "                                            recorder " + temp["current_recorder"];
            
        }

        public void read_json()
        {
            StreamReader reader = new StreamReader(@"Recorder\temp\status.json");
            var json = reader.ReadToEnd();
            reader.Close();

            dynamic temp = JsonConvert.DeserializeObject(json);

            // If current_recorder is 3, this reads Recorder/temp/record_3.json.
            action_flow = robot_action_list.Get_action_list("Recorder/temp/record_" + temp["current_recorder"] + ".json");

            // The tree is emptied first so that it shows only the newly read list.
            if(action_flow_tree.Items.Count != 0)
            {
                action_flow_tree.Items.Clear();
            }

            foreach(var i in action_flow)
            {
                action_flow_tree.Items.Add(i);
            }
        }
        #endregion
        
        private void New_Button_Click(object sender, RoutedEventArgs e)
        {
            // The timer is stopped while the dialog is open and restarted on every way out.
            main_timer.Stop();
            // The save prompt appears only when last_save_status is true; otherwise the code goes
            // straight to clearing.
            if (last_save_status == true)
            {
                var result = MessageBox.Show("Do You Want To Save ?", "Message", System.Windows.Forms.MessageBoxButtons.YesNoCancel);

                // DialogResult.ToString gives "Yes", "No" or "Cancel".
                if (result.ToString() == "Yes")
                {
                    // A null location means the robot was never saved, so save_json_file is told
                    // true here and false in the other branch.
                    if (current_file_loc == null)
                    {
                        var temp = create_robot_data();
                        try
                        {
                            // A false result means there is no robot data, so the whole New action
                            // stops and the flow tree is kept.
                            if(temp == false)
                            {
                                MessageBox.Show("No Robot Found", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                                main_timer.Start();
                                return;
                            }
                        }
                        catch { }
                        
                        

                        save_json_file(true, temp);
                    }
                    else
                    {
                        var temp = create_robot_data();

                        try
                        {
                            if (temp == false)
                            {
                                MessageBox.Show("No Robot Found", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                                main_timer.Start();
                                return;
                            }
                        }
                        catch { }

                        save_json_file(false, temp);
                    }
                }
                else if (result.ToString() != "No")
                {
                    main_timer.Start();
                    return;
                }
            }

            // The flow tree is cleared only after any save, so the save runs on the steps still
            // in the tree. The new robot has no file until it is saved.
            if (action_flow_tree.Items.Count != 0)
            {
                action_flow_tree.Items.Clear();
            }

            action_details_collapse_all();
            current_file_loc = null;
            current_file_name = null;
            main_timer.Start();
        }

    }
}
