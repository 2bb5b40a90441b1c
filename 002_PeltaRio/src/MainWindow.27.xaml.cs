using System.Windows;
using System.Windows.Controls;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Places the MainWindow.25 controls into the window and wires their events once.
        /// </summary>
        private void InitializeComponent()
        {
            Content = Main_Grid;
            ConnectLayoutEvents();
        }
    }
}
