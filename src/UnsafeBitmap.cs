/*
 * A 24 bpp RGB bitmap whose pixels are written straight into its locked bits. SetPixel may only
 * be called between LockBitmap and UnlockBitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace SeekThermal_Form
{
	/// <summary>
	/// One pixel in the byte order of Format24bppRgb: blue, green, red.
	/// </summary>
	public struct PixelData
	{
		public byte blue;
		public byte green;
		public byte red;
	}
	
	public unsafe class UnsafeBitmap
	{
		private Bitmap bitmap;
		private BitmapData bitmapData;
		private byte* pBase;
		
		public UnsafeBitmap(int width, int height)
		{
			bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
		}
		
		public Bitmap Bitmap {
			get { return bitmap; }
		}
		
		public void LockBitmap()
		{
			bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
			pBase = (byte*)bitmapData.Scan0.ToPointer();
		}
		
		public void SetPixel(int x, int y, PixelData colour)
		{
			*(PixelData*)(pBase + y * bitmapData.Stride + x * sizeof(PixelData)) = colour;
		}
		
		public void UnlockBitmap()
		{
			bitmap.UnlockBits(bitmapData);
			bitmapData = null;
			pBase = null;
		}
	}
}
