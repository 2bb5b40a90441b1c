using System.IO;
using Newtonsoft.Json.Linq;
using PeltaRio;
using Xunit;

namespace PeltaRio.Tests
{
    public class Robot_File_Tests
    {
        [Fact]
        public void Saved_robot_loads_into_steps()
        {
            // The format create_robot_data writes: 'robot' is an array of robots with tasklists.
            JObject click = (JObject)all_json_data.find_new_object("click", "mouse_event", "json");
            click["action_id"] = 1;
            click["data"]["x_loc"] = 640;
            JObject wait = (JObject)all_json_data.find_new_object("wait", "wait", "json");
            wait["action_id"] = 2;
            JObject robot = new JObject
            {
                ["robot"] = new JArray(new JObject { ["tasklist"] = new JArray(new JObject { ["task_id"] = 1, ["nm"] = " ", ["actionlist"] = new JArray(click, wait) }) }),
                ["variablelist"] = new JArray()
            };
            string path = Path.GetTempFileName();
            File.WriteAllText(path, robot.ToString());

            var steps = robot_action_list.Get_action_list(path);
            File.Delete(path);

            Assert.Equal(2, steps.Count);
            Assert.Equal(1, steps[0].action_number);
            Assert.Equal("mouse_event", steps[0].action_name);
            Assert.Equal("click", steps[0].action_type);
            Assert.Equal("Click", steps[0].name_display);
            Assert.Equal(640, (int)steps[0].action_data["x_loc"]);
            Assert.NotNull(steps[0].action_sucess["next"]);
            Assert.NotNull(steps[0].action_failure["error_handle"]);
            Assert.Equal(2, steps[1].action_number);
            Assert.Equal("Wait", steps[1].name_display);
        }
    }
}
