/*
 * Turns the on-failure rows of a panel into a nested JSON error handler and stores it on the last
 * process. Each row's menu headers and text box values are gathered into the shared
 * _Onfailure_action and _Onfailure_value arrays. These are walked from the last row back to the
 * first and chained, so each step carries the one built before it under "perform". The chain goes
 * under error_handle[0].do.perform of a fixed template, and then the shared arrays and
 * On_Failure_Click are reset.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MouseKeyboardLibrary;
using System.Windows.Forms;
using System.Timers;
using Hardcodet.Wpf.TaskbarNotification;
using System.Media;
using System.Threading;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using ComboBox = System.Windows.Controls.ComboBox;
using MessageBox = System.Windows.MessageBox;
using Timer = System.Timers.Timer;
using Rectangle = System.Drawing.Rectangle;
using TextBox = System.Windows.Controls.TextBox;
using Menu = System.Windows.Controls.Menu;
using MenuItem = System.Windows.Controls.MenuItem;
using System.Windows.Threading;

namespace PeltaRio
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private void  on_failure(StackPanel On_Failure_Stack)
        {
            TextBox Onfailure_value = new TextBox();

            foreach (var  Child in On_Failure_Stack.Children)
            {
                foreach (var Parent in ((StackPanel)Child).Children)
                {
                    // Types are matched by full name string, and every item of a matching menu is
                    // taken as an action header.
                    if (Parent.GetType().ToString() == "System.Windows.Controls.Menu")
                        foreach (var Item in ((Menu)Parent).Items)
                        {
                            _Onfailure_action.Add(((MenuItem)Item).Header.ToString());
                        }

                    if (Parent.GetType().ToString() == "System.Windows.Controls.TextBox")
                    {
                        Onfailure_value = ((TextBox)Parent);
                        _Onfailure_value.Add(Onfailure_value.Text);
                    }
                        

                }
            }

            JArray Temp_Action = new JArray();
            JArray Temp_Value = new JArray();

            // Copies both lists in reverse, pairing the header and text at the same index, so the
            // last row is handled first.
            for (int i = _Onfailure_action.Count; i > 0; i--)
            {
                Temp_Action.Add(_Onfailure_action[i - 1]);
                Temp_Value.Add(_Onfailure_value[i - 1]);
            }

            string Params = null;
            int j = 0;
            JObject Next_jobj = null;
            foreach (string type in Temp_Action)
            {
                if (type.ToLower() == "next action")
                    Params = "next_action";
                else if (type.ToLower() == "wait time")
                    Params = "wait_time";
                else if (type.ToLower() == "retry")
                    Params = "retry";
                else if (type.ToLower() == "search on windows")
                    Params = "search_on_windows";
                else if (type.ToLower() == "message box")
                    Params = "message_box";
                else
                {
                    // An unrecognised header is skipped, but j still advances so later headers
                    // keep reading their own values.
                    if (j == 0)
                        Next_jobj = null;
                    j++;
                    continue;
                }

                JObject NNew_Item = new JObject();
                // An empty or non-numeric next action is stored as 0, the boxes' default.
                if (Params == "next_action")
                    NNew_Item["value"] = int.TryParse(Temp_Value[j].ToString(), out int next_action) ? next_action : 0;
                else
                    NNew_Item["value"] = Temp_Value[j];

                // Rows Retry "3" then Wait Time "5" build wait_time first, then {type: retry,
                // params: {value: "3", perform: {type: wait_time, ...}}}, so the first row ends
                // outermost.
                if (Next_jobj != null)
                    NNew_Item["perform"] = Next_jobj;



                Next_jobj = new JObject
                {
                    ["type"] = Params,
                    ["params"] = NNew_Item
                };
                j++;

            }

            string Default = @"{
	                                'error_handle': [{
		                                'val': 'error',
                                        'do': {
                                            'perform':{
                                            }
			                            }
	                                }]
                                  }";

           JObject On_Failure = JsonConvert.DeserializeObject<JObject>(Default);
            // When no header was recognised, Next_jobj is still null and perform is set to a JSON
            // null.
            On_Failure["error_handle"][0]["do"]["perform"] = Next_jobj;


            Last_Process.action_failure = On_Failure;


            Temp_Action = new JArray();
            Temp_Value = new JArray();
            _Onfailure_action = new JArray();
            _Onfailure_value = new JArray();
            // Keeps only the panel's first child and removes every row after it.
            On_Failure_Stack.Children.RemoveRange(1, On_Failure_Stack.Children.Count - 1);
            On_Failure_Click = new JArray();

        }

        
    }
}
