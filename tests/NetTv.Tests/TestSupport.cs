using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using NetTv;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetTv.Tests
{
	/// <summary>
	/// Starts the stand-in server from stubs/ on a free port of 127.0.0.1, points the program's
	/// requests at it with the proxy setting, and runs the tests in a temporary folder.
	/// </summary>
	public class ServerFixture : IDisposable
	{
		Process m_Server;
		readonly List<string> m_Log = new List<string>();

		public ServerFixture()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			string strDirectory = Path.Combine(Path.GetTempPath(), "NetTvTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strDirectory);
			string strServer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetTvServer.exe");
			m_Server = Process.Start(new ProcessStartInfo("mono", "\"" + strServer + "\" " + nPort)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				WorkingDirectory = strDirectory
			});
			m_Server.OutputDataReceived += (s, e) => { lock (m_Log) if (e.Data != null) m_Log.Add(e.Data); };
			m_Server.BeginOutputReadLine();
			Environment.CurrentDirectory = strDirectory;
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", nPort);
			for (int i = 0; i < 100 && Log.Count == 0; i++)
				System.Threading.Thread.Sleep(100);
		}

		/// <summary>The server's lines: one for each request, method and URL.</summary>
		public List<string> Log
		{
			get { lock (m_Log) return m_Log.ToList(); }
		}

		public void Dispose()
		{
			m_Server.Kill();
		}
	}

	[CollectionDefinition("Server")]
	public class ServerCollection : ICollectionFixture<ServerFixture>
	{
	}

	static class Ui
	{
		/// <summary>
		/// Runs the action, closing every message box it opens; returns how many there were.
		/// </summary>
		public static int ClosingMessageBoxes(Action action)
		{
			int nClosed = 0;
			Timer tmr = new Timer();
			tmr.Interval = 100;
			tmr.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					if (f.GetType().Name == "MessageBoxForm")
					{
						f.Close();
						nClosed++;
					}
				}
			};
			tmr.Start();
			try
			{
				action();
			}
			finally
			{
				tmr.Dispose();
			}
			return nClosed;
		}

		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Opens the main window as Program.Main does once the licence check has passed; its load
		/// must show just the given number of message boxes.
		/// </summary>
		public static frmMain OpenMain(string strEmail, int nMessages = 0)
		{
			Program.fSplash = new frmSplash();
			Program.fSplash.TopMost = true;
			Program.strEmail = strEmail;
			frmMain frm = new frmMain();
			Assert.Equal(nMessages, ClosingMessageBoxes(() =>
			{
				frm.Show();
				Application.DoEvents();
			}));
			return frm;
		}
	}
}
