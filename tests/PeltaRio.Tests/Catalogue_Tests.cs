using System.Linq;
using System.Windows;
using Newtonsoft.Json.Linq;
using PeltaRio;
using Xunit;

namespace PeltaRio.Tests
{
    public class Catalogue_Tests
    {
        [Fact]
        public void Action_list_gives_the_six_groups_with_their_actions()
        {
            var groups = robot_action_list.action_list();

            Assert.Equal(new[] { "Keyboard", "Mouse", "Terminal", "Application", "Date Time", "Wait" }, groups.Select(g => g.event_name));
            var mouse = groups[1].all_action;
            Assert.Equal(new[] { "click", "move", "drag", "scroll" }, mouse.Select(a => a.action_type));
            Assert.All(mouse, a => Assert.Equal("mouse_event", a.action_name));
            Assert.Equal("Drag", mouse[2].name_display);
            Assert.Equal("Wait For Image", groups[5].all_action[1].name_display);
        }

        [Fact]
        public void New_step_is_filled_from_its_template()
        {
            Process step = (Process)all_json_data.find_new_object("scroll", "mouse_event", "process");

            Assert.Equal("mouse_event", step.action_name);
            Assert.Equal("scroll", step.action_type);
            Assert.Equal("Scroll", step.name_display);
            Assert.Equal(0, step.action_number);
            Assert.NotNull(((JObject)step.action_data)["scroll_dir"]);
            Assert.NotNull(((JObject)step.action_sucess)["next"]);
            Assert.Equal("message_box", (string)((JObject)step.action_failure)["error_handle"][0]["do"]["perform"]["type"]);
        }

        [Fact]
        public void Json_path_returns_the_template_and_datetime_ignores_the_action()
        {
            JObject template = (JObject)all_json_data.find_new_object("execute_command", "terminal", "json");
            Assert.Equal("execute_command", (string)template["action"]);
            Assert.IsType<JArray>(template["data"]["cmd"]);

            Process datetime = (Process)all_json_data.find_new_object("", "datetime", "process");
            Assert.Equal("Date Time", datetime.name_display);

            Assert.Null(all_json_data.find_new_object("click", "mouse_event", "Process"));
        }

        [Fact]
        public void Unknown_action_shows_the_not_found_message_and_gives_an_empty_step()
        {
            Process step = (Process)all_json_data.find_new_object("hover", "mouse_event", "process");

            Assert.Null(step.action_type);
            lock (MessageBox.Shown)
            {
                Assert.Contains("hover in mouse_event not found", MessageBox.Shown);
            }
        }

        [Fact]
        public void Display_name_lookup_finds_known_keys_only()
        {
            Assert.Equal("Type On Image", robot_action_list.Get_action_relative_name("type_on_image"));
            Assert.Equal("Launch Application", robot_action_list.Get_action_relative_name("launch_app"));
            Assert.Null(robot_action_list.Get_action_relative_name("launch_application"));
        }
    }
}
