// Stand-in for the Windows Media Player ActiveX control (the class a Windows build's interop
// names AxWMPLib.AxWindowsMediaPlayer). Windows Media Player is a host program that doesn't
// exist here: this control plays nothing, it shows its name and the URL it was last told to play.
using System.Windows.Forms;

namespace AxWMPLib
{
	public class AxWindowsMediaPlayer : Label
	{
		string m_strURL = "";

		public AxWindowsMediaPlayer()
		{
			Text = "Windows Media Player";
		}

		/// <summary>Setting it plays the URL.</summary>
		public string URL
		{
			get { return m_strURL; }
			set
			{
				m_strURL = value;
				Text = "Windows Media Player\n" + m_strURL;
			}
		}
	}
}
