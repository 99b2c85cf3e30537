// Stand-in for OpenNETCF.Windows.Forms.KeyboardHook and OpenNETCF.Win32.WM (OpenNETCF SDF):
// instead of a system-wide CE keyboard hook, an IMessageFilter sees the WM_KEYDOWN/WM_KEYUP messages
// the application's forms receive, raises KeyDetected and swallows the key unless PassOnKeys is true.
using System;
using System.Windows.Forms;

namespace OpenNETCF.Win32
{
	/// <summary>Window messages (the keyboard ones the hook reports).</summary>
	public enum WM
	{
		KEYDOWN = 0x0100,
		KEYUP = 0x0101,
		CHAR = 0x0102,
		SYSKEYDOWN = 0x0104,
		SYSKEYUP = 0x0105
	}
}

namespace OpenNETCF.Windows.Forms
{
	using OpenNETCF.Win32;

	/// <summary>Virtual key code and scan code of a hooked key.</summary>
	public class KeyData
	{
		public int KeyCode { get; private set; }
		public int ScanCode { get; private set; }
		public KeyData(int keyCode, int scanCode) { KeyCode = keyCode; ScanCode = scanCode; }
	}

	public delegate void KeyHookEventHandler(WM keyMessage, KeyData keyData);

	public class KeyboardHook : IMessageFilter, IDisposable
	{
		private bool m_enabled;

		public event KeyHookEventHandler KeyDetected;

		/// <summary>true: the key goes on to the focused control after KeyDetected; false: it is swallowed.</summary>
		public bool PassOnKeys = true;

		public bool Enabled
		{
			get { return m_enabled; }
			set
			{
				if (value == m_enabled) return;
				m_enabled = value;
				if (value) Application.AddMessageFilter(this);
				else Application.RemoveMessageFilter(this);
			}
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg < (int)WM.KEYDOWN || m.Msg > (int)WM.SYSKEYUP || m.Msg == (int)WM.CHAR || m.Msg == 0x0103) return false;
			KeyHookEventHandler h = KeyDetected;
			if (h == null) return false;
			long lp = m.LParam.ToInt64();
			h((WM)m.Msg, new KeyData((int)m.WParam.ToInt64() & 0xFF, (int)((lp >> 16) & 0xFF)));
			return !PassOnKeys;
		}

		public void Dispose() { Enabled = false; }
	}
}
