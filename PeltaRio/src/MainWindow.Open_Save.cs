/*
 * Opens and saves robot files as JSON, and reorders the action list by drag and drop. Opening
 * first offers to save when last_save_status is true, then reads the chosen file through
 * robot_action_list.Get_action_list and refills action_flow_tree. Saving builds the data with
 * create_robot_data and passes it to save_json_file, which either asks for a location or
 * overwrites current_file_loc. The fields current_file_loc, current_file_name and
 * last_location_open are set together whenever a file is picked; they decide the dialogs' starting
 * folder and whether Save needs a dialog. The drop handler moves items in the list, or copies them
 * when avoide_copy is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Diagnostics;
using MouseKeyboardLibrary;
using System.Windows.Threading;
using System.Data;
using Microsoft.Win32;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PeltaRio.List_view_drag_drop;
using System.Windows.Forms;
using MsgBox;

namespace PeltaRio
{ 
    public partial class MainWindow : Window
    {

        private void Open_Button_Click(object sender, RoutedEventArgs e)
        {
           
            // The timer stays stopped while the save and open dialogs are shown, and is started
            // again on every way out.
            main_timer.Stop();

            // last_save_status is true while work is unsaved, because save_json_file clears it
            // once a location is confirmed and sets it again when the write fails, so the save
            // offer appears only in that state.
            if (last_save_status == true)
            {
                // Answering No skips saving and goes straight to the open dialog.
                if (System.Windows.Forms.MessageBox.Show("Do You Want To Save ?", "Message", MessageBoxButtons.YesNo).ToString() == "Yes")
                {

                    if (current_file_loc == null)
                    {
                        dynamic new_robot_json = create_robot_data();
                        //if no atctivitiy        
                        try
                        {
                            // A result of false means there is nothing to save, and opening is
                            // abandoned; if the comparison throws, the empty catch skips the check
                            // and the save goes ahead.
                            if (new_robot_json == false)
                            {
                                System.Windows.Forms.MessageBox.Show("No Robot Found", "Message", MessageBoxButtons.OK);
                                main_timer.Start();
                                return;
                            }
                        }
                        catch
                        {

                        }
                        // Passing true shows a Save dialog because no file is current; cancelling
                        // that dialog still continues to the open dialog below.
                        save_json_file(true, new_robot_json);
                    }
                    else
                    {
                        dynamic new_robot_json = create_robot_data();

                        //if no atctivitiy        
                        try
                        {
                            if (new_robot_json == false)
                            {
                                System.Windows.Forms.MessageBox.Show("No Robot Found", "Message", MessageBoxButtons.OK);
                                main_timer.Start();
                                return;
                            }
                        }
                        catch
                        {

                        }
                        save_json_file(false, new_robot_json);
                    }

                }


            }

                Menu_visibility_collapse();
                //Create OpenFileDialog 
                 Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

                // Set filter for file extension and default file extension 
                 dlg.DefaultExt = ".json";
                 dlg.Filter = "Json files (*.json)|*.json";

                // Default directory

                if (last_location_open == "")
                {
                    dlg.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, "Recorder\\temp");
                }
                else
                {
                    // A remembered folder that no longer exists falls back to Recorder\temp under
                    // the working directory. Path.Combine returns its second argument when that
                    // argument is rooted, so a full folder such as C:\bots\ is used unchanged.
                    if (!Directory.Exists(last_location_open))
                        dlg.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, "Recorder\\temp");
                    else
                        dlg.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, last_location_open);
                }

                // Display OpenFileDialog by calling ShowDialog method 
                Nullable<bool> result = dlg.ShowDialog();
              
                    if (result == true)
                    {

                        // Open document
                        current_file_loc = dlg.FileName.ToString();

                        // The loop keeps only the last segment, so C:\bots\r1.json leaves
                        // current_file_name as r1.json.
                        foreach (string file_full_name in current_file_loc.Split('\\'))
                        {
                            current_file_name = file_full_name;
                        }
                        // Removing the file name leaves the folder with its trailing backslash,
                        // C:\bots\ in the example, which is where the next open or save dialog
                        // starts.
                        last_location_open = current_file_loc.Replace(current_file_name, "");
                        // action_flow is replaced by the list read from the file, and the tree is
                        // cleared before refilling so it shows only the loaded items.
                        action_flow = robot_action_list.Get_action_list(current_file_loc);

                        //clear action_flow
                        if (action_flow_tree.Items.Count != 0)
                        {
                            action_flow_tree.Items.Clear();
                        }
                        foreach (Process proc in action_flow)
                        {
                            action_flow_tree.Items.Add(proc);
                        }
                    }
                    // Runs whether the dialog was confirmed or cancelled.
                    main_timer.Start();

        }
    
        private void dragMgr_ProcessDrop_1(object sender, ProcessDropEventArgs<Process> e)
        {
        }
        /// <summary>
        /// Applies a finished drag to the bound collection: a drag from outside the list is
        /// inserted, a drag flagged by avoide_copy is inserted as a copy, and any other drag moves
        /// the item.
        /// </summary>
        private void dragMgr_ProcessDrop(object sender, ProcessDropEventArgs<Process> e)
        {
                var startIndex = Math.Max(e.OldIndex, e.NewIndex);
                var lastIndex = Math.Min(e.OldIndex, e.NewIndex);

                // A negative smaller index, normally an OldIndex of -1 for an item coming from
                // outside the list, means nothing is removed, and startIndex then holds NewIndex.
                if (lastIndex < 0)
                {
                    // It's an insert 
                    e.ItemsSource.Insert(startIndex, e.DataItem);
                        avoide_copy = 0;
                }
                else
                {
                    // When avoide_copy is 1, a drag within the list inserts a second copy at
                    // NewIndex instead of moving; the flag is reset so the next drag moves again.
                    if (avoide_copy == 1)
                    {
                        e.ItemsSource.Insert(e.NewIndex, e.DataItem);
                        avoide_copy = 0;
                    }
                    else
                    {
                        // When moving down, the target index still counts the dragged item in its
                        // old slot, so one is subtracted: old 1 and new 4 call Move(1, 3), while
                        // old 4 and new 1 call Move(4, 1).
                        if (e.OldIndex > e.NewIndex)
                            e.ItemsSource.Move(e.OldIndex, e.NewIndex);
                        else
                            e.ItemsSource.Move(e.OldIndex, e.NewIndex-1);
                    }
                }
                e.Effects = System.Windows.DragDropEffects.Copy;
        }

        private void OnListViewDragEnter(object sender, System.Windows.DragEventArgs e)
        {
            e.Effects = System.Windows.DragDropEffects.Copy;
        }

   
        private void OnListViewDrop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Effects == System.Windows.DragDropEffects.None)
            {
                return;
            }
            Task item = (Task)e.Data.GetData(typeof(Task));
        }

       /// <summary>
       /// Hides all four dropdown menus; callers run it before showing one, so at most one stays
       /// open.
       /// </summary>
       private void Menu_visibility_collapse()
        {
            Save_Menu.Visibility = Visibility.Collapsed;
            Recording_Menu.Visibility = Visibility.Collapsed;
            User_Event_Menu.Visibility = Visibility.Collapsed;
            User_Manage_Menu.Visibility = Visibility.Collapsed;
        }

        private void Menu_Collapse_All_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Menu_visibility_collapse();
        }

        private void Save_Button_Menu_Click(object sender, RoutedEventArgs e)
        {

            // IsVisible is compared as text. A visible menu is closed, and a hidden one is opened
            // after the others are collapsed.
            if (Save_Menu.IsVisible.ToString() == "True")
            {
                Menu_visibility_collapse();
                Save_Menu.Visibility = Visibility.Collapsed;
            }
            else
            {
                Menu_visibility_collapse();
                Save_Menu.Visibility = Visibility.Visible;
            }

        }

        private void Save_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            //save as
            if (current_file_loc == null)
            {
                dynamic new_robot_json = create_robot_data();
                //if no atctivitiy        
                try
                {
                    // The check and its empty catch behave as in Open_Button_Click, but no timer
                    // needs restarting here.
                    if (new_robot_json == false)
                    {
                        System.Windows.Forms.MessageBox.Show("No Robot Found", "Message", MessageBoxButtons.OK);
                        return;
                    }
                }
                catch
                {

                }
                save_json_file(true, new_robot_json);
            }
            //save directly
            else
            {
                dynamic new_robot_json = create_robot_data();

                //if no atctivitiy        
                try
                {
                    if (new_robot_json == false)
                    {
                        System.Windows.Forms.MessageBox.Show("No Robot Found", "Message", MessageBoxButtons.OK);
                        return;
                    }
                }
                catch
                {

                }
                save_json_file(false, new_robot_json);
            }

        }

        private void Save_as_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            // Save As always shows the dialog, even when a file is already current.
            dynamic new_robot_json = create_robot_data();

            //if no atctivitiy        
            try
            {
                if (new_robot_json == false)
                {
                    System.Windows.Forms.MessageBox.Show("No Robot Found", "Message", MessageBoxButtons.OK);
                    return;
                }
            }
            catch
            {

            }
            save_json_file(true, new_robot_json);

        }

        /// <summary>
        /// When default_location is true, a SaveFileDialog is shown and the path fields are updated
        /// from the choice; when false, the data is written straight to current_file_loc, which
        /// must already be set. Both paths write with a default Newtonsoft JsonSerializer and
        /// report failure in a message box.
        /// </summary>
        private void save_json_file(bool default_location , dynamic new_robot_json)
        {
            if (default_location == true)
            {
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

                // Set filter for file extension and default file extension 
                dlg.DefaultExt = ".json";
                dlg.Filter = "Json files (*.json)|*.json";

                // Default directory

                if (current_file_loc == null)
                {
                    dlg.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, "Recorder\\temp");
                }
                else
                {
                    // An unsaved robot starts in Recorder\temp; otherwise the folder of the last
                    // opened or saved file is used if it still exists.
                    if (Directory.Exists(last_location_open))
                        dlg.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, last_location_open);
                    else
                        dlg.InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, "Recorder\\temp"); 
                }



                // Display SaveFileDialog by calling ShowDialog method 
                Nullable<bool> result = dlg.ShowDialog();

                // Cancelling leaves every path field and last_save_status as they were.
                if (result == true)
                {
                    // The robot counts as saved once a location is confirmed, before the write is
                    // attempted; a failed write marks it unsaved again.
                    last_save_status = false;
                    current_file_loc = dlg.FileName.ToString();

                    foreach(string file_full_name in current_file_loc.Split('\\'))
                    {
                        current_file_name = file_full_name;
                    }
                    last_location_open = current_file_loc.Replace(current_file_name, "");


				
					try
					                {
					                    // An existing file is deleted and then recreated, so none
					                    // of its old contents remain.
					                    if (File.Exists(current_file_loc))
					                    {
					                        File.Delete(current_file_loc);
					                    }
					              
					                    using (StreamWriter sw = File.CreateText(current_file_loc))
					                    {
					                      JsonSerializer serializer = new JsonSerializer();
					                      serializer.Serialize(sw, new_robot_json);
					                    }
					                }
					                catch (Exception e11)
					                {
					                    Console.WriteLine(e11.ToString());
					                    // Any failure in the delete, file creation or
					                    // serialization ends here; current_file_loc keeps the new
					                    // path even though nothing was written.
					                    last_save_status = true;
					                    System.Windows.Forms.MessageBox.Show("Robot Not Saved", "Message", MessageBoxButtons.OK);
					                }
                }
            }
            else
            {

		
                // Writes to current_file_loc without a dialog and leaves the path fields
                // unchanged.
                try
                {
                    // The saved flag is cleared before writing and set again when the write
                    // fails.
                    last_save_status = false;
                    if (File.Exists(current_file_loc))
                    {
                        File.Delete(current_file_loc);
                    }
              

                    using (StreamWriter sw = File.CreateText(current_file_loc))
                    {
                      JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(sw, new_robot_json);
                    }
                }
                catch (Exception e11)
                {
                    Console.WriteLine(e11.ToString());
                    last_save_status = true;
                    System.Windows.Forms.MessageBox.Show("Robot Not Saved", "Message", MessageBoxButtons.OK);
                }
            }
        }
    }
  
}
