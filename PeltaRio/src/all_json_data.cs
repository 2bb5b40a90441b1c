/*
 * Turns an action group name and an action name into a fresh action description parsed from one of
 * a set of built-in JSON templates, and lists those groups and actions for display.
 * find_new_object looks up the group and then the action, picks the matching template string, and
 * then either fills a new Process from the parsed template or hands back the parsed template
 * itself, depending on the third argument. The templates are verbatim C# strings written with
 * single quotes, which Json.NET's parser accepts. Every template has the same top-level keys
 * ('action_id', 'nm', 'type', 'action', 'data', 'on_success', 'on_failure'); only 'data' differs
 * between actions. All state is static and is only read, never written.
 */
using Newtonsoft.Json;
using System;
using System.Windows;

namespace PeltaRio
{
    /// <summary>
    /// Holds only static members, so callers use the class name directly and never need an
    /// instance; the templates and the catalogue are shared by every caller.
    /// </summary>
    class all_json_data
    {
        /// <summary>
        /// Picks a template in two steps, first by action_type and then by action. The string
        /// comparisons are exact and case-sensitive, so the lowercase 'a_type' value
        /// ("mouse_event") must be passed, not the display label from 'g_type' ("Mouse").
        /// process_json chooses the result: "process" gives a Process (possibly unfilled), "json"
        /// gives the parsed template, and anything else gives null. Example: ("drag",
        /// "mouse_event", "process") reaches mouse_event_drag and returns a Process whose
        /// action_type is "drag" and whose action_data holds the two-slot path, x_loc and y_loc
        /// arrays.
        /// </summary>
        public static object find_new_object(string action, string action_type, string process_json)
        {
            // Created before the lookup on every call. On the "json" path it is never used, and on
            // the "process" path with no match it is returned without any template values set.
            Process process_o = new Process();
            // Declared dynamic so that the later JsonConvert.DeserializeObject(new_action) call is
            // bound at run time to the string overload, because the templates are typed Object. It
            // stays null when neither the group nor the action matches, and that null is what both
            // return paths check.
            dynamic new_action = null;

            // The group names here match the 'a_type' values in action_catalogue. A group added there
            // needs a branch here too, or its actions end up in the not-found message.
            if (action_type == "keyboard")
            {
                // The action names in each branch match the 'sub_type' keys in action_catalogue and
                // the 'action' value inside each template.
                if (action == "type_on_image")
                {
                    // Only the reference to the template string is taken here; parsing waits until
                    // the result type is known.
                    new_action = keyboard_type_on_image;
                }
                else if (action == "keystroke")
                {
                    // A group that matches with an action that doesn't (for example "wait" under
                    // "keyboard") leaves new_action null, the same as an unknown group.
                    new_action = keyboard_keystroke;
                }
            }

            else if (action_type == "mouse_event")
            {
                // The four mouse actions share 'target', 'x_loc' and 'y_loc' in their data; the
                // other data keys differ, as the templates below show.
                if (action == "click")
                {
                    // click is the only mouse template whose data carries 'button' and 'type'
                    // keys.
                    new_action = mouse_event_click;

                }
                else if (action == "move")
                {
                    // move uses the click layout without 'button' and 'type'.
                    new_action = mouse_event_move;

                }
                else if (action == "drag")
                {
                    // drag is the only template whose position fields are arrays instead of single
                    // strings.
                    new_action = mouse_event_drag;

                }
                else if (action == "scroll")
                {
                    // scroll adds 'lines' and 'scroll_dir' to the shared mouse keys.
                    new_action = mouse_event_scroll;

                }
            }

            else if (action_type == "terminal")
            {
                // The terminal group has two actions, and one of them, open_terminal, has an empty
                // data object.
                if (action == "open_terminal")
                {
                    // The data here is an empty object, so a caller reading action_data gets an
                    // empty JSON object rather than null.
                    new_action = terminal_open_terminal;
                }
                else if (action == "execute_command")
                {
                    // Its 'cmd' starts as an empty array, not a string, so code that fills it has
                    // to add elements to the array.
                    new_action = terminal_execute_command;
                }
            }

            else if (action_type == "application")
            {
                // The names compared here are the short catalogue keys, so "launch_app" is
                // matched, not the longer field name application_launch_application.
                if (action == "launch_app")
                {
                    // The data holds only 'path', starting as an empty string.
                    new_action = application_launch_application;
                }
                else if (action == "get_window_name")
                {
                    // Like open_terminal, this template has an empty data object.
                    new_action = application_get_window_name;
                }
                else if (action == "window_operations")
                {
                    // The compared name is plural ("window_operations") and matches the template's
                    // 'action' value, while the field name is singular; the string is what counts.
                    new_action = application_window_operation;
                }
            }

