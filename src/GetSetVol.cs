using System;
using System.Runtime.InteropServices;

namespace DeviceProfiles
{
	/// <summary>
	///     sets the device's wave-out volume through the device's own API
	/// </summary>
	public class GetSetVol
	{
		/// <summary>
		/// Resolves only where coredll.dll exists, so this class needs that platform.
		/// </summary>
		[DllImport("coredll.dll")]
		private static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

		public void SetDeviceVolume(int volume)
		{
			// unchecked keeps the bit pattern, so negative volumes wrap instead of throwing.
			waveOutSetVolume(IntPtr.Zero, unchecked((uint)volume));
		}
	}
}
