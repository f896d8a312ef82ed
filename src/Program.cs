/*
 * Runs the DeviceProfiles form as the main window until it closes.
 */
using System.Windows.Forms;

namespace DeviceProfiles
{
	static class Program
	{
		static void Main()
		{
			Application.Run(new DeviceProfiles());
		}
	}
}