            else if (action_type == "datetime")
            {
                // The action argument is not checked in this group, so any action name passed with
                // "datetime" gets this template; its 'action' value is "datetime", the single key
                // the catalogue lists for the group.
                new_action = datetime_click;

            }

            else if (action_type == "wait")
            {
                // "wait" is both the group name and one of its action names, so ("wait", "wait")
                // is the call for a plain wait.
                if (action == "wait")
                {
                    // The data holds one 'time' key, starting as an empty string.
                    new_action = wait_wait;

                }
                else if (action == "wait_for_image")
                {
                    // The data holds one 'path' key, starting as an empty string.
                    new_action = wait_for_image;

                }
            }

            // The comparison is exact, so "Process" or " process" fall through to the final return
            // null.
            if (process_json == "process")
            {
                // A not-found lookup still returns the unfilled Process below, so a caller can't
                // tell a failed lookup from the return value alone and only the message box
                // reports it.
                if (new_action != null)
                {
                    // The template text is parsed again on every call, so each call gets its own
                    // JSON tree, and changing that tree leaves the static template string
                    // unchanged. Because each template's top level is an object, Json.NET yields a
                    // JObject here and each indexer below yields a JToken.
                    dynamic template = JsonConvert.DeserializeObject(new_action);

                    // Every template carries 'action_id' 0, so each Process built here starts with
                    // action number 0.
                    process_o.action_number = template["action_id"];
                    // This field gets the template's group ('type'), for example "mouse_event",
                    // and not the specific action.
                    process_o.action_name = template["type"];
                    // This field gets the specific action ('action'), for example "drag". The
                    // names cross over with the line above, so keep this mapping when reading
                    // these fields elsewhere.
                    process_o.action_type = template["action"];
                    // ToString on a JSON string value gives the bare text without quotes, so the
                    // lookup receives something like "drag", the same key the branches above
                    // compared.
                    process_o.name_display = robot_action_list.Get_action_relative_name(template["action"].ToString());


                    // The data subtree is kept as a JSON token rather than converted, because its
                    // keys and shapes differ per action (empty object, empty array, single strings
                    // or two-slot arrays).
                    process_o.action_data = template["data"];
                    // 'on_success' is stored whole; in every template it holds 'return_type'
                    // "none", an empty 'save' array and a 'next' object with 'wait_type'
                    // "timer_delay" and 'wait_time' 0.
                    process_o.action_sucess = template["on_success"];
                    // 'on_failure' is stored whole. In every template it holds one 'error_handle'
                    // entry for 'val' "error", whose nested 'perform' objects list a message_box
                    // with value "failure" and then a next_action with value "0".
                    process_o.action_failure = template["on_failure"];

                }
                else
                {
                    // The message joins the two inputs, so ("wait", "keyboard", "process") shows
                    // "wait in keyboard not found". The dialog is modal, and the method returns
                    // only after the user closes it.
                    MessageBox.Show(action + " in " +action_type + " not found");
                }

                // Reached on both the found and the not-found branch, so the "process" path never
                // returns null.
                return process_o;
            }

            // Unlike the "process" path, this path gives the user no not-found message when no
            // template matched; it returns null then.
            if(process_json == "json" && new_action != null)
            {
                // The whole template is returned, not only its 'data'. For ("keystroke",
                // "keyboard", "json") the result's 'data' holds an empty 'perform_actions' array
                // and its 'type' is "keyboard".
                return JsonConvert.DeserializeObject(new_action);
            }
            // This null is returned for any process_json value other than the two handled above,
            // and for "json" with no template.
            return null;
        }


        //keyboard
        static Object keyboard_type_on_image = @"{
                                            'action_id': 0,
                                            'nm': ' ',
                                            'type': 'keyboard',
                                            'action': 'type_on_image',

                                            'data': {
                                              'perform_actions': []

                                            },
                                            'on_success': {
                                              'return_type': 'none',
                                              'save': [

                                              ],
                                              'next': {
                                                'wait_type': 'timer_delay',
                                                'wait_time': 0,
                                                'next_action': ''
                                              }
                                            },
                                            'on_failure': {
						                        'error_handle': [{
							                        'val': 'error',
							                        'do': {
								                        'perform': {
									                        'type': 'message_box',
									                        'params': {
										                        'value': 'failure',
										                        'perform': {
											                        'type': 'next_action',
											                        'params': {
												                        'value': '0'
											                        }
										                        }
									                        }
								                        }
							                        }
						                        }]
					                        }
                                          }";


