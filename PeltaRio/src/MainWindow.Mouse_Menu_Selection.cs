/*
 * Event handlers for the mouse-action editor's drop-down option panels. Toggle handlers open or
 * close a choice panel. Choice handlers close that panel, put the chosen label on its toggle
 * button, show or hide the matching path fields, and write the choice into action_data of the
 * Process selected in action_flow_tree. Each *_Count field is a two-state flag shared by a toggle
 * handler and its choice handlers: 1 means the next toggle click opens the panel, and 0 means it
 * closes it. When nothing is selected in the tree, only the UI changes and no action data is
 * written.
 */
using MouseKeyboardLibrary;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace PeltaRio {
    public partial class MainWindow : Window {
        /// <summary>
        /// Triple choice: closes the button-type panel, labels its button "Triple", marks the panel
        /// closed with flag 1, and stores "triple_click" under "type" for the selected step.
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Triple_Click(object sender,RoutedEventArgs e) {
            // Menu_visibility_collapse runs before this handler's own changes, so the visibility
            // values set below are the ones left in place.
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Triple";
            Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click_Count = 1;
            // Casting null succeeds, so an empty selection reaches the null check below; a
            // selected item of some other type would throw an InvalidCastException here instead.
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                // Through dynamic, the indexer on action_data is bound at run time, so its type
                // must accept a string key and string value or the assignment throws a
                // RuntimeBinderException.
                dynamic tmp = p.action_data;
                tmp["type"] = "triple_click";
            }
        }
        /// <summary>
        /// Hold choice: same steps as Triple, but labels the button "Hold Down" and stores
        /// "hold_down" under "type".
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Hold_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Hold Down";
            Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["type"] = "hold_down";
            }
        }
        /// <summary>
        /// Release choice: same steps, labelling the button "Release" and storing "release" under
        /// "type".
        /// </summary>
        private void Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack_Button_Release_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Click_Stack_Details_Stack_ButtonType_Label_Stack.Visibility = Visibility.Collapsed;
            Mouse_Click_Stack_Details_Stack_ButtonType_Button.Content = "Release";
            Mouse_Click_Stack_Details_Stack_ButtonType_Button_Click_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["type"] = "release";
            }
        }

        /// <summary>
        /// Toggles the move-target panel. Trace: with the flag at 1, the panel becomes Visible and
        /// the flag becomes 0; the next click takes the default branch, collapses the panel and
        /// sets the flag back to 1. Any value other than 1 counts as open.
        /// </summary>
        private void Mouse_Move_Stack_Menu_Button_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            switch(Mouse_Move_Stack_Menu_Stack_Count) {
                case 1:
                    Mouse_Move_Stack_Menu_Stack.Visibility = Visibility.Visible;
                    Mouse_Move_Stack_Menu_Stack_Count = 0;
                    break;
                default:
                    Mouse_Move_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
                    Mouse_Move_Stack_Menu_Stack_Count = 1;
                    break;
            }
        }

        /// <summary>
        /// Image target: closes the panel, labels the toggle "Image", and shows the details area
        /// with the path label and textbox. It then stores "image" under "target".
        /// </summary>
        private void Mouse_Move_Stack_Menu_Stack_Button_Image_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Move_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Move_Stack_Menu_Button.Content = "Image";
            Mouse_Move_Stack_Details_Stack.Visibility = Visibility.Visible;
            Mouse_Move_Stack_Details_Stack_Path_Label.Visibility = Visibility.Visible;
            Mouse_Move_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Visible;
            // Resetting the flag matches the now-closed panel. Without it the flag would stay 0
            // from the opening click, so the next toggle click would collapse an already collapsed
            // panel, and a second click would be needed to open it.
            Mouse_Move_Stack_Menu_Stack_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["target"] = "image";
            }
        }

        /// <summary>
        /// Position target: shows the details area but collapses the path fields, then stores
        /// "position" under "target". Any text already in the path textbox is hidden, not cleared.
        /// </summary>
        private void Mouse_Move_Stack_Menu_Stack_Button_Position_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Move_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Move_Stack_Menu_Button.Content = "Position";
            Mouse_Move_Stack_Details_Stack.Visibility = Visibility.Visible;
            Mouse_Move_Stack_Details_Stack_Path_Label.Visibility = Visibility.Collapsed;
            Mouse_Move_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Collapsed;
            Mouse_Move_Stack_Menu_Stack_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["target"] = "position";
            }
        }

        /// <summary>
        /// Toggles the drag-target panel with its own flag, following the same 1 → open, other →
        /// close scheme as the move toggle.
        /// </summary>
        private void Mouse_Drag_Stack_Menu_Button_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            switch(Mouse_Drag_Stack_Menu_Stack_Count) {
                case 1:
                    Mouse_Drag_Stack_Menu_Stack.Visibility = Visibility.Visible;
                    Mouse_Drag_Stack_Menu_Stack_Count = 0;
                    break;
                default:
                    Mouse_Drag_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
                    Mouse_Drag_Stack_Menu_Stack_Count = 1;
                    break;
            }
        }

        /// <summary>
        /// Image drag: shows both the From and the To path fields, then stores "image" under
        /// "target".
        /// </summary>
        private void Mouse_Drag_Stack_Menu_Stack_Button_Image_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Drag_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Drag_Stack_Menu_Button.Content = "Image";
            Mouse_Drag_Stack_Details_Stack.Visibility = Visibility.Visible;
            Mouse_Drag_Stack_Details_Stack_From_Path_Label.Visibility = Visibility.Visible;
            Mouse_Drag_Stack_Details_Stack_From_Path_Textbox.Visibility = Visibility.Visible;
            Mouse_Drag_Stack_Details_Stack_To_Path_Label.Visibility = Visibility.Visible;
            Mouse_Drag_Stack_Details_Stack_To_Path_Textbox.Visibility = Visibility.Visible;
            Mouse_Drag_Stack_Menu_Stack_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["target"] = "image";
            }
        }

        /// <summary>
        /// Position drag: collapses all four From and To path controls but keeps the details area
        /// visible, then stores "position" under "target".
        /// </summary>
        private void Mouse_Drag_Stack_Menu_Stack_Button_Position_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Drag_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Drag_Stack_Menu_Button.Content = "Position";
            Mouse_Drag_Stack_Details_Stack.Visibility = Visibility.Visible;
            Mouse_Drag_Stack_Details_Stack_From_Path_Label.Visibility = Visibility.Collapsed;
            Mouse_Drag_Stack_Details_Stack_From_Path_Textbox.Visibility = Visibility.Collapsed;
            Mouse_Drag_Stack_Details_Stack_To_Path_Label.Visibility = Visibility.Collapsed;
            Mouse_Drag_Stack_Details_Stack_To_Path_Textbox.Visibility = Visibility.Collapsed;
            Mouse_Drag_Stack_Menu_Stack_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["target"] = "position";
            }
        }

        /// <summary>
        /// Toggles Mouse_Scoll_Stack_Menu_Stack, tracked by the flag
        /// Mouse_Scroll_Stack_Menu_Stack_Count, using the same open and close scheme.
        /// </summary>
        private void Mouse_Scoll_Stack_Menu_Button_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            switch(Mouse_Scroll_Stack_Menu_Stack_Count) {
                case 1:
                    Mouse_Scoll_Stack_Menu_Stack.Visibility = Visibility.Visible;
                    Mouse_Scroll_Stack_Menu_Stack_Count = 0;
                    break;
                default:
                    Mouse_Scoll_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
                    Mouse_Scroll_Stack_Menu_Stack_Count = 1;
                    break;
            }
        }

        /// <summary>
        /// Image scroll target: shows the single path label and textbox, resets the flag to closed,
        /// and stores "image" under "target".
        /// </summary>
        private void Mouse_Scoll_Stack_Menu_Stack_Button_Image_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Scoll_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Scoll_Stack_Menu_Button.Content = "Image";
            Mouse_Scoll_Stack_Details_Stack.Visibility = Visibility.Visible;
            Mouse_Scoll_Stack_Details_Stack_Path_Label.Visibility = Visibility.Visible;
            Mouse_Scoll_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Visible;
            Mouse_Scroll_Stack_Menu_Stack_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["target"] = "image";
            }
        }

        /// <summary>
        /// Position scroll target: hides the path fields while keeping the details area, and stores
        /// "position" under "target".
        /// </summary>
        private void Mouse_Scoll_Stack_Menu_Stack_Button_Position_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Scoll_Stack_Menu_Stack.Visibility = Visibility.Collapsed;
            Mouse_Scoll_Stack_Menu_Button.Content = "Position";
            Mouse_Scoll_Stack_Details_Stack.Visibility = Visibility.Visible;
            Mouse_Scoll_Stack_Details_Stack_Path_Label.Visibility = Visibility.Collapsed;
            Mouse_Scoll_Stack_Details_Stack_Path_Textbox.Visibility = Visibility.Collapsed;
            Mouse_Scroll_Stack_Menu_Stack_Count = 1;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["target"] = "position";
            }
        }

        /// <summary>
        /// Toggles the scroll-direction choice panel using its own flag, independent of the
        /// scroll-target flag, so both panels can be tracked separately.
        /// </summary>
        private void Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            switch(Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count) {
                case 1:
                    Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack.Visibility = Visibility.Visible;
                    Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count = 0;
                    break;
                default:
                    Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack.Visibility = Visibility.Collapsed;
                    Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count = 1;
                    break;
            }
        }

        /// <summary>
        /// Left direction: relabels the direction button and marks the panel closed before
        /// collapsing it; both steps finish before the handler returns, so their order has no
        /// visible effect. Stores "left" under "scroll_dir", a key separate from "target", so one
        /// scroll step holds both values.
        /// </summary>
        private void Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Left_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Left";
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count = 1;
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack.Visibility = Visibility.Collapsed;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["scroll_dir"] = "left";
            }
        }

        /// <summary>
        /// Up direction: same steps as Left, labelling the button "Up" and storing "up" under
        /// "scroll_dir".
        /// </summary>
        private void Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Up_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Up";
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count = 1;
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack.Visibility = Visibility.Collapsed;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["scroll_dir"] = "up";
            }
        }

        /// <summary>
        /// Right direction: same steps, labelling the button "Right" and storing "right" under
        /// "scroll_dir", overwriting any earlier direction for the selected step.
        /// </summary>
        private void Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Right_Click(object sender,RoutedEventArgs e) {
            Menu_visibility_collapse();
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Right";
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count = 1;
            Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack.Visibility = Visibility.Collapsed;
            Process p = (Process)action_flow_tree.SelectedItem;
            if(p != null) {
                dynamic tmp = p.action_data;
                tmp["scroll_dir"] = "right";
            }
        }
    }
}
