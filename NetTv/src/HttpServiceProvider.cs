/*
 * Sends one blocking HTTP request, either a POST with a form-encoded body or a GET with a fixed
 * user agent, and returns the whole response body as a string through the out parameter.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text;

namespace NetTv
{
	class HttpServiceProvider
	{
		public void ProcessHttpPostRequest(string URL,string input, out string output)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
			request.Method="POST";
			// Only spaces are escaped; other characters are sent as given, and ASCIIEncoding turns
			// any non-ASCII character into '?'.
			input = input.Replace(" ", "%20"); 
			ASCIIEncoding encoding=new ASCIIEncoding();
			byte[] bytes = encoding.GetBytes(input);
            
			request.ContentType="application/x-www-form-urlencoded";
			// ContentLength must be set before the request stream is opened, and it must equal the
			// number of bytes written.
			request.ContentLength=bytes.Length;

			Stream outputStream=request.GetRequestStream();
			outputStream.Write(bytes,0,bytes.Length);
			outputStream.Close();

			// GetResponse throws WebException when the server can't be reached or answers with an
			// error status; LoginHandler relies on that to detect a lost connection.
			HttpWebResponse response=(HttpWebResponse)request.GetResponse();
			Stream responseStream=response.GetResponseStream();
			StreamReader streamReader=new StreamReader(responseStream);
			try
			{
				output = streamReader.ReadToEnd();
			}
			finally
			{
				responseStream.Close();
				streamReader.Close();
				response.Close();
			}
		}

		public void ProcessHttpGetRequest(string URL, out string output)
		{
			HttpWebRequest request=(HttpWebRequest)WebRequest.Create(URL);
			request.UserAgent="Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
			request.Method="GET";

			HttpWebResponse response=(HttpWebResponse)request.GetResponse();
			Stream responseStream=response.GetResponseStream();
			StreamReader streamReader=new StreamReader(responseStream);
			try
			{
				output = streamReader.ReadToEnd();
			}
			finally
			{
				responseStream.Close();
				streamReader.Close();
				response.Close();
			}
		}
	}
}
