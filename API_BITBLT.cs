/*
 * Copies a control's on-screen pixels into a new bitmap through the native BitBlt, binding coredll
 * on Windows CE and gdi32 elsewhere. GetSnapshot opens device contexts on both the control and an
 * in-memory bitmap, has BitBlt copy the whole control-sized area, then releases both contexts
 * before disposing the Graphics objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{

	public class API_BITBLT
	{
		//**************** Start of API calls ****************
		[DllImport("coredll.dll", EntryPoint="BitBlt", SetLastError=true)]
		public static extern Boolean BitBlt_CE(
			IntPtr hDestDC,
			Int32  nXDest,
			Int32  nYDest,
			Int32  nWidth,
			Int32  nHeight,
			IntPtr hSrcDC,
			Int32  nXSrc,
			Int32  nYSrc,
			Int32  dwRop);

		[DllImport("gdi32.dll", EntryPoint="BitBlt", SetLastError=true)]
		public static extern Boolean BitBlt_FULL(
			IntPtr hDestDC,
			Int32  nXDest,
			Int32  nYDest,
			Int32  nWidth,
			Int32  nHeight,
			IntPtr hSrcDC,
			Int32  nXSrc,
			Int32  nYSrc,
			Int32  dwRop);

		/// <summary>
		/// Checks the platform on every call, so only the entry point that exists on the running OS
		/// is ever bound by the marshaler.
		/// </summary>
		public static void BitBlt(IntPtr hDestDC, Int32 nXDest, Int32 nYDest, Int32 nWidth, Int32 nHeight, 
			IntPtr hSrcDC, Int32 nXSrc, Int32 nYSrc, Int32 dwRop)
		{
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)	
			{
				BitBlt_CE(hDestDC, nXDest, nYDest, nWidth, nHeight, hSrcDC, nXSrc, nYSrc, dwRop);
			}
			else
			{
				BitBlt_FULL(hDestDC, nXDest, nYDest, nWidth, nHeight, hSrcDC, nXSrc, nYSrc, dwRop);
			}
		}

		/// <summary>
		/// The caller owns the returned bitmap and must dispose it; its size equals the control's
		/// Width and Height, so a 75x25 control yields a 75x25 bitmap.
		/// </summary>
		public static Bitmap GetSnapshot(Control Control)
		{
			Rectangle _bounds= new Rectangle(0, 0, Control.Width, Control.Height);
			
			Graphics g = Control.CreateGraphics();
			Bitmap _bitmap= new Bitmap(_bounds.Width, _bounds.Height);
			Graphics memoryGraphics = Graphics.FromImage(_bitmap);

			IntPtr memoryHdc = memoryGraphics.GetHdc();
			IntPtr controlHdc = g.GetHdc();
			BitBlt(memoryHdc, 0, 0,
				_bounds.Width, _bounds.Height,
				controlHdc, _bounds.Left, _bounds.Top, 
				13369376);	// SRCCOPY
			// Each HDC is released on the Graphics that produced it before that Graphics is
			// disposed, because a Graphics cannot be drawn through or cleaned up while its HDC is
			// held.
			g.ReleaseHdc(controlHdc);
			memoryGraphics.ReleaseHdc(memoryHdc);
			g.Dispose();
			memoryGraphics.Dispose();
			return _bitmap;
		}

		//**************** End of API calls ****************
	}
}
