/*
 * Handles the main window's menu buttons, uploading a recorded robot file to the server, licence
 * reset, logout, and the drag and drop that builds the action flow. Most menu handlers first call
 * Menu_visibility_collapse, and those that open another window stop main_timer and hide or disable
 * this one, passing this window to the new one. A drag begins when Border_MouseLeftButtonDown sets
 * check_mouse_click and main_menu_tree_MouseLeftButtonDown records the press point and item;
 * PreviewMouseMove then builds an adorner over drag_area and runs a blocking DoDragDrop, during
 * which DragOver moves the adorner. Drops on action_flow_tree either reorder an existing action or
 * insert a new Process built from the dragged menu entry.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using PeltaRio.Controls;
using PeltaRio.Adorners;
using PeltaRio.Controls.Utilities;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using Hardcodet.Wpf.TaskbarNotification;
using System.Xml.Linq;
using System.IO;
using System.Windows.Media.Effects;
using System.Linq;
using MouseKeyboardLibrary;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Bson;
using System.Collections.Specialized;                       

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {

        private void Upload_Button_Click(object sender, RoutedEventArgs e)
        {
            // The dialog opens in Recorder/temp under the current working directory and lists only
            // .txt files.
            var dig = new Microsoft.Win32.OpenFileDialog() { DefaultExt = ".txt", Filter = "Text file (*.txt)|*.txt", InitialDirectory = System.IO.Path.Combine(Environment.CurrentDirectory, "Recorder", "temp") };
            {
                var dres = dig.ShowDialog();
                // ShowDialog returns a nullable bool, so a cancelled dialog (false or null) skips
                // the upload entirely.
                if (dres == true)
                {
                    StreamReader objReader;
                    objReader = new StreamReader(String.Concat(dig.FileName));
                    // The whole file text is sent unchanged as the "data" field, alongside the
                    // logged-in user's id.
                    var jsonFILE = objReader.ReadToEnd();
                    objReader.Close();
                    var collection = new NameValueCollection();

                    collection["userId"] = login_user_id;
                    collection["data"] = jsonFILE.ToString();

                    // The endpoint URL is server_ip, then server_address, then the endpoint name,
                    // joined with no separator; the reply is parsed as a JSON object.
                    var res = web_requests.Post_check(server_ip + server_address + "decode_export_data", collection);
                    var response_json = JsonConvert.DeserializeObject<JObject>(res);
                    // Only the exact string "true" for the "success" field counts as success; any
                    // other value shows the error box.
                    if (response_json["success"].ToString() == "true")
                    {
                        System.Windows.Forms.MessageBox.Show("Robot Uploaded Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Error In Uploading", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// menue functionalities
        /// </summary>
        private void Menu_On_CLick_Cursor_Button_Click(object sender, RoutedEventArgs e)
        {
            // This and the next two menu handlers do nothing but close the open menus.
            Menu_visibility_collapse();
        }

        private void On_Keypress_Element_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
        }

        private void On_Click_Event_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
        }


        private void Mouse_position_button_Click(object sender, RoutedEventArgs e)
        {
            // The timer is stopped before this window is collapsed, and the coordinates window
            // receives this window as its constructor argument.
            main_timer.Stop();
            Menu_visibility_collapse();
            this.Visibility = System.Windows.Visibility.Collapsed;
            Mouse_Coordinates window = new Mouse_Coordinates(this);
            window.Visibility = System.Windows.Visibility.Visible;
        }

        private void Basic_Recording_Click(object sender, RoutedEventArgs e)
        {
            // last_save_status is set to true here, as it is after drops and selections in the
            // flow tree.
            last_save_status = true;
            main_timer.Stop();
            Menu_visibility_collapse();
            this.Visibility = System.Windows.Visibility.Hidden;
            record_gui window = new record_gui(this);
            window.Visibility = System.Windows.Visibility.Visible;
            // The tray icon menu stays disabled while the recorder window is open.
            icon_menue.IsEnabled = false;
        }

        private void Web_Recording_Click(object sender, RoutedEventArgs e)
        {

            // Web recording only closes the menus and stops the timer; no window is opened.
            Menu_visibility_collapse();

            main_timer.Stop();
        }

        private void Settings_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // Settings disables this window instead of hiding it, so it stays on screen but takes
            // no input while settings is open.
            this.IsEnabled = false;
            main_timer.Stop();
            settings window = new settings(this);
            window.Visibility = System.Windows.Visibility.Visible;

        }




        private void User_Manager_Button_Click(object sender, RoutedEventArgs e)
        {
            // Menu_visibility_collapse runs in both branches first, so the user menu ends in the
            // opposite state from the one it had before the click.
            if (User_Manage_Menu.IsVisible.ToString() == "True")
            {
                Menu_visibility_collapse();
                User_Manage_Menu.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                Menu_visibility_collapse();
                User_Manage_Menu.Visibility = System.Windows.Visibility.Visible;
            }
        }

        

        private void License_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            try
            {
                // The relative path resolves against the current directory, and any exception from
                // the delete is ignored, so the licence screen still opens when the delete fails.
                System.IO.File.Delete("Robot/extras/licenses.json");
            }
            catch
            {
                
            }
            
        

            icon_menue.IsEnabled = false;
            this.Visibility = System.Windows.Visibility.Hidden;
            // The login window is opened in licence-only mode: licence panel shown,
            // only_licence_manager set, its button relabelled "Done" and its timer started.
            Login log = new Login(this);
            log.licence_mange.Visibility = System.Windows.Visibility.Visible;
            log.only_licence_manager = true;
            log.next.Content = "Done";
            log.Visibility = System.Windows.Visibility.Visible;
            log.login_timer.Start();
        }


        private void Logout_Button_Click(object sender, RoutedEventArgs e)
        {
            icon_menue.IsEnabled = false;
            Menu_visibility_collapse();



            
            // Logout acts only when this stored file exists; otherwise the menus just close and
            // the tray menu stays disabled.
            if (System.IO.File.Exists("Robot\\extras\\nll21bl.dll"))
            {

                StreamReader objReader2;
                objReader2 = new StreamReader("Robot/extras/nll21bl.dll");
                // The file's text is Base64-decoded through CryptorEngine and parsed as JSON, and
                // its "email" field is what the sign-out request sends.
                var text = CryptorEngine.Base64Decode(objReader2.ReadToEnd().ToString());
                objReader2.Close();
                var pass_json = (JObject)JsonConvert.DeserializeObject(text);
                var collection = new NameValueCollection();

                collection["email"] = ((JObject)pass_json)["email"].ToString();

                // The server reply is not read; the stored file is deleted and the login panel
                // shown whatever the reply was.
                web_requests.Post_check(server_ip + server_address + "signout_robot", collection);
                
                System.IO.File.Delete("Robot\\extras\\nll21bl.dll");
                this.Visibility = System.Windows.Visibility.Hidden;
                Login log = new Login(this);
                log.login.Visibility = System.Windows.Visibility.Visible;
                log.Visibility = System.Windows.Visibility.Visible;
            }


            

        }


        private void BorderPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Menu_visibility_collapse();
            // first_time_click marks the first selection, when there is no earlier border to
            // reset; later clicks grey out the previous border (128,128,128) before highlighting
            // the new one (79,110,136).
            if (first_time_click==0) {
                ((Border)sender).Background = new SolidColorBrush(Color.FromArgb(255, 79, 110, 136));
                last_action_clicked = sender;
                first_time_click = 1;
            } else {
                ((Border)last_action_clicked).Background = new SolidColorBrush(Color.FromArgb(255, 128, 128, 128));
                ((Border)sender).Background = new SolidColorBrush(Color.FromArgb(255, 79, 110, 136));
                last_action_clicked = sender;
            }

            // The cast throws if the border's DataContext is not a Process.
            Object process_call = (Process) ((Border)sender).DataContext;


        }




        private void TreeView_PreviewMouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            Menu_visibility_collapse();
        }



        //drag and drop functionality
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // check_mouse_click gates the drag start in PreviewMouseMove and is cleared in
            // drag_object_create after the drag finishes.
            check_mouse_click = true;
        }

        private void main_menu_tree_MouseLeftButtonDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Menu_visibility_collapse();
            // The press point is kept relative to main_menu_tree so the move handler can measure
            // distance from it.
            _lastMouseDown = e.GetPosition(main_menu_tree);
            TreeViewItem tabItem = GetNearestContainer(e.OriginalSource as UIElement);
            if (tabItem != null)
            {
                item_to_be_dragged = tabItem;
            }
        }

        private void main_menu_tree_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && check_mouse_click == true)
            {
                Point currentPosition = e.GetPosition(main_menu_tree);

                // A drag starts only after moving more than 10 units on either axis, e.g. press at
                // (50,50) and move to (61,52) starts it (X differs by 11), while (58,58) does not.
                if ((Math.Abs(currentPosition.X - _lastMouseDown.X) > 10.0) ||
                    (Math.Abs(currentPosition.Y - _lastMouseDown.Y) > 10.0))
                {
                    // The dragged data is the tree's SelectedItem, while item_to_be_dragged only
                    // supplies the picture shown under the pointer.
                    draggedItem = (Process)main_menu_tree.SelectedItem;

                    if (draggedItem != null)
                    {
                        Show_selected_item(item_to_be_dragged);
                        drag_object_create(draggedItem);
                    }
                }
            }
        }

        /// <summary>
        /// Fixes the item's width at 200, lays a 0.7-opacity image of it over main_menu_tree,
        /// stores the adorner in dragAdorner and returns the layer it was added to.
        /// </summary>
        AdornerLayer InitializeAdornerLayer(TreeViewItem itemToDrag)
        {
            Menu_visibility_collapse();
            itemToDrag.Width = 200;
            var brush = new VisualBrush(itemToDrag as Visual);
            dragAdorner = new DragAdorner(main_menu_tree, itemToDrag.RenderSize, brush);
            dragAdorner.Opacity = 0.7;
            var layer = AdornerLayer.GetAdornerLayer(main_menu_tree as Visual);
            layer.Add(dragAdorner);
            return layer;
        }

        public void Show_selected_item(TreeViewItem TreeViewItem)
        {
            // The adorner goes on drag_area and is kept in the shared dragAdorner and layer
            // fields, which drag_continue and drag_object_create use later.
            var brush = new VisualBrush(TreeViewItem as Visual);
            dragAdorner = new DragAdorner(drag_area, TreeViewItem.RenderSize, brush);
            dragAdorner.Opacity = 0.5;
            layer = AdornerLayer.GetAdornerLayer(drag_area as Visual);
            layer.Add(dragAdorner);
            Point currentposition = MouseUtilities.GetMousePosition(drag_area);
            // The image sits 40 left and 20 above the pointer, e.g. pointer at (100,60) places it
            // at (60,40).
            dragAdorner.SetOffsets(currentposition.X - 40, currentposition.Y - 20);
        }

        public void drag_continue()
        {
            Point currentposition = MouseUtilities.GetMousePosition(drag_area);
            dragAdorner.SetOffsets(currentposition.X-40, currentposition.Y-20);
        }

        public void drag_object_create(Process item)
        {
            DragDropEffects dde = DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link;
            // DoDragDrop blocks until the drop or cancel; meanwhile the drag_area DragEnter and
            // DragOver handlers show and move the adorner.
            DragDrop.DoDragDrop(drag_area, item, dde);

            // The flag reset follows the removal inside the same try, so it runs only if the
            // removal does not throw.
            try
            {
                layer.Remove(dragAdorner);
                check_mouse_click = false;
            }
            catch (Exception)
            {

            }
            
        }

        private void Drag_area_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            dragAdorner.Visibility = Visibility.Visible;
        }

        private void Drag_area_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            // Each DragOver event repositions the adorner using the same offsets as
            // Show_selected_item.
            drag_continue();
        }

        private void action_flow_tree_Drop(Object sender, DragEventArgs e)
        {
            Menu_visibility_collapse();
            // A true action_flow_drag marks a move of action_flow_item_remove within the flow; it
            // is cleared at once so the next drop takes the insert branch unless it is set again.
            if (action_flow_drag==true)
            {
                action_flow_drag = false;
                TreeViewItem tabItem = GetNearestContainer(e.OriginalSource as UIElement);
                if (tabItem != null)
                {
                    // A nested drop target stands for the top-level item that holds it.
                    while (ItemsControl.ItemsControlFromItemContainer(tabItem) is TreeViewItem holder)
                    {
                        tabItem = holder;
                    }
                    int dropindex = action_flow_tree.ItemContainerGenerator.IndexFromContainer(tabItem);
                    int sourceindex = action_flow_tree.Items.IndexOf(action_flow_item_remove);
                    // The item is inserted before the old copy is removed, which shifts indexes:
                    // for A,B,C,D moving D (3) onto B (1), insert at 1 gives A,D,B,C,D and
                    // removing index 4 gives A,D,B,C; moving A (0) onto C (2), insert at 3 gives
                    // A,B,C,A,D and removing 0 gives B,C,A,D.
                    if (sourceindex > dropindex) 
                    {
                        action_flow_tree.Items.Insert(dropindex, action_flow_item_remove);
                        action_flow_tree.Items.RemoveAt(sourceindex+1);
                    } else
                    {
                        action_flow_tree.Items.Insert(dropindex + 1, action_flow_item_remove);
                        action_flow_tree.Items.RemoveAt(sourceindex);
                    }
                    
                }
                else
                {
                    // Dropped outside any item, the action is appended and the first occurrence,
                    // its old place, is removed: A,B,C moving A becomes A,B,C,A then B,C,A.
                    action_flow_tree.Items.Insert(action_flow_tree.Items.Count, action_flow_item_remove);
                    action_flow_tree.Items.Remove(action_flow_item_remove);
                }
            }
            else
            {
                TreeViewItem tabItem = GetNearestContainer(e.OriginalSource as UIElement);
                Process new_data;
                if (tabItem != null)
                {
                    // The new action is inserted at the target's index in its own parent, so it
                    // lands before the item it was dropped on.
                    ItemsControl drop_parent = ItemsControl.ItemsControlFromItemContainer(tabItem);
                    int dropindex = drop_parent.ItemContainerGenerator.IndexFromContainer(tabItem);
                    // The new action is built by find_new_object from the dragged entry's
                    // action_type and action_name.
                    drop_parent.Items.Insert(dropindex, all_json_data.find_new_object(draggedItem.action_type, draggedItem.action_name, "process"));
                }
                else
                {
                    // Dropping on empty space appends the new action to the tree that received the
                    // drop.
                    new_data = (Process)all_json_data.find_new_object(draggedItem.action_type, draggedItem.action_name, "process");
                    ((TreeView)sender).Items.Add(new_data);
                }
            }
           
            last_save_status = true;

        }

        private void action_flow_tree_DragEnter(Object sender, System.Windows.DragEventArgs e)
        {
            var temp = ((TreeView)sender).Items;
        }


        private TreeViewItem GetNearestContainer(UIElement element)
        {

            // Walk up the element tree to the nearest tree view item.
            TreeViewItem container = element as TreeViewItem;
            // The walk stops at the first TreeViewItem, or returns null when the parent is null or
            // not a UIElement.
            while ((container == null) && (element != null))
            {
                element = VisualTreeHelper.GetParent(element) as UIElement;
                container = element as TreeViewItem;
            }
            return container;
        }



        private void Action_flow_tree_MouseLeftButtonUp(Object sender, MouseButtonEventArgs e)
        {
            Menu_visibility_collapse();
            
            // Releasing the left button ends any reorder, so a later drop inserts a new action
            // instead.
            action_flow_drag = false;
            Process selected = (Process)action_flow_tree.SelectedItem;
            if (selected != null)
            {
                
                // The previously selected action's edits are written back before the new one is
                // shown and remembered; reversing these steps would write the edits onto the wrong
                // action.
                if (changed_action_data_update!=null)
                {
                    json_properties_update(changed_action_data_update);
                }
                
                action_detail_show(selected);
                changed_action_data_update = selected;

                last_save_status = true;
            }
            
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {

            System.Windows.Forms.MessageBox.Show("Do you want to Remove ?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);
        }

        //TreeView
        private void MenuItem_Click_1(Object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Do you want to Remove ?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);
            // Any answer other than Yes returns before anything changes.
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            action_details_collapse_all();
            // The parent is found by walking the visual tree from item_to_delete, and the item is
            // removed by its container index within that parent.
            var parent = GetSelectedTreeViewItemParent(item_to_delete);

            parent.Items.RemoveAt(parent.ItemContainerGenerator.IndexFromContainer(item_to_delete));
        }


        public ItemsControl GetSelectedTreeViewItemParent(TreeViewItem item)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(item);
            // Climbs visual parents until a TreeViewItem or the TreeView, whichever is nearer, so
            // nested actions are removed from their own parent.
            while (!(parent is TreeViewItem || parent is TreeView))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent as ItemsControl;

        }

        //TreeViewItem
        private void MenuItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Menu_visibility_collapse();
            System.Windows.Forms.DialogResult result=System.Windows.Forms.MessageBox.Show("Do you want to Remove ?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo);
            // The first letter of the result's name decides: "Yes" gives 'Y', "No" gives 'N'.
            if (result.ToString()[0] == 'Y')
            {
                // The menu sits in its own popup, so the item is found from the element the menu
                // was opened on.
                TreeViewItem element = GetNearestContainer(((ContextMenu)((MenuItem)sender).Parent).PlacementTarget);
                // Removal goes through the top-level flow tree's Items, using the item's Header as
                // the data object to remove.
                action_flow_tree.Items.Remove(element.Header);
            }
        }


        /// <summary>
        /// Hides all six property panels so none is left showing details for an action that has
        /// just been removed.
        /// </summary>
        private void action_details_collapse_all()
        {
            Properties_Console_Keyboard.Visibility = Visibility.Collapsed;
            Properties_Console_Mouse.Visibility = Visibility.Collapsed;
            Properties_Console_Application.Visibility = Visibility.Collapsed;
            Properties_Console_Terminal.Visibility = Visibility.Collapsed;
            Properties_Console_DateTime.Visibility = Visibility.Collapsed;
            Properties_Console_Wait.Visibility = Visibility.Collapsed;
        }

    }
}
