using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using PeltaRio;
using Xunit;

namespace PeltaRio.Tests
{
    public class Web_Requests_Tests
    {
        private static int Free_Port()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Answers one request on 127.0.0.1 with the given reply; gives back what was received.
        /// </summary>
        private static (string url, Task<(string method, string url, string contentType, string body)> received) Serve_Once(string reply)
        {
            string url = "http://127.0.0.1:" + Free_Port() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var received = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                listener.Stop();
                return (context.Request.HttpMethod, context.Request.Url.PathAndQuery, context.Request.ContentType, body);
            });
            return (url, received);
        }

        [Fact]
        public async Task Post_check_posts_the_form_and_returns_the_reply()
        {
            var (url, received) = Serve_Once("{\"success\":\"true\"}");
            var form = new NameValueCollection { ["email"] = "a@b.org", ["password"] = "p w" };

            string reply = web_requests.Post_check(url + "login", form);

            var request = await received;
            Assert.Equal("{\"success\":\"true\"}", reply);
            Assert.Equal("POST", request.method);
            Assert.Equal("application/x-www-form-urlencoded", request.contentType);
            Assert.Equal("email=a%40b.org&password=p+w", request.body);
        }

        [Fact]
        public void Post_check_gives_the_error_reply_when_nothing_answers()
        {
            string reply = web_requests.Post_check("http://127.0.0.1:" + Free_Port() + "/login", new NameValueCollection { ["id"] = "1" });

            Assert.Equal("{\"success\":\"error\"}", reply);
        }

        [Fact]
        public async Task Post_sends_the_body_with_its_content_type()
        {
            var (url, received) = Serve_Once("saved");

            string reply = web_requests.Post(url + "robot", "{\"title\":\"Zoë\"}", "application/json", new Dictionary<string, string> { ["X-Token"] = "t" });

            var request = await received;
            Assert.Equal("saved", reply);
            Assert.Equal("POST", request.method);
            Assert.Equal("application/json", request.contentType);
            Assert.Equal("{\"title\":\"Zoë\"}", request.body);
        }

        [Fact]
        public async Task Get_sends_the_query_string()
        {
            var (url, received) = Serve_Once("[1,2]");

            string reply = web_requests.Get(url + "robots", "?user=7&page=2", "application/json");

            var request = await received;
            Assert.Equal("[1,2]", reply);
            Assert.Equal("GET", request.method);
            Assert.Equal("/robots?user=7&page=2", request.url);
        }
    }
}
