/*
 * Handlers and helpers of the main window that drive the property panels for a step in the flow
 * tree. The selected step is a Process: choosing an option writes to its action_data, and opening
 * a panel reads action_data and action_sucess. Showing the launch-application panel first
 * collapses every application panel, then reveals its own border and stack, loads the step's path
 * and success values, and passes the step to Appliaction_On_Failure.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Microsoft.Win32;
using Microsoft.CSharp.RuntimeBinder;

namespace PeltaRio
{
    public partial class MainWindow
    {
        /// <summary>
        /// Selecting "Down" applies it to the step selected in the flow tree. The option list
        /// closes and its counter is set to 1, the closed state, so the next press of the
        /// direction button opens it.
        /// </summary>
        private void Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Button_Down_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Menu_visibility_collapse();
            this.Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Button.Content = "Down";
            this.Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack_Count = 1;
            this.Mouse_Scroll_Stack_Details_Stack_ScrollDirection_Label_Stack.Visibility = System.Windows.Visibility.Collapsed;
            // Assumes a step is selected and that it is a Process; the chosen direction is stored
            // on that step, not on the panel.
            Process p = (Process)this.action_flow_tree.SelectedItem;
            p.action_data["scroll_dir"] = "down";
        }

        /// <summary>
        /// Hides the border and stack of the three application panels so that whichever panel is
        /// shown next appears alone.
        /// </summary>
        public void Application_Collapse_All()
        {
            this.Launch_Application_Border.Visibility = System.Windows.Visibility.Collapsed;
            this.Get_Window_Name_Border.Visibility = System.Windows.Visibility.Collapsed;
            this.Windows_Operation_Border.Visibility = System.Windows.Visibility.Collapsed;

            this.Launch_Application_Border.Visibility = System.Windows.Visibility.Collapsed;

            this.Launch_Application_Stack.Visibility = System.Windows.Visibility.Collapsed;
            this.Get_Window_Name_Stack.Visibility = System.Windows.Visibility.Collapsed;
            this.Windows_Operation_Stack.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Launch_Application_Properties_Bar(Process current_action)
        {
            // Collapse comes first; without it a panel opened for an earlier step would stay
            // visible beside this one.
            this.Application_Collapse_All();
            this.Launch_Application_Border.Visibility = System.Windows.Visibility.Visible;
            this.Launch_Application_Stack.Visibility = System.Windows.Visibility.Visible;
            this.Launch_Application_Stack_Path_Textbox.Text = current_action.action_data["path"];
            
            // Both boxes start at "0" and are then overwritten from the step's success data.
            this.Application_Advance_Wait_Textbox.Text = "0";
            this.Application_Advance_Next_Action_Textbox.Text = "0";
            // Values under "next" are converted with ToString, so whatever type they hold is shown
            // as text.
            this.Application_Advance_Wait_Textbox.Text = current_action.action_sucess["next"]["wait_time"].ToString();
            this.Application_Advance_Next_Action_Textbox.Text = current_action.action_sucess["next"]["next_action"].ToString();

            // The same step is passed on so the rest of the panel is filled from its data.
            this.Appliaction_On_Failure(current_action);
        }
    }
}
