using System.Windows;

namespace PeltaRio
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// MainWindow is built in code. It is shown unless its constructor already chose its
        /// visibility (the sign-in and attender paths hide it and open the Login window).
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            MainWindow window = new MainWindow();
            if (window.ReadLocalValue(UIElement.VisibilityProperty) == DependencyProperty.UnsetValue)
            {
                window.Show();
            }
        }
    }
}
