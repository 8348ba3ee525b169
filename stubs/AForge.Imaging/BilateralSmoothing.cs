/*
 * Stands in for the BilateralSmoothing filter of AForge.Imaging, which no package registry here
 * serves. Own code: a plain bilateral filter on 24 bpp RGB bitmaps.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
	public class BilateralSmoothing
	{
		// The colour weight's scale and exponent: a difference of ColorFactor weighs 1/e.
		private const double ColorFactor = 50;
		private const double ColorPower = 2;
		
		private int kernelSize = 3;
		
		/// <summary>
		/// Side of the square neighbourhood; odd, 3 to 255.
		/// </summary>
		public int KernelSize {
			get { return kernelSize; }
			set {
				if (value % 2 == 0 || value < 3 || value > 255) {
					throw new ArgumentException("Kernel size must be odd and within 3..255.");
				}
				kernelSize = value;
			}
		}
		
		/// <summary>
		/// The spatial weight is exp(-(distance / SpatialFactor) ^ SpatialPower).
		/// </summary>
		public int SpatialFactor { get; set; } = 10;
		public int SpatialPower { get; set; } = 2;
		
		/// <summary>
		/// Returns a new 24 bpp bitmap in which each pixel is the weighted mean of its
		/// neighbourhood, weighted by spatial distance and by colour difference to the pixel.
		/// </summary>
		public Bitmap Apply(Bitmap image)
		{
			Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
			BitmapData sourceData = image.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			int stride = sourceData.Stride;
			byte[] source = new byte[stride * rect.Height];
			Marshal.Copy(sourceData.Scan0, source, 0, source.Length);
			image.UnlockBits(sourceData);
			
			byte[] result = new byte[source.Length];
			int radius = kernelSize / 2;
			// The spatial term of the weight depends only on the offset, so it is computed once per offset.
			double[,] spatialTerm = new double[kernelSize, kernelSize];
			for (int dy = -radius; dy <= radius; dy++) {
				for (int dx = -radius; dx <= radius; dx++) {
					spatialTerm[dx + radius, dy + radius] = Math.Pow(Math.Sqrt(dx * dx + dy * dy) / SpatialFactor, SpatialPower);
				}
			}
			double[] sum = new double[3];
			for (int y = 0; y < rect.Height; y++) {
				for (int x = 0; x < rect.Width; x++) {
					int centre = y * stride + x * 3;
					double weightSum = 0;
					Array.Clear(sum, 0, 3);
					for (int ny = Math.Max(0, y - radius); ny <= Math.Min(rect.Height - 1, y + radius); ny++) {
						for (int nx = Math.Max(0, x - radius); nx <= Math.Min(rect.Width - 1, x + radius); nx++) {
							int neighbour = ny * stride + nx * 3;
							double colourDistance = 0;
							for (int c = 0; c < 3; c++) {
								colourDistance += (source[neighbour + c] - source[centre + c]) * (source[neighbour + c] - source[centre + c]);
							}
							double weight = Math.Exp(-spatialTerm[nx - x + radius, ny - y + radius] - Math.Pow(Math.Sqrt(colourDistance) / ColorFactor, ColorPower));
							weightSum += weight;
							for (int c = 0; c < 3; c++) {
								sum[c] += weight * source[neighbour + c];
							}
						}
					}
					for (int c = 0; c < 3; c++) {
						result[centre + c] = (byte)Math.Round(sum[c] / weightSum);
					}
				}
			}
			
			Bitmap filtered = new Bitmap(rect.Width, rect.Height, PixelFormat.Format24bppRgb);
			BitmapData resultData = filtered.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			Marshal.Copy(result, 0, resultData.Scan0, result.Length);
			filtered.UnlockBits(resultData);
			return filtered;
		}
	}
}
