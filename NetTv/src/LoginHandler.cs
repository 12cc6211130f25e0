/*
 * Runs a session with the server through three GET commands keyed by the escaped user email, and
 * switches two timers passed in by the form. A refused or failed login restarts the login timer so
 * the login is retried, while a successful login stops that timer and starts the ping timer. Each
 * kind of failure is shown to the user at most once, since nothing in this class resets the three
 * notify flags. Login closes the splash form on any reply or WebException.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace NetTv
{
	class LoginHandler
	{
		bool m_bNotifiedUserAlreadyLoggedIn = false;
		bool m_bNotifiedUserToConnect = false;
		bool m_bNotifiedPingFailure = false;

		CaptionButton.CaptionButton m_cpBtn;
		Timer m_tmrLogin;
		Timer m_tmrPing;

		public LoginHandler(CaptionButton.CaptionButton cpBtn,Timer tmrLogin,Timer tmrPing)
		{
			m_cpBtn = cpBtn;
			m_tmrLogin = tmrLogin;
			m_tmrPing = tmrPing;
		}

		public bool Login()
		{
			// Stopped while the request runs; every path except success starts it again.
			m_tmrLogin.Stop();

			m_cpBtn.Text = "Logging In";
            string strURL = "http://" + GlobalConstants.STR_SERVER + "/CommandHandler.asp?cmd=Login&Email="+Uri.EscapeDataString(Program.strEmail);
			
			try{
				string strResult;
				HttpServiceProvider sp = new HttpServiceProvider();

				sp.ProcessHttpGetRequest(strURL,out strResult);
				Program.fSplash.Close();
                

				if(strResult=="Logged In")
				{
					Program.bIsLoggedIn = true;

					m_tmrLogin.Stop();
					m_tmrPing.Start();
					return true;
				}
				else if(strResult=="User Already Logged In")
				{
					m_tmrLogin.Start();
					m_cpBtn.Text = "User already logged in";

					// Only the first refusal returns here; later refusals fall through to the
					// retry below, which starts the timer a second time.
					if(m_bNotifiedUserAlreadyLoggedIn == false)
					{
						m_bNotifiedUserAlreadyLoggedIn = true;
						MessageBox.Show("User already Logged in",GlobalConstants.APP_TITLE);
						return false;
					}
				}

			}
			catch(WebException)
			{				
                Program.fSplash.Close();

				if(m_bNotifiedUserToConnect == false)
				{
					m_bNotifiedUserToConnect = true;
					MessageBox.Show("Please connect to the Internet to view channels",GlobalConstants.APP_TITLE);
				}
				m_tmrLogin.Start();
				return false;
					
			}
			// Any other reply is retried too.
			m_tmrLogin.Start();
			return false;
		}

		public bool Ping()
		{
			string strURL = "http://"+GlobalConstants.STR_SERVER+ "/CommandHandler.asp?cmd=Ping&Email=" + Uri.EscapeDataString(Program.strEmail);

			try
			{
				string strResult;
				HttpServiceProvider sp = new HttpServiceProvider();

				sp.ProcessHttpGetRequest(strURL,out strResult);

				if(strResult=="Ping Recorded")
				{
					return true;									
				}
			}
			catch(WebException)
			{
				// Only the first failure changes the caption; later failures return false quietly
				// and leave the caption as it was.
				if(m_bNotifiedPingFailure == false)
				{
					m_bNotifiedPingFailure = true;
					MessageBox.Show("The connection to the internet has been terminated.",GlobalConstants.APP_TITLE);
					m_cpBtn.Text = "Trying To Connect";
					return false;
				}
			}
			return false;			
		}
		public bool Logout()
		{
			// Without a login there is nothing to end, so no request is sent.
			if(Program.bIsLoggedIn == false)
			{
				return false;
			}
			string strURL = "http://"+GlobalConstants.STR_SERVER+"/CommandHandler.asp?cmd=Logout&Email=" + Uri.EscapeDataString(Program.strEmail);
    
			try{
				string strResult;
				HttpServiceProvider sp = new HttpServiceProvider();

				sp.ProcessHttpGetRequest(strURL,out strResult);

				if(strResult=="Logged Out")
				{
					return true;					
				}
				else
				{
					return false;
				}
				
			}
			catch(WebException)
			{
				// A network failure stops the ping timer, while a reply other than "Logged Out"
				// leaves it running.
				m_tmrPing.Stop();
				return false;
					
			}			
		}
	}
}
