using System.Windows;

namespace PeltaRio
{
    public partial class MainWindow : Window
    {
    }
}
