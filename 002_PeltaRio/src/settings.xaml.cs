using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using MsgBox;

namespace PeltaRio
{
    public partial class settings : Window
    {
        MainWindow main_gui;

        internal Border Handlers_Border;
        internal Button Handlers_Button;
        internal Border Additional_Border;
        internal Button Additional_Button;
        internal Grid Handlers_Grid;
        internal TextBox increment_factor;
        internal TextBox decrement_factor;
        /// <summary>
        /// Each yes/no radio pair stands for one on/off setting.
        /// </summary>
        internal RadioButton App_min_window_yes;
        internal RadioButton App_min_window_no;
        internal TextBox mouse_move_time;
        internal TextBox time_between_keystroke_events;
        internal TextBox typing_speed;
        internal TextBox imap_port;
        internal TextBox smtp_port;
        internal TextBox wait_for_terminal_opening;
        internal TextBox timeout_period_for_opening;
        internal Grid Additional_Grid;
        internal RadioButton Popup_status_yes;
        internal RadioButton Popup_status_no;
        internal TextBox popup_closing_timeout;
        internal TextBox default_wait_between_actions;
        /// <summary>
        /// The slider and the text box below it both show image-matching confidence, so a change to
        /// one has to be copied to the other to keep them in step.
        /// </summary>
        internal Slider image_matching_confidence;
        internal TextBox image_matching_confidence_text;
        internal TextBox path;
        /// <summary>
        /// The four reset periods are meant as one choice, which WPF enforces only when the radio
        /// buttons share a group name or parent panel.
        /// </summary>
        internal RadioButton log_reset_daily;
        internal RadioButton log_reset_weekly;
        internal RadioButton log_reset_monthly;
        internal RadioButton log_reset_yearly;
        internal TextBox ip;
        internal TextBox server_address;
        internal Button save_setting;
    }
}
