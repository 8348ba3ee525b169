/*
 * Drives the real MainForm with the camera stand-in reading frame files written here. Runs every
 * public static method of this class on the one UI thread, closes the forms a test left open, and
 * ends on the line "N passed, N failed".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SeekThermal_Form.Tests
{
	public static class MainFormTests
	{
		/// <summary>
		/// Written into every file header; bitmap sizes and pixel coordinates in the checks assume
		/// 48x44.
		/// </summary>
		const int Width = 48;
		const int Height = 44;
		
		// Inset window x 20..27, y 20..23: min 31021, max 31328, and 31224 at (23, 22).
		static readonly Func<int, int, int> Gradient = (x, y) => 29001 + x + 100 * y;
		
		/// <summary>
		/// Also read by ClosingWhileStreamingEndsTheStart, which prints the summary itself when it
		/// has to exit early.
		/// </summary>
		static int passed, failed;
		
		[STAThread]
		static int Main()
		{
			// Expected texts such as "40.1/37.1" use a dot as the decimal separator, so the
			// culture is fixed before any form formats numbers.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			foreach (MethodInfo test in typeof(MainFormTests).GetMethods(BindingFlags.Public | BindingFlags.Static)) {
				try {
					// Invoke wraps any exception from the test body, a failed Check included, in
					// TargetInvocationException; its InnerException carries the message.
					test.Invoke(null, null);
					passed++;
					Console.WriteLine("PASS " + test.Name);
				} catch (TargetInvocationException e) {
					failed++;
					Console.WriteLine("FAIL " + test.Name + ": " + e.InnerException);
				}
				// The list is copied first because closing a form removes it from OpenForms during
				// the loop.
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
					form.Close();
				}
			}
			Console.WriteLine(passed + " passed, " + failed + " failed");
			// A nonzero exit code marks a run with any failure.
			return failed == 0 ? 0 : 1;
		}
		
		static string WriteFrames(params Func<int, int, int>[] frames)
		{
			StringBuilder text = new StringBuilder(Width + " " + Height + " 1.2.3 SN4711\n");
			foreach (Func<int, int, int> frame in frames) {
				for (int y = 0; y < Height; y++) {
					for (int x = 0; x < Width; x++) {
						text.Append(frame(x, y)).Append(' ');
					}
				}
			}
			// GetTempFileName creates an empty file under a fresh name, which is then overwritten;
			// the files are left behind.
			string path = Path.GetTempFileName();
			File.WriteAllText(path, text.ToString());
			return path;
		}
		
		static MainForm OpenForm(string frameFile)
		{
			Environment.SetEnvironmentVariable("TC_SEEKTHERMAL_FRAMES", frameFile);
			MainForm form = new MainForm();
			form.Show();
			// Handles pending window messages so that the shown form has settled before the test
			// clicks anything.
			Application.DoEvents();
			return form;
		}
		
		// Connects, which starts streaming, and stops the stream so that each grab is one click.
		static MainForm Connected(params Func<int, int, int>[] frames)
		{
			MainForm form = OpenForm(WriteFrames(frames));
			Click(form, "btn_connectSeek");
			Click(form, "btn_GetProcByteStreaming");
			// Waits for the stream thread to end after the stop click; the DoEvents after it
			// handles messages the thread left in the queue.
			Get<Thread>(form, "_ThrStreaming").Join();
			Application.DoEvents();
			return form;
		}
		
		static T Get<T>(MainForm form, string field)
		{
			// GetField returns null for an unknown name, so a misspelt field ends the test with a
			// NullReferenceException.
			return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}
		
		static void Call(MainForm form, string handler, object e)
		{
			// Handlers take (sender, e); the sender is passed as null.
			typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
		}
		
		static void Click(MainForm form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}
		
		static string Text(MainForm form, string control)
		{
			return Get<Control>(form, control).Text;
		}
		
		static Bitmap Picture(MainForm form, string pictureBox)
		{
			return (Bitmap)Get<PictureBox>(form, pictureBox).Image;
		}
		
		/// <summary>
		/// The message becomes the InnerException text that Main prints after FAIL.
		/// </summary>
		static void Check(bool condition, string what)
		{
			if (!condition) {
				throw new Exception(what);
			}
		}
		
		public static void FormOpensWithGrayscalePaletteStrip()
		{
			// No frame file is needed: the strip is already drawn when the form opens, white in
			// row 0 and black in row 255.
			Bitmap strip = Picture(OpenForm(null), "PicBoxPalette");
			Check(strip.Width == 30 && strip.Height == 256, "palette strip is 30x256");
			Check(strip.GetPixel(1, 0).R > 240 && strip.GetPixel(1, 255).R < 15, "strip runs from white to black");
		}
		
		public static void ConnectAndStreamConnectsAndDisconnects()
		{
			MainForm form = OpenForm(WriteFrames(Gradient));
			Click(form, "btn_connectSeek");
			Check(Get<Button>(form, "btn_connectSeek").BackColor == Color.LimeGreen, "connected button is LimeGreen");
			Check(Text(form, "txt_dll_log").Contains("Connect: OK"), "log shows Connect: OK");
			Click(form, "btn_connectSeek");
			Check(Get<Button>(form, "btn_connectSeek").BackColor == Color.Gainsboro, "second click disconnects");
			Check(Text(form, "txt_dll_log").Contains("Disconnect: OK"), "log shows Disconnect: OK");
			
			form = OpenForm(null);
			Click(form, "btn_connectSeek");
			// Connect fails because OpenForm(null) removed the variable.
			Check(Get<Button>(form, "btn_connectSeek").BackColor == Color.Red, "without a frame file the button turns Red");
			
			// The assembly is only read, so a file that may not be written to still loads. A failed
			// load shows a message box, which the timer closes.
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 3000 };
			closer.Tick += delegate { closer.Stop(); Application.OpenForms.Cast<Form>().Where(box => !(box is MainForm)).ToList().ForEach(box => box.Close()); };
			closer.Start();
			using (new FileStream(Path.Combine(Application.StartupPath, "TC_SeekThermal.dll"), FileMode.Open, FileAccess.Read, FileShare.Read)) {
				form = OpenForm(WriteFrames(Gradient));
				Click(form, "btn_connectSeek");
				Check(Text(form, "txt_dll_log").Contains("Connect: OK"), "a read-only assembly loads: " + Text(form, "txt_dll_log"));
			}
		}
		
		/// <summary>
		/// Runs the real Program.Main, whose ShowDialog keeps this thread until the form closes.
		/// The Forms timer fires inside that modal loop, connects, and starts a thread that closes
		/// the form after 500 ms through BeginInvoke, because the form must be closed on its own
		/// thread.
		/// </summary>
		public static void ClosingWhileStreamingEndsTheStart()
		{
			Environment.SetEnvironmentVariable("TC_SEEKTHERMAL_FRAMES", WriteFrames(Gradient));
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate {
				timer.Stop();
				// Single needs exactly one MainForm; earlier tests' forms were closed by Main.
				MainForm form = Application.OpenForms.OfType<MainForm>().Single();
				Click(form, "btn_connectSeek");
				Check(Text(form, "btn_GetProcByteStreaming") == "Stop Streaming", "connect starts streaming");
				new Thread(() => { Thread.Sleep(500); form.BeginInvoke(new Action(form.Close)); }).Start();
			};
			timer.Start();
			// Fires on a pool thread if the modal loop never returns, so the run still ends with a
			// summary. Leaving the using block disposes the timer, which cancels it.
			using (new System.Threading.Timer(state => {
				Console.WriteLine("FAIL ClosingWhileStreamingEndsTheStart: Main did not return within 20 s");
				Console.WriteLine(passed + " passed, " + (failed + 1) + " failed");
				Environment.Exit(1);
			}, null, 20000, Timeout.Infinite)) {
				typeof(MainForm).Assembly.GetType("SeekThermal_Form.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			}
		}
		
		public static void GetOneFrameDrawsFrameAndRange()
		{
			MainForm form = Connected(Gradient);
			Click(form, "btn_GetFrame_AsByteArray");
			Bitmap image = Picture(form, "PicBoxMain");
			Check(image.Width == Width && image.Height == Height, "bitmap has the camera's resolution");
			// Range is 31328 - 31021 = 307, taken from the inset window only.
			Check(Text(form, "txt_FrameInfos") == "Max/Min: 31328/31021\r\nRange: 307", "Max/Min and Range of the inset window: " + Text(form, "txt_FrameInfos"));
		}
		
		public static void StreamingShowsEachFrameUntilStopped()
		{
			// The second frame is constant, so pixel (23, 22) alternates between two different
			// grey levels.
			MainForm form = OpenForm(WriteFrames(Gradient, (x, y) => 30000));
			Click(form, "btn_connectSeek");
			Check(Text(form, "btn_GetProcByteStreaming") == "Stop Streaming", "connect starts streaming");
			HashSet<int> seen = new HashSet<int>();
			// Up to 200 polls of 10 ms, about 2 s, stopping as soon as two distinct red values
			// have been seen.
			for (int i = 0; i < 200 && seen.Count < 2; i++) {
				Application.DoEvents();
				Thread.Sleep(10);
				if (Picture(form, "PicBoxMain") != null) {
					seen.Add(Picture(form, "PicBoxMain").GetPixel(23, 22).R);
				}
			}
			Check(seen.Count == 2, "the picture changes with the frames of the file");
			Click(form, "btn_GetProcByteStreaming");
			// Join(2000) returns false if the thread is still alive after 2 s.
			Check(Get<Thread>(form, "_ThrStreaming").Join(2000), "stopping ends the stream thread");
			Check(Text(form, "btn_GetProcByteStreaming") == "Start Streaming", "button offers to start again");
		}
		
		public static void ModesAndRangesScaleTheFrame()
		{
			MainForm form = Connected(Gradient);
			TrackBar max = Get<TrackBar>(form, "trackBar_max");
			TrackBar min = Get<TrackBar>(form, "trackBar_min");
			Get<CheckBox>(form, "chk_AutoRange").Checked = false;
			min.Value = 31500;
			Call(form, "TrackBar_minScroll", EventArgs.Empty);
			Check(max.Value == 31500, "dragging min above max pushes max up");
			max.Value = 31000;
			Call(form, "TrackBar_maxScroll", EventArgs.Empty);
			Check(min.Value == 31000, "dragging max below min pulls min down");
			max.Value = 31500;
			Call(form, "TrackBar_maxScroll", EventArgs.Empty);
			Check(Text(form, "label_ScaleValues") == "MaxValue: 31500\r\nMinValue: 31000", "label follows the sliders");
			Click(form, "btn_GetFrame_AsByteArray");
			// (31224 - 31000) * 256 / 500 = 114.688, truncated to 114.
			Check(Picture(form, "PicBoxMain").GetPixel(23, 22).R == 114, "manual range scales by the sliders");
			
			Get<RadioButton>(form, "rad_CamTempMode").Checked = true;
			Click(form, "btn_GetFrame_AsByteArray");
			// 31328 / 100 - 273.15 = 40.13 and 31021 / 100 - 273.15 = 37.06, shown with one
			// decimal as 40.1 and 37.1; their difference 3.07 shows as 3.1.
			Check(Text(form, "txt_FrameInfos") == "Max/Min: 40.1/37.1\r\nRange: 3.1", "temperature mode ranges in degrees Celsius: " + Text(form, "txt_FrameInfos"));
		}
		
		public static void ReferenceFrameFlattensTheFrame()
		{
			MainForm form = Connected(Gradient);
			Get<TabControl>(form, "tabControl2").SelectedTab = Get<TabPage>(form, "tabPage3");
			Click(form, "btn_Calibrate");
			Click(form, "btn_GetFrame_AsByteArray");
			Click(form, "btn_GetFrame_AsByteArray");
			// The window's mean is 29001 + 23.5 + 100 * 21.5 = 31174.5, shown as 31174; the check
			// comes after the second grab.
			Check(Text(form, "txt_FrameInfos") == "Max/Min: 31174/31174\r\nRange: 0", "every pixel becomes the window's mean: " + Text(form, "txt_FrameInfos"));
			Check(Get<ushort[,]>(form, "_lastRawFrame")[0, 0] == 31174, "outside the window too");
		}
		
		public static void MouseShowsPositionAndValue()
		{
			MainForm form = Connected(Gradient);
			Click(form, "btn_GetFrame_AsByteArray");
			PictureBox picture = Get<PictureBox>(form, "PicBoxMain");
			// Points at the middle of cell (23, 22) scaled to the picture box size, whose raw
			// value is 29001 + 23 + 2200 = 31224.
			Call(form, "PicBoxMainMouseMove", new MouseEventArgs(MouseButtons.None, 0, (int)(23.5f * picture.Width / Width), (int)(22.5f * picture.Height / Height), 0));
			Check(Text(form, "txt_mousePos") == "23x22" && Text(form, "txt_mouseValue") == "31224", "position and raw value under the mouse");
			Call(form, "PicBoxMainMouseMove", new MouseEventArgs(MouseButtons.None, 0, picture.Width + 20, 0, 0));
			Check(Text(form, "txt_mouseValue") == "xxx", "outside the frame shows xxx");
		}
		
		public static void EachPaletteColoursStripAndFrame()
		{
			MainForm form = Connected(Gradient);
			Get<Panel>(form, "panel_PalCol1").BackColor = Color.Red;
			Get<Panel>(form, "panel_PalCol2").BackColor = Color.Blue;
			// The middle row of the grey strip is the baseline that each palette's strip must
			// differ from.
			HashSet<int> middles = new HashSet<int> { Picture(form, "PicBoxPalette").GetPixel(1, 128).ToArgb() };
			foreach (string palette in new[] { "rad_Pal_Ironbow", "rad_Pal_Rainbow", "rad_Pal_SelfDual" }) {
				Get<RadioButton>(form, palette).Checked = true;
				Click(form, "btn_GetFrame_AsByteArray");
				Bitmap strip = Picture(form, "PicBoxPalette");
				Check(middles.Add(strip.GetPixel(1, 128).ToArgb()), palette + " draws its own strip");
				// Pixel (23, 22) scales to 169, and the strip holds value v in row 255 - v, so the
				// frame pixel must equal strip row 86.
				Check(Picture(form, "PicBoxMain").GetPixel(23, 22).ToArgb() == strip.GetPixel(1, 255 - 169).ToArgb(), palette + " colours the frame through its map");
			}
			// The self-defined palette is checked last, so the strip now starts with the Red set
			// on the first panel.
			Check(Picture(form, "PicBoxPalette").GetPixel(1, 0).ToArgb() == Color.Red.ToArgb(), "self-defined strip starts with the first colour");
		}
		
		public static void BilateralSmoothingSmoothsNoiseOnlyForValidKernel()
		{
			// Noise of 0..100 beside a hot spot 1000 higher at x >= 24.
			MainForm form = Connected((x, y) => x >= 24 ? 31000 : 30000 + (x * 7 + y * 13) % 5 * 25);
			Click(form, "btn_GetFrame_AsByteArray");
			Bitmap plain = new Bitmap(Picture(form, "PicBoxMain"));
			Get<CheckBox>(form, "chk_BilatSmooth").Checked = true;
			Click(form, "btn_GetFrame_AsByteArray");
			Bitmap smoothed = new Bitmap(Picture(form, "PicBoxMain"));
			// Sums the red steps between 20 neighbouring pairs in row 10, all left of the hot spot
			// at x = 24; the noise steps by 25 between 0 and 100.
			Func<Bitmap, int> roughness = image => Enumerable.Range(0, 20).Sum(x => Math.Abs(image.GetPixel(x, 10).R - image.GetPixel(x + 1, 10).R));
			Check(roughness(smoothed) < roughness(plain) / 2, "kernel 3 smooths the noise");
			Check(smoothed.GetPixel(24, 22).R > 240, "the hot spot's edge stays");
			
			// An even size is rejected by the KernelSize setter, and the test expects the frame
			// drawn exactly as without the filter.
			Get<NumericUpDown>(form, "num_BS_kernel").Value = 4;
			Click(form, "btn_GetFrame_AsByteArray");
			Bitmap unfiltered = Picture(form, "PicBoxMain");
			Check(Enumerable.Range(0, Width).All(x => unfiltered.GetPixel(x, 10) == plain.GetPixel(x, 10)), "kernel 4 shows the unfiltered frame");
		}
		
		public static void FwSerialShowsValuesOrError()
		{
			MainForm form = Connected(Gradient);
			Click(form, "btn_GetSerialNumber");
			// The firmware and serial come from the header written by WriteFrames.
			Check(Text(form, "txt_FwSerial").Contains("Device FW: 1.2.3\r\nSerial: SN4711"), "firmware and serial of the file: " + Text(form, "txt_FwSerial"));
			
			form = OpenForm(null);
			Click(form, "btn_GetSerialNumber");
			// Without a frame file, the form appends an error message after a line break.
			Check(Text(form, "txt_FwSerial").StartsWith("\r\n") && Text(form, "txt_FwSerial").Length > 2, "an error message is appended when nothing is loaded");
		}
		
		public static void ClosingDisconnects()
		{
			MainForm form = OpenForm(WriteFrames(Gradient));
			Click(form, "btn_connectSeek");
			// The log box is fetched before Close and read afterwards.
			TextBox log = Get<TextBox>(form, "txt_dll_log");
			form.Close();
			Check(log.Text.Contains("Disconnect: OK"), "closing calls the camera's Disconnect");
			Check(!Get<Thread>(form, "_ThrStreaming").IsAlive, "closing stops the stream thread");
		}
		
		// Rules of Kernel_DrawImage: (value - min) * 256 / range, clamped to 0..255, in both modes.
		public static void ScalingClampsToByteRange()
		{
			MainForm form = Connected(Gradient);
			Click(form, "btn_GetFrame_AsByteArray");
			Bitmap raw = Picture(form, "PicBoxMain");
			// (31224 - 31021) * 256 / 307 = 169.28, truncated to 169.
			Check(raw.GetPixel(23, 22).R == 169, "a value inside the range scales to 0..255");
			// Pixel (0, 0) is 29001, below the window's minimum, and pixel (47, 43) is 33348,
			// above its maximum.
			Check(raw.GetPixel(0, 0).R == 0 && raw.GetPixel(47, 43).R == 255, "values beyond the window's range clamp to 0 and 255");
			
			Get<RadioButton>(form, "rad_CamTempMode").Checked = true;
			Click(form, "btn_GetFrame_AsByteArray");
			Bitmap temperature = Picture(form, "PicBoxMain");
			// Temperatures are floats, so one step of rounding difference is allowed.
			Check(Math.Abs(temperature.GetPixel(23, 22).R - 169) <= 1, "temperatures scale the same way");
			Check(temperature.GetPixel(0, 0).R == 0 && temperature.GetPixel(47, 43).R == 255, "temperatures clamp the same way");
			
			Get<RadioButton>(form, "rad_CamRawMode").Checked = true;
			Get<CheckBox>(form, "chk_AutoRange").Checked = false;
			// Assigning Value directly fires no Scroll handler, so both sliders keep 31220.
			Get<TrackBar>(form, "trackBar_max").Value = 31220;
			Get<TrackBar>(form, "trackBar_min").Value = 31220;
			Click(form, "btn_GetFrame_AsByteArray");
			// With min = max = 31220, the range becomes 10, and (31224 - 31220) * 256 / 10 =
			// 102.4, truncated to 102.
			Check(Picture(form, "PicBoxMain").GetPixel(23, 22).R == 102, "a range under 10 is widened to 10");
		}
	}
}
