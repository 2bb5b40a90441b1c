using System;
using System.Text;
using Newtonsoft.Json;
using PeltaRio;
using Xunit;

namespace PeltaRio.Tests
{
    public class Login_File_Tests
    {
        [Fact]
        public void Login_json_round_trips_with_non_ascii_text()
        {
            string json = "{\"name\":\"Zoë Łukasz 李\",\"email\":\"z@example.org\",\"gui_status\":\"True\"}";

            string stored = CryptorEngine.Base64Encode(json);

            Assert.DoesNotContain("Zo", stored);
            dynamic back = JsonConvert.DeserializeObject(CryptorEngine.Base64Decode(stored));
            Assert.Equal("Zoë Łukasz 李", (string)back.name);
        }

        [Fact]
        public void Decodes_base64_of_utf8_written_elsewhere()
        {
            string written = Convert.ToBase64String(Encoding.UTF8.GetBytes("{\"gui_status\":\"close\",\"nm\":\"café\"}"));

            Assert.Equal("{\"gui_status\":\"close\",\"nm\":\"café\"}", CryptorEngine.Base64Decode(written));
        }
    }
}
