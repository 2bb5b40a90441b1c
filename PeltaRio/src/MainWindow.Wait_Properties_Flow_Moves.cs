/*
 * Drives the properties panel for wait-type actions in the action flow and lets users drag flow
 * items. Wait_For_Image_Properties_Bar fills the image path and Advance fields from a Process's
 * JSON, then hands off to Wait_On_Failure. Wait_On_Failure walks the chain of nested "perform"
 * objects under the failure handler: the first fills the fixed menu and value box, and each deeper
 * one adds a numbered dynamic panel. Toggle handlers show or hide the sub-stacks after closing any
 * open menu. Dragging takes two steps: a left press on the border arms a flag, and the next mouse
 * move with the button held starts one drag of the tree's selected item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Newtonsoft.Json.Linq;

namespace PeltaRio
{
    public partial class MainWindow
    {
        //-----------------------------------------------------------------
        // Action Flow Properties Manager
        //-----------------------------------------------------------------

        #region Action Flow Properties Function
        void Wait_For_Image_Properties_Bar(Process current_action)
        {
            Wait_Collapse_All();
            Wait_for_image_Border.Visibility = Visibility.Visible;
            WaitForImage_Stack.Visibility = Visibility.Visible;
            WaitForImage_Stack_Textbox.Text = current_action.action_data["path"];
            
            //Advance
            Wait_Advance_Wait_Textbox.Text = "0";
            Wait_Advance_Next_Action_Textbox.Text = "0";
            // Wait time and next action both come from action_sucess["next"], and ToString turns
            // the JSON tokens into the text shown.
            Wait_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            Wait_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();

            //On Failure
            Wait_On_Failure(current_action);
        }

        private void Wait_On_Failure(Process current_action)
        {
            // Resets the failure controls and the dynamic panel counter before reading, so an
            // action with no failure handler shows "Select" and an empty value, and numbering of
            // new dynamic panels starts again at 1.
            Wait_On_Failure_Menu_Select.Header = "Select";
            Wait_On_Failure_Value.Text = "";
            Dynamic_On_Failure = 0;

            if (current_action.action_failure != null)
            {
                // Only the first entry of error_handle is read; its do.perform object heads a
                // chain in which each step may hold the next step in params.perform.
                JObject do_process = (JObject)current_action.action_failure["error_handle"][0]["do"]["perform"];

                // The condition never stops the loop; it ends only through a catch break. After
                // the last step do_process is null, so the ContainsKey call throws and the walk
                // stops; a missing type or params key also ends it.
                for(int i=0;i>-1; i++)
                {
                    // The head step fills the fixed menu header and value box rather than creating
                    // a dynamic panel.
                    if(i == 0)
                    {
                        try
                        {
                            do_process.ContainsKey("params");

                            // An unrecognised type leaves the header as "Select", while the value
                            // box is still filled from params.value.
                            if (do_process["type"].ToString() == "next_action")
                            {
                                Wait_On_Failure_Menu_Select.Header = "Next Action";
                            }
                            else if (do_process["type"].ToString() == "wait_time")
                            {
                                Wait_On_Failure_Menu_Select.Header = "Wait Time";
                            } else if (do_process["type"].ToString() == "retry")
                            {
                                Wait_On_Failure_Menu_Select.Header = "Retry";
                            } else if (do_process["type"].ToString() == "search_on_windows") {
                                Wait_On_Failure_Menu_Select.Header = "Search on Windows";

                            } else if(do_process["type"].ToString() == "message_box") {
                                Wait_On_Failure_Menu_Select.Header = "Message Box";
                            }

                            JObject params_ = (JObject)do_process["params"];
                            Wait_On_Failure_Value.Text = params_["value"].ToString();

                            // Clearing first means a step without params.perform makes the next
                            // pass throw and end the chain.
                            do_process = null;
                            if(params_.ContainsKey("perform"))
                            {
                                do_process = (JObject)params_["perform"];
                            }


                        }
                        catch (Exception ex)
                        {
                            break;
                        }
                        
                    }
                    else if(i > 0)
                    {
                        try
                        {
                            do_process.ContainsKey("params");

                            JObject params_ = (JObject)do_process["params"];
                            // The counter is raised before the panel is built, so the first nested
                            // step gets number 1; a chain of three steps leaves Dynamic_On_Failure
                            // at 2, with panels 1 and 2 added to Wait_On_Failure_Stack.
                            Dynamic_On_Failure += 1;
                            Create_Dynamic_On_Failure_StackPanel(Dynamic_On_Failure, Wait_On_Failure_Stack, do_process);


                            do_process = null;
                            if (params_.ContainsKey("perform"))
                            {
                                do_process = (JObject)params_["perform"];
                            }
                        }
                        catch (Exception ex)
                        {
                            break;
                        }
                    }
                    
                }
                
                
            }
        }

        #endregion

        #region Action Flow Properties Click functions
        private void Wait_Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Menu_visibility_collapse();

            // The button text, including its leading space, decides which stack toggles; any other
            // text toggles nothing.
            if (Wait_Button.Content.ToString() == " Wait")
            {
                // IsVisible is also false when an ancestor is hidden, so a stack under a hidden
                // parent is set Visible rather than collapsed.
                if (WaitWait_Stack.IsVisible.ToString() == "True")
                {
                    WaitWait_Stack.Visibility = Visibility.Collapsed;

                }
                else { WaitWait_Stack.Visibility = Visibility.Visible; }
            }
            if (Wait_Button.Content.ToString() == " Wait For Image")
            {
                if (WaitForImage_Stack.IsVisible.ToString() == "True")
                {
                    WaitForImage_Stack.Visibility = Visibility.Collapsed;

                }
                else { WaitForImage_Stack.Visibility = Visibility.Visible; }
            }
        }

        private void Wait_Advance_Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            // Same toggle rule as the Wait button: a stack that does not report IsVisible becomes
            // Visible.
            if (Wait_Advance_Stack.IsVisible.ToString() == "True")
            {
                Wait_Advance_Stack.Visibility = Visibility.Collapsed;

            }
            else { Wait_Advance_Stack.Visibility = Visibility.Visible; }
        }

        private void Wait_On_Failure_Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            if (Wait_On_Failure_Stack.IsVisible.ToString() == "True")
            {
                Wait_On_Failure_Stack.Visibility = Visibility.Collapsed;

            }
            else { Wait_On_Failure_Stack.Visibility = Visibility.Visible; };
        }
        #endregion

        #region Action Flow Properties Other Click


        private void WaitWait_Stack_Textbox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Typing in the path boxes closes any open menu, as the click handlers do.
            Menu_visibility_collapse();
        }

        private void WaitForImage_Stack_Textbox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            Menu_visibility_collapse();
        }

        /// <summary>
        /// Shared focus handler that selects the whole text, so typing replaces the current value
        /// instead of appending to it.
        /// </summary>
        private void Textbox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if(txt.Text != null)
            {
                txt.SelectAll();
                txt.SelectAll();
            }
        }


        #endregion

        #region Move objects of Flow
        private void Border6_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Arms the drag; Action_flow_tree_MouseMove consumes the flag on the next move with
            // the left button held.
            action_flow_drag = true;
        }

        private void Border6_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Remembers the container under the right-click in item_to_delete as the target for a
            // later delete.
            item_to_delete = GetNearestContainer(e.OriginalSource as UIElement);
            
        }

        private void Action_flow_tree_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed && action_flow_drag == true)
            {
                var container = GetNearestContainer(e.OriginalSource as UIElement);
                var selected_item = action_flow_tree.SelectedItem;
                // The tree's selected item is used as the dragged Process, not the item under the
                // pointer; it is also stored in action_flow_item_remove.
                selected_item_flow = (Process)selected_item;
                action_flow_item_remove = selected_item_flow;


                if (container != null)
                {
                    Show_selected_item(container);
                    drag_object_create(selected_item_flow);
                }
                // Cleared even when no container is found, so one left press starts at most one
                // drag.
                action_flow_drag = false;
            }
        }
        #endregion


        #region JSON else
        void json_properties_update(Process current_action)
        {
            //-----------------------------------------------------------------
            //Action Flow
            //-----------------------------------------------------------------
            if (current_action.action_name == "mouse_event")
            {

            }
            else if (current_action.action_name == "keyboard"
                && current_action.action_type != "type_string"
                && current_action.action_type != "press"
                && current_action.action_type != "command") { }


        }
        #endregion
    }
}
