// Stand-in for the RealPlayer ActiveX control (the class a Windows build's interop names
// AxRealAudioObjectsLib.AxRealAudio). RealPlayer is a host program that doesn't exist here: this
// control plays nothing, it shows its name and the URL it was last told to play.
using System.Windows.Forms;

namespace AxRealAudioObjectsLib
{
	public class AxRealAudio : Label
	{
		string m_strSource = "";

		public AxRealAudio()
		{
			Text = "RealPlayer";
		}

		public void SetSource(string strSource)
		{
			m_strSource = strSource;
		}

		public void DoPlay()
		{
			Text = "RealPlayer\n" + m_strSource;
		}
	}
}
