/*
 * Loads an action's saved on-failure chain into the terminal's on-failure controls. The chain is a
 * linked series of JSON nodes starting at error_handle[0].do.perform, where each node has a type
 * and a params object whose optional perform holds the next node. The first node fills the fixed
 * menu header and value box, and every later node becomes a dynamic panel numbered by
 * Dynamic_On_Failure through Create_Dynamic_On_Failure_StackPanel. The walk stops at the first
 * exception, which includes reaching the null left after the last node.
 */
using System;
using Newtonsoft.Json.Linq;

namespace PeltaRio
{
    public partial class MainWindow
    {
        #region Terminal_On_Failure
        void Terminal_On_Failure(Process current_action)
        {

            // Resetting header, value and counter first means an action without failure data shows
            // defaults rather than the previous action's values, and dynamic numbering restarts at
            // 1.
            Terminal_On_Failure_Menu_Select.Header = "Select";
            Terminal_On_Failure_Value.Text = "";
            Dynamic_On_Failure = 0;

            if (current_action.action_failure != null)
            {
                int count = 0;
                // This lookup sits outside the try blocks, so a non-null action_failure must
                // contain error_handle[0].do; a missing perform yields null, which ends the loop
                // on its first pass.
                JObject on_failure_file = (JObject)current_action.action_failure["error_handle"][0]["do"]["perform"];

                while (true)
                {
                    if (count == 0)
                    {
                        try
                        {
                            // The result is discarded; calling it on a null node throws, and the
                            // catch turns that into the loop's exit.
                            on_failure_file.ContainsKey("params");

                            // An unrecognised type leaves the header at "Select", while a missing
                            // type key throws and ends the walk before the value is read.
                            if (on_failure_file["type"].ToString() == "next_action")
                            {
                                Terminal_On_Failure_Menu_Select.Header = "Next Action";
                            }
                            else if (on_failure_file["type"].ToString() == "wait_time")
                            {
                                Terminal_On_Failure_Menu_Select.Header = "Wait Time";
                            }
                            else if (on_failure_file["type"].ToString() == "retry")
                            {
                                Terminal_On_Failure_Menu_Select.Header = "Retry";
                            }
                            else if (on_failure_file["type"].ToString() == "search_on_windows")
                            {
                                Terminal_On_Failure_Menu_Select.Header = "Search on Windows";
                            }
                            else if (on_failure_file["type"].ToString() == "message_box")
                            {
                                Terminal_On_Failure_Menu_Select.Header = "Message Box";
                            }

                            //-------------------------------------------------------------------------
                            //Additional for on_failure

                            JObject delete_failure = (JObject)on_failure_file["params"];

                            Terminal_On_Failure_Value.Text = delete_failure["value"].ToString();

                            // Clearing the node first means a params without perform ends the
                            // chain on the next pass.
                            on_failure_file = null;

                            if (delete_failure.ContainsKey("perform"))
                            {
                                on_failure_file = (JObject)delete_failure["perform"];
                            }
                        }
                        catch (Exception) { break; }
                    }
                    else if (count > 0)
                    {
                        try
                        {
                            on_failure_file.ContainsKey("params");

                            JObject delete_failure = (JObject)on_failure_file["params"];

                            Dynamic_On_Failure++;
                            // The whole node, not just its params, is handed over. Example: a
                            // chain retry, wait_time, message_box sets the header to Retry from
                            // the first node, then builds panels 1 and 2 for the other two,
                            // leaving Dynamic_On_Failure at 2.
                            Create_Dynamic_On_Failure_StackPanel(Dynamic_On_Failure, Terminal_On_Failure_Stack, on_failure_file);

                            on_failure_file = null;

                            if (delete_failure.ContainsKey("perform"))
                            {
                                on_failure_file = (JObject)delete_failure["perform"];
                            }
                        }
                        catch (Exception) { break; }
                    }

                    ++count;
                }
            }

        }
        #endregion
    }
}
