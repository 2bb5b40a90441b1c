/*
 * Publishes the current robot to the server. The handler reads the account id from an encoded
 * settings file, gets the robot data from create_robot_data, takes a title from the open file name
 * or asks the user for one, posts everything to the add_robot endpoint and reports the outcome in
 * a message box.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Drawing;
using MouseKeyboardLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MsgBox;

namespace PeltaRio
{
    /// <summary>
    /// MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {


        private void Publish_Button_Click(object sender, RoutedEventArgs e)
        {
            Menu_visibility_collapse();
            StreamReader f = new StreamReader("Robot/extras/nll21bl.dll");
            // The file content is Base64 text that decodes to JSON, and its parent_id field is
            // used as both the task userId and createdBy.
            string json = CryptorEngine.Base64Decode(f.ReadToEnd().ToString());
            f.Close();
            dynamic jsonObj = JsonConvert.DeserializeObject(json);
            var view_var = create_robot_data();
            // create_robot_data signals that there is no robot by returning false; the bare catch
            // swallows any exception from this check and lets publishing continue.
            try
            {
                if (view_var == false)
                {
                    System.Windows.Forms.MessageBox.Show("No Robot Found", "Message", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }


            }
            catch { }



            // This step needs at least one robot entry with at least one task.
            view_var["robot"][0]["tasklist"][0]["userId"] = jsonObj["parent_id"];
            var _data = new System.Collections.Specialized.NameValueCollection();
            _data["robot"] = view_var["robot"].ToString();
            _data["id"] = "0";
            if (current_file_name != null)
            {
                // The title is the text before the first dot, so "invoice.v2.json" becomes
                // "invoice".
                _data["title"] = current_file_name.Split('.')[0];
            }
            else
            {
                InputBox.SetLanguage(InputBox.Language.English);
                var result = InputBox.ShowDialog("", "Robot Name", InputBox.Icon.EDIT, InputBox.Buttons.OKCancel, InputBox.Type.TextBox, new string[] { "textBox" }, true, new System.Drawing.Font("Calibri", 10, System.Drawing.FontStyle.Bold));
                // Only OK or Yes proceeds; any other result returns without uploading.
                if (result == System.Windows.Forms.DialogResult.OK || result == System.Windows.Forms.DialogResult.Yes)
                {
                   
                    _data["title"] = InputBox.ResultValue;
                }
                else
                {
                    return;
                }
             }
            _data["createdBy"] = jsonObj["parent_id"];
            _data["variablelist"] = view_var["variablelist"].ToString();
          

            _data["json"] = "true";


            dynamic upload_ret = web_requests.Post_check(server_ip + server_address + "/add_robot", _data);
            // The upload counts as successful only when the text of the response's success field
            // equals "true".
            if (JsonConvert.DeserializeObject<JObject>(upload_ret)["success"].ToString() == "true")
            {
                System.Windows.Forms.MessageBox.Show("Robot Sucessfully Uploaded", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Error in uploading Robot", "Message", System.Windows.Forms.MessageBoxButtons.OK);
            }
           


        }


    }





}