        /// <summary>
        /// Has the same layout as type_on_image above: 'data' has an empty 'perform_actions' array.
        /// In both keyboard templates 'next_action' is an empty string, while every other template
        /// uses the number 0, so code reading that value has to handle both forms.
        /// </summary>
        static Object keyboard_keystroke = @"{
                                        'action_id': 0,
                                        'nm': ' ',
                                        'type': 'keyboard',
                                        'action': 'keystroke',

                                        'data': {
                                            'perform_actions': []

                                        },
                                        'on_success': {
                                            'return_type': 'none',
                                            'save': [

                                            ],
                                            'next': {
                                            'wait_type': 'timer_delay',
                                            'wait_time': 0,
                                            'next_action': ''
                                            }
                                          },
                                            'on_failure': {
						                        'error_handle': [{
							                        'val': 'error',
							                        'do': {
								                        'perform': {
									                        'type': 'message_box',
									                        'params': {
										                        'value': 'failure',
										                        'perform': {
											                        'type': 'next_action',
											                        'params': {
												                        'value': '0'
											                        }
										                        }
									                        }
								                        }
							                        }
						                        }]
					                        }
                                        }";




        //mouse event
        static Object mouse_event_click = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'mouse_event',
                                                'action': 'click',
                                                'data': {
                                                  'target': '',
                                                  'path': ' ',
                                                  'x_loc': '',
                                                  'y_loc': '',
                                                  'button': '',
                                                  'type': ''
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";


        /// <summary>
        /// The data keys are single empty strings, the same as click's position fields.
        /// </summary>
        static Object mouse_event_move = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'mouse_event',
                                                'action': 'move',
                                                'data': {
                                                    'target': '',
                                                    'path': '',
                                                    'x_loc': '',
                                                    'y_loc': '',
                                                },
                                                'on_success': {
                                                    'return_type': 'none',
                                                    'save': [],
                                                    'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                    }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                                }";


        /// <summary>
        /// 'path', 'x_loc' and 'y_loc' are each two-element arrays of empty strings, so a filled
        /// drag holds two entries per key where other mouse actions hold one value.
        /// </summary>
        static Object mouse_event_drag = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'mouse_event',
                                                'action': 'drag',
                                                'data': {
                                                  'target': '',
                                                  'path': [ '', '' ],
                                                  'x_loc': [ '', '' ],
                                                  'y_loc': [ '', '' ]
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";


        /// <summary>
        /// Besides the position fields, 'lines' and 'scroll_dir' start as empty strings; no number
        /// is filled in here.
        /// </summary>
        static Object mouse_event_scroll = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'mouse_event',
                                                'action': 'scroll',
                                                'data': {
                                                  'target': '',
                                                  'lines': '',
                                                  'x_loc': '',
                                                  'y_loc': '',
                                                  'scroll_dir': ''
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";
        //date time

        public static Object datetime = @"[{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'datetime',
                                                'action': 'datetime',
                                                'data': {
                                                  'type': ''
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }]";

        /// <summary>
        /// This is the template the datetime branch always picks. Its data has one 'type' key set
        /// to an empty string.
        /// </summary>
        static Object datetime_click = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'datetime',
                                                'action': 'datetime',
                                                'data': {
                                                  'type': ''
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";

        //application

        static Object application_launch_application = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'application',
                                                'action': 'launch_app',
                                                'data': {
                                                  'path': ''
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";

        /// <summary>
        /// 'data' is an empty object; the on_success and on_failure blocks match the other
        /// templates exactly.
        /// </summary>
        static Object application_get_window_name = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'application',
                                                'action': 'get_window_name',
                                                'data': {
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";

        /// <summary>
        /// Inside 'data' there is a key named 'action_type', separate from the 'action_type'
        /// argument and from the Process field of that name; it and 'side' start as empty strings.
        /// </summary>
        static Object application_window_operation = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'application',
                                                'action': 'window_operations',
                                                'data': {
                                                  'action_type': '',
                                                  'side': ''
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";
        //Terminal

        static Object terminal_open_terminal = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'terminal',
                                                'action': 'open_terminal',
                                                'data': {
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";

        /// <summary>
        /// 'cmd' is an array, so more than one entry can be stored; it starts empty.
        /// </summary>
        static Object terminal_execute_command = @"{
                                                'action_id': 0,
                                                'nm': ' ',
                                                'type': 'terminal',
                                                'action': 'execute_command',
                                                'data': {
                                                  'cmd': []
                                                },
                                                'on_success': {
                                                  'return_type': 'none',
                                                  'save': [],
                                                  'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                  }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                              }";

        //wait

        static Object wait_wait = @"{
                                'action_id': 0,
                                'nm': ' ',
                                'type': 'wait',
                                'action': 'wait',
                                'data': {
                                    'time':''
                                },
                                'on_success': {
                                    'return_type': 'none',
                                    'save': [],
                                    'next': {
                                        'wait_type': 'timer_delay',
                                        'wait_time': 0,
                                        'next_action': 0
                                        }
                                 },
                                    'on_failure': {
						                'error_handle': [{
							                'val': 'error',
							                'do': {
								                'perform': {
									                'type': 'message_box',
									                'params': {
										                'value': 'failure',
										                'perform': {
											                'type': 'next_action',
											                'params': {
												                'value': '0'
											                }
										                }
									                }
								                }
							                }
						                }]
					                }
                                }";

        /// <summary>
        /// Has the same data shape as launch_app, a single empty 'path', but belongs to the wait
        /// group.
        /// </summary>
        static Object wait_for_image = @"{
                                            'action_id': 0,
                                            'nm': ' ',
                                            'type': 'wait',
                                            'action': 'wait_for_image',
                                            'data': {
                                                'path': ''
                                            },
                                            'on_success': {
                                                'return_type': 'none',
                                                'save': [],
                                                'next': {
                                                    'wait_type': 'timer_delay',
                                                    'wait_time': 0,
                                                    'next_action': 0
                                                    }
                                                },
                                                'on_failure': {
						                            'error_handle': [{
							                            'val': 'error',
							                            'do': {
								                            'perform': {
									                            'type': 'message_box',
									                            'params': {
										                            'value': 'failure',
										                            'perform': {
											                            'type': 'next_action',
											                            'params': {
												                            'value': '0'
											                            }
										                            }
									                            }
								                            }
							                            }
						                            }]
					                            }
                                            }";

        /// <summary>
        /// Lists the six groups in display order. Each entry gives 'a_type' (the exact group string
        /// find_new_object compares), 'g_type' (a display label) and 'sub_type', an array holding
        /// one object whose keys are the action names passed to find_new_object and whose values
        /// are display labels. Each key listed here, checked group by group, reaches a template in
        /// find_new_object. The text is kept as a string and not parsed here, so a reader has to
        /// deserialize it.
        /// </summary>
        public static Object action_catalogue = @"[{
                                                   'a_type':'keyboard',
                                                   'g_type':'Keyboard',
                                                   'sub_type':[{
                                                                    'keystroke': 'Keystroke',
                                                                    'type_on_image': 'Type On Image'}]
                                                    
                                                },

                                                {
                                                   'a_type':'mouse_event',
                                                   'g_type':'Mouse',
                                                   'sub_type':[{
                                                                    'click': 'Click',
                                                                    'move': 'Move',
                                                                    'drag': 'Drag',
                                                                    'scroll': 'Scroll',
                                                              }]
                                                    
                                                },

                                                {
                                                   'a_type':'terminal',
                                                   'g_type':'Terminal',
                                                   'sub_type':[{
                                                                    'open_terminal': 'Open Terminal',
                                                                    'execute_command': 'Execute Command',
                                                              }]            
                                                },

                                                {
                                                   'a_type':'application',
                                                   'g_type':'Application',
                                                   'sub_type':[{
                                                                    'launch_app': 'Launch Application',
                                                                    'get_window_name': 'Get Window Name',
                                                                    'window_operations': 'Window Operations',
                                                              }]            
                                                },

                                                {
                                                   'a_type':'datetime',
                                                   'g_type':'Date Time',
                                                   'sub_type':[{
                                                                    'datetime': 'Date Time',
                                                              }]            
                                                },

                                                {
                                                   'a_type':'wait',
                                                   'g_type':'Wait',
                                                   'sub_type':[{
                                                                    'wait': 'Wait',
                                                                    'wait_for_image': 'Wait For Image'        
                                                              }]            
                                                }
                                                ]";

    }


}
