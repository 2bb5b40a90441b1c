/*
 * Drives the audio-mode menus of the main window. Menu clicks open or close submenus, and the
 * audio handlers edit an AudioMode.json inside a mod folder under the program's Mods directory.
 * That JSON holds two two-slot arrays, zip_CN and zip_TC. audioMod_CT_CN_Click first clears all
 * four slots to null and then, going by the clicked header, sets one slot to 1 or all four to 0,
 * while CT_CN_Click only clears them; each slot change rewrites the whole file.
 * modIconSettingBtn_Click picks a mod folder from the button text and copies a chosen file into it
 * as icon.ico, and every handler starts with a system beep.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Hardcodet.Wpf.TaskbarNotification;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MessageBox = System.Windows.MessageBox;
using File = System.IO.File;
using Path = System.IO.Path;
using FileAccess = System.IO.FileAccess;
using System.Media;


namespace PeltaRio
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Assigned four process names by StartMonitoringProcesses.
        /// </summary>
        private string executableToMonitor;
        private string executableToMonitor2;
        private string executableToMonitor3;
        private string executableToMonitor4;
        /// <summary>
        /// Mod folder under Mods whose Lannoza_Patcher_Files/AudioMode.json both audio handlers
        /// edit; modIconSettingBtn_Click spells the same folder name out itself, so renaming this
        /// field does not change where icons are copied.
        /// </summary>
        private string _CT_CN_folderName = "Zh-CT_CN_Audio_Combo_BGM_Package-Pack";
        /// <summary>
        /// Once audioMod_CT_CN_Click's switch has run, this button is removed from whatever Panel
        /// holds it; if its parent is not a Panel, nothing happens.
        /// </summary>
        internal System.Windows.Controls.Button CT_CN_Audio_Off_Btn = new System.Windows.Controls.Button();

        /// <summary>
        /// Click feedback through the system Beep sound.
        /// </summary>
        private void ClickSound()
        {
            SystemSounds.Beep.Play();
        }

        private class Customer
        {
            public string currencyCode { get; set; }
            public string Surname { get; set; }
            public string PhoneNumber { get; set; }
            public string Amount { get; set; }
            public string Email { get; set; }
        }

        /// <summary>
        /// Only records the names and starts no watcher, so any code reading these fields has to
        /// run after this call.
        /// </summary>
        public void StartMonitoringProcesses()
        {
            // 特别监控关键应用
            executableToMonitor = "Lannoza.Patcher";
            executableToMonitor2 = "Lannoza_Browser";
            executableToMonitor3 = "Lannoza_Helper";
            executableToMonitor4 = "Lannoza";
        }

        /// <summary>
        /// The sender has to be a MenuItem sitting directly in a Menu, because CloseSubMenus
        /// dereferences its Parent before the null check below is reached.
        /// </summary>
        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {
            ClickSound();
            System.Windows.Controls.MenuItem menuItem = sender as System.Windows.Controls.MenuItem;

            // 遍历菜单项
            CloseSubMenus(menuItem);

            // 展开或收起当前子菜单
            if (menuItem != null)
            {
                // Toggling instead of setting true lets a second click on the same item close the
                // submenu it opened.
                menuItem.IsSubmenuOpen = !menuItem.IsSubmenuOpen;
            }
        }

        /// <summary>
        /// Closes the open submenus of every sibling in the parent Menu except the clicked one and
        /// those whose header text is in excludedHeaders. Each item of that Menu must be a MenuItem
        /// with a non-null Header, or the cast or ToString throws.
        /// </summary>
        private void CloseSubMenus(System.Windows.Controls.MenuItem currentMenuItem)
        {
            // 假设你已经知道要排除的菜单的 Header 属性值
            string[] excludedHeaders = new string[] { "音频模式", "区服相关", "语言相关", "国际服相关"};

            // 遍历菜单项
            foreach (System.Windows.Controls.MenuItem item in (currentMenuItem.Parent as System.Windows.Controls.Menu).Items)
            {
                // Headers are compared by exact text, so a header whose wording changes by one
                // character stops being protected and gets closed like any other.
                if (excludedHeaders.Contains(item.Header.ToString()))
                {
                    // 如果包含在要排除的列表中，则跳过关闭该菜单项
                    continue;
                }

                // The clicked item is left alone for the caller's toggle; closing it here would
                // make that toggle reopen an already open submenu instead of closing it.
                if (item != currentMenuItem)
                {
                    item.IsSubmenuOpen = false;
                }
            }
        }

        /// <summary>
        /// Sets the audio mode from the clicked header: closes the parent submenu, nulls
        /// zip_CN[0..1] and zip_TC[0..1], then writes 1 into the slot matching the header, or 0
        /// into all four for the disable header. Example: zip_CN [1, null], zip_TC [null, null] and
        /// the CN 1.0x header: zip_CN[0] is nulled and saved, then zip_CN[1] = 1 is saved, leaving
        /// zip_CN [null, 1].
        /// </summary>
        public void audioMod_CT_CN_Click(object sender, RoutedEventArgs e)
        {
            ClickSound();
            // A non-string Header gives null here, which falls through to the switch's default
            // case.
            string content = (sender as System.Windows.Controls.MenuItem).Header as string;
            string JsonPath;
            // 替换Json的路径
            JsonPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Mods", _CT_CN_folderName, "Lannoza_Patcher_Files", "AudioMode.json");
#pragma warning disable
            // Without the file nothing is changed and the same failure balloon as in the catch is
            // shown.
            if (File.Exists(JsonPath))                                                          // 检查AudioMode.json是否存在
            {
                string jsonContent = File.ReadAllText(JsonPath);
                try
                {
                    // 关闭父级菜单
                    var menuItem = sender as System.Windows.Controls.MenuItem;
                    if (menuItem != null)
                    {
                        // 获取父级菜单
                        var parentMenu = menuItem.Parent as System.Windows.Controls.MenuItem;
                        if (parentMenu != null)
                        {
                            parentMenu.IsSubmenuOpen = false;
                        }
                    }
                    // 解析JSON字符串为JObject
                    dynamic json = JsonConvert.DeserializeObject(jsonContent);
                    JToken checkedValue;
                    // 检查CN值
                    checkedValue = json.zip_CN[0];
                    // Only non-null slots are rewritten, so an already cleared slot costs no
                    // write, while each cleared slot triggers its own full rewrite of
                    // AudioMode.json.
                    if (checkedValue.Type != JTokenType.Null)
                    {
                        json.zip_CN[0] = null;
                                // 写回到文件
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                            // 检查CN值
                            checkedValue = json.zip_CN[1];
                    if (checkedValue.Type != JTokenType.Null)
                    {
                        json.zip_CN[1] = null;
                                // 写回到文件
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                            // 检查TC值
                            checkedValue = json.zip_TC[0];
                    if (checkedValue.Type != JTokenType.Null)
                    {
                        json.zip_TC[0] = null;
                                // 写回到文件
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                            // 检查TC值
                            checkedValue = json.zip_TC[1];
                    if (checkedValue.Type != JTokenType.Null)
                    {
                        json.zip_TC[1] = null;
                                // 写回到文件
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                    // 根据菜单的标题设置新的值
                    switch (content)
                    {
                        case "繁中配音乐引擎_1.1x合集":
                            if (json.zip_CN != null)
                            {
                                json.zip_CN[0] = 1; // 将zip_CN的第一个值设置为1
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                            break;

                        case "繁中配音乐引擎_1.0x合集":
                            if (json.zip_CN != null)
                            {
                                json.zip_CN[1] = 1; // 将zip_CN的第二个值设置为1
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                            break;

                        case "简繁配音乐引擎_1.1x合集":
                            if (json.zip_TC != null)
                            {
                                json.zip_TC[0] = 1; // 将zip_TC的第一个值设置为1
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                            break;

                        case "简繁配音乐引擎_1.0x合集":
                            if (json.zip_TC != null)
                            {
                                json.zip_TC[1] = 1; // 将zip_TC的第二个值设置为1
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                            break;
                                // Writing 0 rather than leaving null lets the file tell an
                                // explicit off (all four slots 0, each saved separately) apart
                                // from the plain cleared state that CT_CN_Click leaves.
                                case "禁用音频":
                                    if (json.zip_CN != null)
                                    {
                                        json.zip_CN[0] = 0;
                                        File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented)); 
                                    }
                                    if (json.zip_CN != null)
                                    {
                                        json.zip_CN[1] = 0;
                                        File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                                    }
                                    if (json.zip_TC != null)
                                    {
                                        json.zip_TC[0] = 0;
                                        File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                                    }
                                    if (json.zip_TC != null)
                                    {
                                        json.zip_TC[1] = 0;
                                        File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                                    }
                                    break;
                        // An unknown or null header leaves all four slots null on disk, since the
                        // reset already ran, and shows the failure balloon.
                        default:
                            // 如果菜单标题未匹配任何情况，则提示失败
                            MyNotifyIcon.ShowBalloonTip(Name, "更改音频模式失败！\n检查AudioMode.json是否存在？" , BalloonIcon.Info);
                            break;
                    }
                    // Runs after every switch case, default included; taking the shared button out
                    // of its Panel removes it from the displayed tree.
                    var originalParent = CT_CN_Audio_Off_Btn.Parent as System.Windows.Controls.Panel;

                    // 且移除原来的父级
                    if (originalParent != null)
                    {
                        originalParent.Children.Remove(CT_CN_Audio_Off_Btn);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a JSON parse error, a missing zip array or a failed
                    // write, lands here with the same balloon; writes made before the failure are
                    // not undone.
                    MyNotifyIcon.ShowBalloonTip(Name, "更改音频模式失败！\n检查AudioMode.json是否存在？", BalloonIcon.Info);
                }
            }
            else
            {
                MyNotifyIcon.ShowBalloonTip(Name, "更改音频模式失败！\n检查AudioMode.json是否存在？", BalloonIcon.Info);
            }
        }

        /// <summary>
        /// Shows the clicked header as the current audio configuration, then nulls all four zip
        /// slots with the same slot-by-slot rewrite as audioMod_CT_CN_Click, setting nothing
        /// afterwards. The balloon appears even when AudioMode.json is absent, and in that case
        /// nothing else happens.
        /// </summary>
        public void CT_CN_Click(object sender, RoutedEventArgs e)
        {
            ClickSound();
            string JsonPath;
            // 替换Json的路径
            JsonPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Mods", _CT_CN_folderName, "Lannoza_Patcher_Files", "AudioMode.json");
            // A non-MenuItem sender throws here, before the balloon and before any file access.
            string content = (sender as System.Windows.Controls.MenuItem).Header as string;
            MyNotifyIcon.ShowBalloonTip(Name, "当前模组配置音频:\n" + "\n" +content, BalloonIcon.Info);
            if (File.Exists(JsonPath))                                                          // 检查AudioMode.json是否存在
            {
                string jsonContent = File.ReadAllText(JsonPath);
                dynamic json = JsonConvert.DeserializeObject(jsonContent);
                try
                {
                        JToken checkedValue;
                        // 检查CN值
                        checkedValue = json.zip_CN[0];
                        if (checkedValue.Type != JTokenType.Null)
                        {
                            json.zip_CN[0] = null;
                            // 写回到文件
                            File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                        }
                        // 检查CN值
                        checkedValue = json.zip_CN[1];
                        if (checkedValue.Type != JTokenType.Null)
                        {
                            json.zip_CN[1] = null;
                            // 写回到文件
                            File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                        }
                        // 检查TC值
                        checkedValue = json.zip_TC[0];
                        if (checkedValue.Type != JTokenType.Null)
                        {
                            json.zip_TC[0] = null;
                            // 写回到文件
                            File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                        }
                        // 检查TC值
                        checkedValue = json.zip_TC[1];
                        if (checkedValue.Type != JTokenType.Null)
                        {
                            json.zip_TC[1] = null;
                                // 写回到文件
                                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(json, Formatting.Indented));
                            }
                }
                catch (Exception ex)
                {
                    // Reached when a zip array is missing or shorter than two entries, or a write
                    // fails; slots cleared before that point stay cleared.
                    MyNotifyIcon.ShowBalloonTip(Name, "当前模组配置音频:\n" + "\n错误，请关闭模组.", BalloonIcon.Info);
                }
            }
        }

        /// <summary>
        /// Chooses the target mod folder by the exact Content text of the clicked button: three
        /// texts map to the CT_CN pack and two to the SC_CN_TC pack. Any other text leaves
        /// selectedFolder empty; the file dialog still opens, and only after a file is picked does
        /// the handler report that no mod is selected.
        /// </summary>
        public void modIconSettingBtn_Click(object sender, RoutedEventArgs e)
        {
            ClickSound();

            string selectedFolder = "";

            // Matching is by exact string, including a variant with newline-and-space breaks;
            // Content that is not a string compares as null and matches nothing.
            if (((System.Windows.Controls.Primitives.ButtonBase)sender).Content as string == "内置音乐引擎-繁中_1.1x合集" || ((System.Windows.Controls.Primitives.ButtonBase)sender).Content as string == "内置音乐引擎-繁中_1.1x合集" + "\n " + "模组已在使用" + "\n " + "无需继续设置" || ((System.Windows.Controls.Primitives.ButtonBase)sender).Content as string == "内置音乐引擎-繁中_1.0x合集")
            {
                // This folder name repeats the value of _CT_CN_folderName instead of reading the
                // field.
                selectedFolder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Mods") + "\\Zh-CT_CN_Audio_Combo_BGM_Package-Pack";
            }
            else if (((System.Windows.Controls.Primitives.ButtonBase)sender).Content as string == "内置音乐引擎-简繁_1.1x合集" || ((System.Windows.Controls.Primitives.ButtonBase)sender).Content as string == "内置音乐引擎-简繁_1.0x合集")
            {
                selectedFolder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Mods") + "\\Zh-CT_SC_CN_TC_Audio_Combo_BGM_Package-Pack";
            }

            // No filter is set, so any file type can be chosen despite the title.
            var openFile = new Microsoft.Win32.OpenFileDialog();
            openFile.Title = "Select A Icon.ico";

            if (openFile.ShowDialog() == true)
            {
                string SelectFilePath = openFile.FileName;

                if (selectedFolder != "")
                {
                    // 检查选择的文件是否存在
                   if (System.IO.File.Exists(SelectFilePath) == true)
                    {
                        string ModFolderIcon = Path.Combine(selectedFolder, "icon.ico");

                        // 防止图标混用导致出现异常而删除模块
                        if (System.IO.File.Exists(ModFolderIcon))
                        {
                            System.IO.File.Delete(ModFolderIcon);
                        }

                        // The target is always named icon.ico whatever the picked file's
                        // extension, and overwrite is true, so an existing icon would be replaced
                        // even without the delete above.
                        System.IO.File.Copy(SelectFilePath, ModFolderIcon, true);
                    }
                    else
                    {
                        MessageBox.Show("选择的文件是无效的文件路径!" , "Valronor");
                    }
                }
                else
                {
                    MessageBox.Show("无模块被选中" , "Valronor");
                }
            }
        }
    }
}
