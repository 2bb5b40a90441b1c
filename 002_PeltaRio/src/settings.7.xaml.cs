namespace PeltaRio
{
	using System.Windows;

	public partial class settings : Window
	{
	}
}
