using Newtonsoft.Json;
using System;
using System.Windows;

namespace PeltaRio
{
    public partial class settings : Window
    {
        private void Window_Closed(object sender, EventArgs e)
        {
            main_gui.IsEnabled = true;
            main_gui.main_timer.Start();
        }
    }
}
