using System;

namespace TORNEREL
{

	/// <summary>
	/// Reports the platform from Environment.OSVersion. WinCE, Win32S and Win32Windows map to
	/// themselves; every other platform (a desktop running under Mono included) counts as Win32NT.
	/// </summary>
	public class API_PlatformType
	{
		public enum Platform
		{
			WindowsCE,
			Win32NT,
			Win32S,
			Win32Windows,
			Smartphone
		}

		///<summary>
		/// Returns the platform the program runs on
		///</summary>
		public static Platform GetPlatform()
		{
			switch (System.Environment.OSVersion.Platform)
			{
				case System.PlatformID.WinCE:
					return Platform.WindowsCE;
				case System.PlatformID.Win32S:
					return Platform.Win32S;
				case System.PlatformID.Win32Windows:
					return Platform.Win32Windows;
				default:
					return Platform.Win32NT;
			}
		}
	}
}
