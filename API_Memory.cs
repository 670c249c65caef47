/*
 * Reports physical and virtual memory totals and availability in bytes through ref parameters. On
 * Windows CE it calls GlobalMemoryStatus from coredll with the 32-bit MEMORYSTATUS; elsewhere it
 * calls GlobalMemoryStatusEx from kernel32 with the 64-bit MEMORYSTATUSEX. ShowMemory formats the
 * MEMORYSTATUS fields into a message box.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TORNEREL
{

	public class API_Memory
	{
		//**************** Start of API calls ****************
		[StructLayout(LayoutKind.Sequential)]
			private struct MEMORYSTATUS
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public uint dwTotalPhys;
			public uint dwAvailPhys;
			public uint dwTotalPageFile;
			public uint dwAvailPageFile;
			public uint dwTotalVirtual;
			public uint dwAvailVirtual;
		}

		[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
		private static extern void GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer);

		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);

		/// <summary>
		/// Fields follow the native order: dwLength and dwMemoryLoad are 32-bit and the seven
		/// counters after them 64-bit.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)] 
			struct MEMORYSTATUSEX 
			{ 
			public Int32 dwLength; 
			public Int32 dwMemoryLoad; 
			public UInt64 ullTotalPhys; 
			public UInt64 ullAvailPhys; 
			public UInt64 ullTotalPageFile; 
			public UInt64 ullAvailPageFile; 
			public UInt64 ullTotalVirtual; 
			public UInt64 ullAvailVirtual; 
			public UInt64 ullAvailExtendedVirtual; 
			}

		/// <summary>
		/// Both outputs are ref, so callers must initialize them before the call; each branch
		/// overwrites both.
		/// </summary>
		public static void VirtualMemStats (ref UInt64 vTotal, ref UInt64 vAvail) 
		{
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)	
			{
				MEMORYSTATUS _mStat = new MEMORYSTATUS();
				GlobalMemoryStatus(ref _mStat);
				// The 32-bit CE counters widen into the UInt64 outputs, so both branches fill the
				// same parameter types.
				vTotal = _mStat.dwTotalVirtual;
				vAvail = _mStat.dwAvailVirtual; 
			}
			else
			{
				MEMORYSTATUSEX _mStat = new MEMORYSTATUSEX();
				// GlobalMemoryStatusEx requires dwLength to equal the structure size: two 4-byte
				// ints plus seven 8-byte counters is 4 + 4 + 56 = 64 bytes.
				_mStat.dwLength = 64;    //length of structure
				GlobalMemoryStatusEx(ref _mStat);
				vTotal = _mStat.ullTotalVirtual;
				vAvail = _mStat.ullAvailVirtual; 
			}
		}

		public static void PhysicalMemStats (ref UInt64 pTotal, ref UInt64 pAvail) 
		{
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)	
			{
				MEMORYSTATUS _mStat = new MEMORYSTATUS();
				GlobalMemoryStatus(ref _mStat);
				pTotal = _mStat.dwTotalPhys;
				pAvail = _mStat.dwAvailPhys; 
			}
			else
			{
				MEMORYSTATUSEX _mStat = new MEMORYSTATUSEX();
				_mStat.dwLength = 64;    //length of structure
				GlobalMemoryStatusEx(ref _mStat);
				pTotal = _mStat.ullTotalPhys;
				pAvail = _mStat.ullAvailPhys; 
			}
		}

		public static void ShowMemory()
		{
			// Every value shown is a raw byte count except dwMemoryLoad, which the API reports as
			// a percentage.
			MEMORYSTATUS _mStat = new MEMORYSTATUS();
			GlobalMemoryStatus(ref _mStat);
			StringBuilder _MemSB = new StringBuilder();
			_MemSB.Append("Memory Load: " + _mStat.dwMemoryLoad.ToString() + "\n");
			_MemSB.Append("Total Physical: " + _mStat.dwTotalPhys.ToString() + "\n");
			_MemSB.Append("Avail Physical: " + _mStat.dwAvailPhys.ToString() + "\n");
			_MemSB.Append("Total Page File: " + _mStat.dwTotalPageFile.ToString() + "\n");
			_MemSB.Append("Avail Page File: " + _mStat.dwAvailPageFile.ToString() + "\n");
			_MemSB.Append("Total Virtual: " + _mStat.dwTotalVirtual.ToString() + "\n");
			_MemSB.Append("Avail Virtual: " + _mStat.dwAvailVirtual.ToString() + "\n");
			MessageBox.Show(_MemSB.ToString());
		}
		//**************** End of API calls ****************
	}
}
