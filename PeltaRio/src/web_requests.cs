/*
 * Sends HTTP requests and returns the response body as text. Post and Get build an HttpWebRequest,
 * copy optional headers onto it and read the whole response, letting failures reach the caller.
 * Post_check sends a form post through WebClient and turns any failure into a fixed JSON error
 * string.
 */
namespace PeltaRio
{
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.IO;
	using System.Net;
	using System.Text;

	internal class web_requests
	{
		public static string Post(string uri, string data, string contentType, Dictionary<string, string> Header = null, string method = "POST")
		{
			// The body is encoded before ContentLength is set, so the length counts UTF-8 bytes:
			// "é" is one character but two bytes.
			byte[] bytes = Encoding.UTF8.GetBytes(data);
			string str = string.Empty;
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
			request.ContentLength = (long)bytes.Length;
			request.ContentType = contentType;
			if (Header != null)
			{
				foreach (KeyValuePair<string, string> keyValuePair in Header)
				{
					request.Headers.Add(keyValuePair.Key, keyValuePair.Value);
					str = string.Concat(new string[] { str, keyValuePair.Key, " : ", keyValuePair.Value, " - " });
				}
			}
			// Method is set before GetRequestStream opens the request.
			request.Method = method;
			using (Stream requestStream = request.GetRequestStream())
			{
				requestStream.Write(bytes, 0, (int)bytes.Length);
			}
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			{
				using (Stream responseStream = response.GetResponseStream())
				{
					using (StreamReader streamReader = new StreamReader(responseStream))
					{
						return streamReader.ReadToEnd();
					}
				}
			}
		}

		public static string Get(string uri, string querystring, string ContentType, Dictionary<string, string> Header = null)
		{
			string str = string.Empty;
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create((uri ?? "") + (querystring ?? ""));
			request.ContentType = ContentType;
			if (Header != null)
			{
				foreach (KeyValuePair<string, string> keyValuePair in Header)
				{
					request.Headers.Add(keyValuePair.Key, keyValuePair.Value);
					str = string.Concat(new string[] { str, keyValuePair.Key, " : ", keyValuePair.Value, " - " });
				}
			}
			// A non-success status makes GetResponse throw WebException.
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			{
				using (Stream responseStream = response.GetResponseStream())
				{
					using (StreamReader streamReader = new StreamReader(responseStream))
					{
						return streamReader.ReadToEnd();
					}
				}
			}
		}

		public static string Post_check(string uri, NameValueCollection querystring)
		{
			string str;
			using (WebClient webClient = new WebClient())
			{
				try
				{
					// Any exception from the upload or the decoding yields the error JSON instead
					// of throwing.
					byte[] numArray = webClient.UploadValues(uri, querystring);
					try
					{
						str = Encoding.Default.GetString(numArray);
					}
					catch
					{
						str = "{\"success\":\"error\"}";
					}
				}
				catch
				{
					str = "{\"success\":\"error\"}";
				}
			}
			return str;
		}
	}
}
