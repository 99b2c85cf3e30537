using System;
using System.IO;
using System.Runtime.InteropServices; // needed for the DllImport attribute

namespace Sense
{
	/// <summary>
	/// A wrapper for either a WAV file or a byte array that provides PCM audio data
	/// </summary>
	public class Sound
	{
		private byte[] m_soundBytes; // raw sound data
		private string m_fileName;   // name of WAV file
		/// <summary>
		/// Static so the buffer of the clip still playing stays pinned and referenced after
		/// PlayAsync returns.
		/// </summary>
		private static GCHandle s_playingBytes; // keeps the buffer of the current async clip pinned

		#region WINAPI
		/// <summary>See Windows CE API reference for PlaySound</summary>
		[Flags()]
		private enum Flags
		{
			SND_SYNC = 0x0000,
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY = 0x0004,
			SND_LOOP = 0x0008,
			SND_NOSTOP = 0x0010,
			SND_NOWAIT = 0x00002000,
			SND_ALIAS = 0x00010000,
			SND_ALIAS_ID = 0x00110000,
			SND_FILENAME = 0x00020000,
			SND_RESOURCE = 0x00040004,
		}

		/// <summary>See Windows CE API Reference for PlaySound</summary>
		[DllImport("CoreDll.DLL", EntryPoint="PlaySound", SetLastError=true)]
		private extern static
			int WCE_PlaySound(
			string szSound,
			IntPtr hMod,
			int flags);

		/// <summary>See Windows CE API Reference for PlaySound</summary>
		[DllImport("CoreDll.DLL", EntryPoint="PlaySound", SetLastError=true)]
		private extern static
			int WCE_PlaySoundBytes(
			byte[] szSound,
			IntPtr hMod,
			int flags);
		#endregion

		/// <summary>
		/// Creates a new Sound from a *.wav file
		/// </summary>
		/// <param name="fileName">.wav file to load</param>
		public Sound(string fileName)
		{
			m_fileName = fileName;
		}

		/// <summary>
		/// Creates a new Sound from a stream containing PCM wave data
		/// </summary>
		/// <param name="stream">stream containing PCM audio</param>
		public Sound(Stream stream)
		{
			// copy the stream into a byte array
			m_soundBytes = new byte[stream.Length];
			// Needs a stream that reports its Length.
			stream.Read(m_soundBytes, 0, (int)stream.Length);
		}

		/// <summary>
		/// Create a new sound from an array of PCM audio data
		/// </summary>
		/// <param name="soundBytes">array of PCM audio data containing a .wav header</param>
		public Sound(byte[] soundBytes)
		{
			// just assign the data array
			m_soundBytes = soundBytes;
		}

		/// <summary>
		/// Plays the clip asynchronously
		/// </summary>
		public void PlayAsync()
		{
			// A file name takes precedence over the byte buffer.
			if (m_fileName != null)
			{
				WCE_PlaySound(m_fileName, IntPtr.Zero,
					(int)(Flags.SND_FILENAME | Flags.SND_ASYNC));
			}
			else
			{
				// The new buffer is pinned before the call, and the old handle is freed only after
				// the new clip has been handed over.
				GCHandle previous = s_playingBytes;
				s_playingBytes = GCHandle.Alloc(m_soundBytes, GCHandleType.Pinned);
				WCE_PlaySoundBytes(m_soundBytes, IntPtr.Zero,
					(int)(Flags.SND_MEMORY | Flags.SND_ASYNC));
				if (previous.IsAllocated)
					previous.Free();
			}
		}

		/// <summary>
		/// Plays the clip synchronously
		/// </summary>
		public void PlaySync()
		{
			if (m_fileName != null)
			{
				WCE_PlaySound(m_fileName, IntPtr.Zero,
					(int)(Flags.SND_FILENAME | Flags.SND_SYNC));
			}
			else
			{
				// No pinning is needed because a synchronous call returns only after playback
				// ends.
				WCE_PlaySoundBytes(m_soundBytes, IntPtr.Zero,
					(int)(Flags.SND_MEMORY | Flags.SND_SYNC));
			}
		}
	}
}
