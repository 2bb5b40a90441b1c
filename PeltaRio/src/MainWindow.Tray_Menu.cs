/*
 * Handles the tray icon menu and the window's closing for the main window. The dashboard item
 * reads a dashboard address from Robot/extras/settings.json and opens it through the shell. The
 * exit item and the Closing handler both rewrite the status file Robot\extras\nll21bl.dll so that
 * its gui_status field reads "close". They pass the file through CryptorEngine.Base64Decode before
 * the edit and through CryptorEngine.Base64Encode after it. The recorder item toggles the window
 * between hidden and shown unless attender is set, and closing is cancelled while the window is
 * disabled.
 */
using Hardcodet.Wpf.TaskbarNotification;
using MouseKeyboardLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Resources;
using Microsoft.CSharp.RuntimeBinder;
using MsgBox;

#pragma warning disable CS1591

namespace PeltaRio
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		private void Icon_dashboard_Click(object sender, RoutedEventArgs e)
		{
			StreamReader streamReader = new StreamReader("Robot/extras/settings.json");
			string value = streamReader.ReadToEnd();
			streamReader.Close();
			dynamic d = JsonConvert.DeserializeObject(value);
			// UseShellExecute = true lets a URL open in its default handler; without it
			// Process.Start treats the string as an executable path.
			System.Diagnostics.Process.Start(new ProcessStartInfo((string)d["settings"]["server"]["dashboard"].ToString()) { UseShellExecute = true });
		}

		private void Icon_exit_Click(object sender, RoutedEventArgs e)
		{
		    // Any failure reading, parsing or writing the status file is swallowed, so Close()
		    // below still runs.
		    try {
                StreamReader streamReader = new StreamReader("Robot\\extras\\nll21bl.dll");
                string value = CryptorEngine.Base64Decode(streamReader.ReadToEnd().ToString());
                streamReader.Close();
                dynamic val = JsonConvert.DeserializeObject(value);
                val["gui_status"] = "close";
                File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(val.ToString()));
            }
            catch {}
			// Close() raises Closing, so MyWindow_Closing writes the same status again when the
			// window is enabled.
			Close();
		}

		private void Icon_recorder_Click(object sender, RoutedEventArgs e)
		{
			if (!attender)
			{
				if (ShowInTaskbar)
				{
					Visibility = Visibility.Hidden;
					ShowInTaskbar = false;
				}
				else if (!ShowInTaskbar)
				{
					Visibility = Visibility.Visible;
					ShowInTaskbar = true;
				}
			}
		}

		public static void DoWork()
		{
			System.Windows.Forms.MessageBox.Show("License Not Assign To The User", "Message", System.Windows.Forms.MessageBoxButtons.OK);
		}

		private void MyWindow_Closing(object sender, CancelEventArgs e)
		{
			if (IsEnabled)
			{
			    try {
                    StreamReader streamReader = new StreamReader("Robot\\extras\\nll21bl.dll");
                    string value = CryptorEngine.Base64Decode(streamReader.ReadToEnd().ToString());
                    streamReader.Close();
                    dynamic val = JsonConvert.DeserializeObject(value);
                    val["gui_status"] = "close";
                    File.WriteAllText("Robot\\extras\\nll21bl.dll", CryptorEngine.Base64Encode(val.ToString()));
                } catch {}
			}
			else
			{
				// Cancelling keeps the window open while IsEnabled is false, and the status file
				// is left unchanged.
				e.Cancel = true;
			}
		}
	}
#pragma warning restore CS1591
}
