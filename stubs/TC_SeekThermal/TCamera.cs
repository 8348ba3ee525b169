/*
 * Stand-in for the thermal camera's driver assembly TC_SeekThermal.dll: there is no device here.
 * It plays back frames from the plain text file named by the environment variable
 * TC_SEEKTHERMAL_FRAMES. The first line is "width height firmware serial"; then follow the raw
 * 16-bit values of one or more frames, whitespace separated, width * height values a frame, row
 * by row. Raw values are taken as centikelvin, so a temperature is raw / 100 - 273.15 degrees
 * Celsius.
 */
using System;
using System.Drawing;
using System.IO;

namespace JoeC_Thermovision
{
	public enum CamResponse
	{
		OK,
		Error
	}
	
	public class TCamera
	{
		private Point resolution;
		private string firmware;
		private string serial;
		private ushort[] values;
		private int frameCount;
		private int nextFrame;
		
		/// <summary>
		/// Reads the whole frame file. Error when the variable is unset, the file can't be read or
		/// holds no complete frame.
		/// </summary>
		public CamResponse Connect(string info)
		{
			try {
				string[] header;
				string[] numbers;
				using (StreamReader reader = new StreamReader(Environment.GetEnvironmentVariable("TC_SEEKTHERMAL_FRAMES"))) {
					header = reader.ReadLine().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					numbers = reader.ReadToEnd().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				}
				resolution = new Point(int.Parse(header[0]), int.Parse(header[1]));
				firmware = header[2];
				serial = header[3];
				frameCount = numbers.Length / (resolution.X * resolution.Y);
				if (frameCount == 0) {
					return CamResponse.Error;
				}
				values = Array.ConvertAll(numbers, ushort.Parse);
				nextFrame = 0;
				return CamResponse.OK;
			} catch (Exception) {
				return CamResponse.Error;
			}
		}
		
		public CamResponse Disconnect(string info)
		{
			values = null;
			return CamResponse.OK;
		}
		
		public Point Get_Resolution()
		{
			return resolution;
		}
		
		/// <summary>
		/// The next frame of the file, cycling back to the first after the last; null when not
		/// connected.
		/// </summary>
		public ushort[] Get_RawFrame()
		{
			if (values == null) {
				return null;
			}
			int size = resolution.X * resolution.Y;
			ushort[] frame = new ushort[size];
			Array.Copy(values, nextFrame * size, frame, 0, size);
			nextFrame = (nextFrame + 1) % frameCount;
			return frame;
		}
		
		public float[] Get_ThermalFrame()
		{
			ushort[] raw = Get_RawFrame();
			if (raw == null) {
				return null;
			}
			return Array.ConvertAll(raw, value => value / 100f - 273.15f);
		}
		
		/// <summary>
		/// "FW" gives the firmware and "SER" the serial number; other keys give null.
		/// </summary>
		public string SendQuery(string key)
		{
			if (key == "FW") {
				return firmware;
			}
			if (key == "SER") {
				return serial;
			}
			return null;
		}
	}
}
