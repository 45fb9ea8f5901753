// Stand-in for the competition's entry server, which can't be had: it takes the entries that
// PopUpWindow posts, answers "exists" for an e-mail that has entered already, else keeps the entry
// in memory, prints it and answers "ok".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public static class EntryServer
{
	/// <summary>
	/// Listens on the prefix in the background until the listener is stopped.
	/// </summary>
	public static HttpListener Start(string prefix)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		HashSet<string> emails = new HashSet<string>();
		Thread thread = new Thread(() =>
		{
			while (listener.IsListening)
			{
				try
				{
					Answer(listener.GetContext(), emails);
				}
				catch (HttpListenerException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
			}
		});
		thread.IsBackground = true;
		thread.Start();
		return listener;
	}

	static void Answer(HttpListenerContext context, HashSet<string> emails)
	{
		string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
		NameValueCollection entry = HttpUtility.ParseQueryString(body);
		string answer = emails.Add(entry["email"] ?? string.Empty) ? "ok" : "exists";
		if (answer == "ok")
		{
			Console.WriteLine("Entry: " + string.Join(", ", Array.ConvertAll(entry.AllKeys, key => key + "=" + entry[key])));
		}
		byte[] bytes = Encoding.UTF8.GetBytes(answer);
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}

	static void Main(string[] args)
	{
		string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
		Start(prefix);
		Console.WriteLine("Entry server listening on " + prefix);
		Thread.Sleep(Timeout.Infinite);
	}
}
