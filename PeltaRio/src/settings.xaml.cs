/*
 * Partial code for a settings window that keeps a MainWindow reference.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using MsgBox;

namespace PeltaRio
{
    public partial class settings : Window
    {
        MainWindow main_gui;
    }
}
