using System.Collections.Generic;

// The linked files name two desktop namespaces that net10.0 lacks: robot_action_list.cs has
// `using System.Windows.Forms;` and all_json_data.cs calls WPF's MessageBox.Show.
namespace System.Windows.Forms
{
}

namespace System.Windows
{
    /// <summary>
    /// Records the text of every message shown, in place of WPF's MessageBox.
    /// </summary>
    public static class MessageBox
    {
        public static readonly List<string> Shown = new List<string>();

        public static void Show(string text)
        {
            lock (Shown)
            {
                Shown.Add(text);
            }
        }
    }
}
