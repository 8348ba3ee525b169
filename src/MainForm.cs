/*
 * Loads a camera assembly from the program folder by reflection, creates the exported type whose
 * name ends in "TCamera", and calls it through stored MethodInfo handles. Each grab returns a flat
 * array, which is reshaped into an [x, y] array sized by the reported resolution. In raw mode it
 * can then be corrected by an offset map. The frame is scaled to 0..255 and coloured through
 * 256-entry lookup tables that are filled from a gradient bitmap. For streaming, a background
 * thread repeatedly hands GetFrameAndDisplayIt to the UI thread with Invoke, so grabbing and
 * drawing run on the UI thread. The connect button's colour doubles as connection state, and the
 * calls must come in order: Init_Extern_Dll, then Connect_Camera, then grabs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using AForge.Imaging.Filters;
using JoeC_Thermovision;

namespace SeekThermal_Form
{
	public partial class MainForm : Form
	{
		// Last grabbed frames
		private ushort[,] _lastRawFrame;
		/// <summary>
		/// Both last-frame arrays are indexed [x, y] and sized by _dll_Resolution. Only the array
		/// for the selected mode is refreshed on a grab, so the other one can hold an older frame.
		/// </summary>
		private float[,] _lastTempFrame;
		
		// Offset map of the reference frame
		private short[,] CalOffsetMap;
		
		// Methods of the camera DLL
		private MethodInfo _dllMethod_Connect;
		private MethodInfo _dllMethod_Disconnect;
		private MethodInfo _dllMethod_GetTemperatures;
		private MethodInfo _dllMethod_GetRaw;
		private MethodInfo _dllMethod_GetResolution;
		private MethodInfo _dllMethod_GetCameraQuery;
		private MethodInfo _dllMethod_SendCameraCommand;
		
		/// <summary>
		/// Sensor size read at connect time: X is the width and Y the height of every frame array
		/// and of the drawn bitmap.
		/// </summary>
		private Point _dll_Resolution;
		/// <summary>
		/// Instance of the camera type; every MethodInfo above is invoked on it.
		/// </summary>
		private object _dll_CamObj;
		private System.Threading.Thread _ThrStreaming;
		
		/// <summary>
		/// Passed as the only argument to the camera's Connect and Disconnect methods.
		/// </summary>
		private string _dll_CameraInfoString = "";
		/// <summary>
		/// These flags make Init_Extern_Dll and Connect_Camera return early once they have
		/// succeeded. Disconnect_Camera clears only the connect flag, so a reconnect reuses the
		/// loaded assembly and instance.
		/// </summary>
		private bool _dll_init = false;
		private bool _dll_CamConnect = false;
		/// <summary>
		/// Set by the calibrate button and cleared by GetReferenceFrame once the offset map is
		/// built.
		/// </summary>
		private bool _GetRefFrame = false;
		/// <summary>
		/// _streaming keeps the stream loop going. _StreamThreadRunning is set by the thread itself
		/// and polled to see whether it started or stopped.
		/// </summary>
		private bool _streaming = false;
		private bool _StreamThreadRunning = false;
		
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Builds the palette maps for the initially checked palette before any frame is drawn.
			Kernel_DrawPalette();
		}
		
		
		// Form has been closed!
		void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops streaming and calls the camera's Disconnect before the form closes.
			Disconnect_Camera();
			
			if (_dll_CamObj != null) {
				_dll_CamObj = null;
			}
		}
		
		
		
		// Connect and stream / disconnect button
		void Btn_connectSeekClick(object sender, EventArgs e)
		{
			// LimeGreen means connected, so a click disconnects. Any other colour (Gainsboro,
			// Gold, or Red after a failure) starts a new connect attempt.
			if (btn_connectSeek.BackColor == Color.LimeGreen) {
				// Disconnect and untoogle the button
				Disconnect_Camera();
				btn_connectSeek.BackColor = Color.Gainsboro;
				
			} else {
				
				// Gold marks an attempt in progress. It becomes Red on a failed load or connect,
				// and LimeGreen on success.
				btn_connectSeek.BackColor = Color.Gold;
				
				// Load the CameraDLL
				if (!Init_Extern_Dll()) {
					
					// Initialisieren des Camera Objektes fehlgeschlagen
					btn_connectSeek.BackColor = Color.Red;
					return;
				}
				
				// Connect Camera
				if (!Connect_Camera()) {
					
					// Fehler beim Verbinden der Camera
					btn_connectSeek.BackColor = Color.Red;
					return;
				}
				
				// Alles ok
				btn_connectSeek.BackColor = Color.LimeGreen;
				// Repaints the button now, before the streaming start below sleeps on the UI
				// thread.
				btn_connectSeek.Refresh();
				
				// Statt Screenshot wird Streaming gestartet
				Btn_GetProcByteStreamingClick(null, null);
			}
		}
		
		// Get Camera Frame
		void Btn_GetFrame_AsByteArrayClick(object sender, EventArgs e)
		{
			// No connection check here. If the method handles are unset, the grab helpers catch
			// the error and return null, so nothing is drawn.
			GetFrameAndDisplayIt();
		}
		
		
		// Start Streaming Thread / Stop
		void Btn_GetProcByteStreamingClick(object sender, EventArgs e)
		{
			// Streaming needs a connected camera, judged by the connect button being LimeGreen.
			if (btn_connectSeek.BackColor != Color.LimeGreen) {
				return;
			}
			
			if (_streaming == true) {
				
				_streaming = false;
				// Abort ends the thread at once rather than waiting for the loop to see _streaming
				// set to false.
				_ThrStreaming.Abort();
				btn_GetProcByteStreaming.Text = "Start Streaming";
				btn_GetProcByteStreaming.BackColor = Color.Gainsboro;

			} else {
				_ThrStreaming = new System.Threading.Thread(Streaming);
				_streaming = true;
				
				_ThrStreaming.Start();
				
				// Abfrage des erfolgs
				System.Threading.Thread.Sleep(100);
				// The thread sets this flag as its first step. After the 100 ms wait, Red means it
				// had not reported running yet.
				if (_StreamThreadRunning == true) {
					btn_GetProcByteStreaming.Text = "Stop Streaming";
					btn_GetProcByteStreaming.BackColor = Color.LimeGreen;
				} else {
					btn_GetProcByteStreaming.Text = "Start Streaming";
					btn_GetProcByteStreaming.BackColor = Color.Red;
				}

			}
		}
		
		/// <summary>
		/// Kalibrieren:
		/// Setzt das flag, dass im nächsten camera-frame
		/// eine Korrekturkarte erstellt wird.
		/// </summary>
		void Btn_CalibrateClick(object sender, EventArgs e)
		{
			// The next raw frame consumes the flag. Checking the box ensures that frame reaches
			// the correction step in GetFrameAndDisplayIt.
			_GetRefFrame = true;
			chk_useRefFrame.Checked = true;
		}
		
		// MouseMove im PictureBox: Schreibe Ausgabe in Label
		void PicBoxMainMouseMove(object sender, MouseEventArgs e)
		{
			if (rad_CamRawMode.Checked == true) {
				if (_lastRawFrame == null) {
					return;
				}
				
				// Scales the mouse position by control size over sensor size. For example, X = 300
				// in a 613-wide box with a 200-wide sensor gives 300 / 613 * 200 = 97.9, truncated
				// to 97. An index outside the frame throws, and the catch shows the placeholder
				// text.
				int coordX = (int)(((float)e.X / PicBoxMain.Width) * _dll_Resolution.X);
				int coordY = (int)(((float)e.Y / PicBoxMain.Height) * _dll_Resolution.Y);

				txt_mousePos.Text = coordX.ToString() + "x" + coordY.ToString();
				try {
					txt_mouseValue.Text = _lastRawFrame[coordX, coordY].ToString();
				} catch (Exception) {
					txt_mouseValue.Text = "xxx";
				}
				
			}
			
			// Same mapping as raw mode, read from the last temperature frame.
			if (rad_CamTempMode.Checked == true) {
				
				if (_lastTempFrame == null) {
					return;
				}
				
				int coordX = (int)(((float)e.X / PicBoxMain.Width) * _dll_Resolution.X);
				int coordY = (int)(((float)e.Y / PicBoxMain.Height) * _dll_Resolution.Y);

				txt_mousePos.Text = coordX.ToString() + "x" + coordY.ToString();
				try {
					txt_mouseValue.Text = _lastTempFrame[coordX, coordY].ToString();
				} catch (Exception) {
					txt_mouseValue.Text = "xxx";
				}
			}
		}
		

		
		/// <summary>
		/// Create the image
		/// </summary>
		private Bitmap Kernel_DrawImage ()
		{
			
			// Returns a 2x2 placeholder when the selected mode has no frame yet.
			if (_lastRawFrame == null && rad_CamRawMode.Checked == true) {
				return new Bitmap(2, 2);

			} else if (_lastTempFrame == null && rad_CamTempMode.Checked == true) {
				return new Bitmap(2, 2);
			}
			
			PixelData pixelData = new PixelData();

			
			// The bitmap is locked for the pixel loops below and unlocked before it is filtered or
			// returned.
			UnsafeBitmap unsafeBitmap = new UnsafeBitmap(_dll_Resolution.X, _dll_Resolution.Y);
			unsafeBitmap.LockBitmap();
			

			if (rad_CamRawMode.Checked == true) {
				
				// Hier kalibiert man die Farben...
				ushort max, min, range;
				
				if (chk_AutoRange.Checked == true) {
					// Scans only pixels at least 20 from each edge: for a 100x80 frame, x = 20..79
					// and y = 20..59. If either side is 40 or less, the window is empty and min
					// stays 65535 with max 0. The ushort cast below then gives 1, which the floor
					// raises to 10.
					min = UInt16.MaxValue;
					max = UInt16.MinValue;
					ushort tmpVal;

					// Find MaxMin based on slided 20pixel window -> cutt out noise
					for (int y = 20; y < (_dll_Resolution.Y - 20); y++) {
						for (int x = 20; x < (_dll_Resolution.X - 20); x++) {
							tmpVal =  _lastRawFrame[x,y];
							if (tmpVal < min) {
								min = tmpVal;
							}
							if (tmpVal > max) {
								max = tmpVal;
							}
						}
					}
					txt_FrameInfos.Text = ("Max/Min: " + max + "/" + min+ "\r\nRange: " + (max - min));
				
				
				} else {
					// The scroll handlers keep the min slider at or below the max slider.
					max = (ushort)trackBar_max.Value;
					min = (ushort)trackBar_min.Value;
				}
				range = (ushort)(max - min);

				// A floor of 10 avoids dividing by zero on a flat image.
				if (range < 10) { range = 10;}
				
				
				for (int y = 0 ; y < _dll_Resolution.Y ; y++) {
					
					for (int x = 0 ; x < _dll_Resolution.X ; x++) {
						
						int tmpValue = _lastRawFrame[x, y];
						// Maps min to 0 and max to 256, then clamps to 255. For example, min
						// 14000, range 400 and value 14200 give 200 * 256 / 400 = 128. Values
						// below min come out at 0 or below and are clamped to 0.
						tmpValue = ((tmpValue - min) * 256) / range;
						if (tmpValue < 0) { tmpValue = 0;}
						if (tmpValue > 255) { tmpValue = 255;}
						
						// Palette 1 (grayscale), or 0 before any palette is built, uses the value
						// directly. Palettes 2 to 4 read the lookup maps.
						if (lastPalette > 1) {
							pixelData.red = map_r[tmpValue];
							pixelData.green = map_g[tmpValue];
							pixelData.blue = map_b[tmpValue];
						} else {
							pixelData.red   = (byte)tmpValue;
							pixelData.green = (byte)tmpValue;
							pixelData.blue  = (byte)tmpValue;
						}
						unsafeBitmap.SetPixel(x, y, pixelData);
					}
				}
				
			}
			
			
			
			
			// Temperature mode
			if (rad_CamTempMode.Checked == true) {
				
				// Hier kalibiert man die Farben...
				float maxTemp;
				// Temperature mode always auto-ranges over the same inset window and never reads
				// the sliders.
				float minTemp = 65535f;
				maxTemp = -65535f;
				
				float rangeTemp;
				
				
				float tmpVal;

				// Find MaxMin based on slided 20pixel window -> cutt out noise
				for (int y = 20; y < (_dll_Resolution.Y - 20); y++) {
					for (int x = 20; x < (_dll_Resolution.X - 20); x++) {
						tmpVal =  _lastTempFrame[x,y];
						if (tmpVal < minTemp) {
							minTemp = tmpVal;
						}
						if (tmpVal > maxTemp) {
							maxTemp = tmpVal;
						}
					}
				}
				txt_FrameInfos.Text = ("Max/Min: " + Math.Round(maxTemp, 1) + "/" + Math.Round(minTemp,1)+ "\r\nRange: " + Math.Round((maxTemp - minTemp), 1));
				
				
				rangeTemp = maxTemp - minTemp;

				// A span under 1 is widened to 1 to avoid dividing by zero.
				if (rangeTemp < 1) { rangeTemp = 1;}
				
				
				for (int y = 0 ; y < _dll_Resolution.Y ; y++) {
					
					for (int x = 0 ; x < _dll_Resolution.X ; x++) {
						
						// Scale the image to 0-255
						int tmpValue = (int)((_lastTempFrame[x, y] - minTemp) * 256.0F / rangeTemp);
						// For example, min 20.0, range 10.0 and value 25.0 give 5.0 * 256 / 10.0 =
						// 128. The int cast truncates before the clamps run.
						if (tmpValue < 0) { tmpValue = 0;}
						if (tmpValue > 255) { tmpValue = 255;}
						
						if (lastPalette > 1) {
							pixelData.red = map_r[tmpValue];
							pixelData.green = map_g[tmpValue];
							pixelData.blue = map_b[tmpValue];
						} else {
							pixelData.red   = (byte)tmpValue;
							pixelData.green = (byte)tmpValue;
							pixelData.blue  = (byte)tmpValue;
						}
						unsafeBitmap.SetPixel(x, y, pixelData);
					}
				}
			}
			
			
			// Unlocked before the bitmap is cloned, filtered or returned.
			unsafeBitmap.UnlockBitmap();

			
			
			// Do filtering:
			try {
				// The numeric controls allow decimals, but the int casts drop them, so 2.75
				// becomes 2. Any exception from the filter falls through to the unfiltered bitmap.
				if (chk_BilatSmooth.Checked) {
					BilateralSmoothing filter = new BilateralSmoothing();
					filter.KernelSize = (int)num_BS_kernel.Value;
					filter.SpatialFactor = (int)num_BS_SpartFact.Value;
					filter.SpatialPower = (int)num_BS_SpartPow.Value;

					// The filter runs on a clone, and the filtered copy is what gets displayed.
					Bitmap clone = (Bitmap)unsafeBitmap.Bitmap.Clone();
					Bitmap filtered = filter.Apply(clone);
					clone.Dispose();
					unsafeBitmap.Bitmap.Dispose();
					return filtered;
				}
			} catch (Exception) {}
			return unsafeBitmap.Bitmap;
		}
		
		
		private bool Init_Extern_Dll ()
		{
			try {
				// Loads only once; later calls return true without touching the file.
				if (_dll_init == true) { return true;}
				
				// The assembly must sit in the program's startup folder.
				const string Thermal_DLL = "\\TC_SeekThermal.dll";
				
				string DllFilePfad = Application.StartupPath + Thermal_DLL;
				
				if (!File.Exists(DllFilePfad)) {
					MessageBox.Show ("DLL dont exist");
					return false;
				}
				
				txt_dll_log.Text = "Load Dll...";
				// Load DLL-Bytes
				FileStream FS_DLL = new FileStream(DllFilePfad, FileMode.Open, FileAccess.Read);
				BinaryReader BR_DLL = new BinaryReader(FS_DLL);
				// The bytes are read and the file closed before Assembly.Load(byte[]) loads the
				// assembly from memory.
				byte[] By_DLL = BR_DLL.ReadBytes((int)(FS_DLL.Length));
				BR_DLL.Close();
				
				FS_DLL.Close();
				
				// load DLL from File
				Assembly AsT_DLL = System.Reflection.Assembly.Load(By_DLL);
				txt_dll_log.Text = txt_dll_log.Text + "\r\n Search Class...";
				
				// seek for TCamera class, cause there might be more classes
				Type TypeTCam = null;
				// Takes the first exported type whose simple name ends with "TCamera". If several
				// match, the enumeration order decides which one.
				foreach ( var item in AsT_DLL.GetExportedTypes()) {
					
					if (item.Name.EndsWith("TCamera") == true) {
						TypeTCam = item;
						break;
					}
				}
				
				if (TypeTCam == null) {
					MessageBox.Show ("Class in DLL not found");
					return false;
				}
				txt_dll_log.Text = txt_dll_log.Text + "\r\n Search Functions...";
				
				// Create an instance of the required class
				_dll_CamObj = Activator.CreateInstance(TypeTCam);
				
				// Read Method - connect to device
				_dllMethod_Connect = TypeTCam.GetMethod("Connect");
				
				// Read Method - disconnect from device
				_dllMethod_Disconnect = TypeTCam.GetMethod("Disconnect");
				
				// GetMethod returns null when no public method has the name. That null only fails
				// at the later Invoke, inside each caller's try block.
				_dllMethod_SendCameraCommand = TypeTCam.GetMethod("SendCommand");
				
				// Read Method - Get Temperature frame
				_dllMethod_GetTemperatures = TypeTCam.GetMethod("Get_ThermalFrame");
				
				// Read Method - Get Raw frame
				_dllMethod_GetRaw = TypeTCam.GetMethod("Get_RawFrame");
				
				// Read Method - Get Resolution
				_dllMethod_GetResolution = TypeTCam.GetMethod("Get_Resolution");

				
				// Get DeviceInfos: Serial, FW...
				_dllMethod_GetCameraQuery = TypeTCam.GetMethod("SendQuery");
				
				
				txt_dll_log.Text = txt_dll_log.Text + "\r\n Init done...";
				
				// Set only after every lookup has run. A failure part-way leaves it false, so the
				// next click repeats the whole load.
				_dll_init = true;
				
				return true;

				
			} catch (Exception exc) {
				
				txt_dll_log.Text = txt_dll_log.Text + "\r\n Error:\r\n" + exc.Message;
				
				MessageBox.Show (exc.Message, "Error Init_Extern_Dll()");
				return false;
			}
		}
		
		private bool Connect_Camera ()
		{
			// Connect to Device
			try {
				// Requires a loaded assembly, and returns true at once when already connected.
				if (_dll_init == false) { return false;}
				if (_dll_CamConnect == true) { return true;}
				
				// Any CamResponse other than OK fails the connect and leaves the flag false.
				CamResponse con = (CamResponse)_dllMethod_Connect.Invoke(_dll_CamObj, new object[] { _dll_CameraInfoString });
				
				txt_dll_log.Text = txt_dll_log.Text + "\r\nConnect: " + con.ToString();
				
				if (con != CamResponse.OK) {
					return false;
				}
				
				txt_dll_log.Text = txt_dll_log.Text + "\r\n Get Resolution...";
				
				// The resolution is read once per connection. A zero width or height fails the
				// connect, because every frame array and bitmap is sized from it.
				_dll_Resolution = (Point)_dllMethod_GetResolution.Invoke(_dll_CamObj, null);
				
				if (_dll_Resolution.X == 0 || _dll_Resolution.Y == 0) {
					MessageBox.Show ("Camera Resolution fail: " + _dll_Resolution.ToString());
					return false;
				}
				
				txt_dll_log.Text = txt_dll_log.Text + "\r\n" + _dll_Resolution.ToString();
				
				_dll_CamConnect = true;
				return true;
				
			} catch (Exception exc) {
				
				txt_dll_log.Text = txt_dll_log.Text + "\r\n Error:\r\n" + exc.Message;
				MessageBox.Show (exc.Message, "Error Connect_Camera()");
				return false;
			}
		}
		void Disconnect_Camera()
		{
			try {
				// The flag is cleared first. After Abort, the code polls up to 1000 times at 10 ms
				// (about 10 s at most) until the thread reports stopped or is no longer alive.
				_dll_CamConnect = false;
				// Abort streamuing thread
				if (_ThrStreaming != null) {
					_streaming = false;
					_ThrStreaming.Abort();
					int max = 1000;
					while (max > 0) {
						max--;
						if (_StreamThreadRunning == false) {
							break;
						}
						if(_ThrStreaming.IsAlive == false) {
							break;
						}
						System.Threading.Thread.Sleep(10);
					}
					btn_GetProcByteStreaming.BackColor = Color.Gainsboro;

				}
				
				// Without a loaded assembly there is no Disconnect method to call.
				if (_dll_init == false) { return;}
				CamResponse con = (CamResponse)_dllMethod_Disconnect.Invoke(_dll_CamObj, new object[] { _dll_CameraInfoString });
				txt_dll_log.Text = txt_dll_log.Text + "\r\nDisconnect: " + con.ToString();
				
			} catch (Exception exc) {
				
				txt_dll_log.Text = txt_dll_log.Text + "\r\n Error:\r\n" + exc.Message;
			}
		}
		
		
		/// <summary>
		/// Iterates over the flat arrray and creates a 2d array.
		/// </summary>
		private ushort[,] GetRawFrame()
		{
			try {
				
				// Any failure, such as an unset handle or a wrong return type, is caught and
				// returns null.
				ushort[] GrabedRawFrame = (ushort[])_dllMethod_GetRaw.Invoke(_dll_CamObj, null);
				
				if (GrabedRawFrame == null) {
					return null;
				}
				
				// Create a 2d Array
				ushort[,] rawFrame2D = new ushort[_dll_Resolution.X, _dll_Resolution.Y];

				// iterates over the flat arrray and creates a 2d array.
				int x = 0;
				int y = 0;
				// Fills row by row, so element i goes to x = i % width and y = i / width. For
				// example, width 4 and i = 9 give (1, 2). Elements past width * height are
				// skipped, and a short array leaves the rest at zero.
				for (int i = 0; i < GrabedRawFrame.Length; i++) {
					rawFrame2D[x, y] = GrabedRawFrame[i];
					x++;
					if (x == _dll_Resolution.X) {
						y++;
						x = 0;
						if (y == _dll_Resolution.Y) {
							break;
						}
					}
				}
				
				return rawFrame2D;
				
			} catch (Exception) {}
			return null;
		}
		
		private float[,] GetTempFrame()
		{
			try {
				
				// Same reshaping and null-on-failure behaviour as GetRawFrame, for the float
				// frame.
				float[] GrabedTempFrame = (float[])_dllMethod_GetTemperatures.Invoke(_dll_CamObj, null);
				
				if (GrabedTempFrame == null) {
					return null;
				}
				
				// Create a 2d Array
				float[,] TempFrame2D = new float[_dll_Resolution.X, _dll_Resolution.Y];

				// iterates over the flat arrray and creates a 2d array.
				int x = 0;
				int y = 0;
				for (int i = 0; i < GrabedTempFrame.Length; i++) {
					TempFrame2D[x, y] = GrabedTempFrame[i];
					x++;
					if (x == _dll_Resolution.X) {
						y++;
						x = 0;
						if (y == _dll_Resolution.Y) {
							break;
						}
					}
				}
				
				return TempFrame2D;
				
			} catch (Exception) {}
			return null;
		}
		
		/// <summary>
		/// Einmal bei stehender Kamera ein Frame als Referenz
		/// sichern. Dieser wird als FFC genutzt um kalte/defekte
		/// Pixel auszugleichen.
		/// </summary>
		private void GetReferenceFrame()
		{
			// Builds the offset map as each raw value minus the mean of the inset window. For
			// example, mean 14000 and pixel 14150 store 150.
			CalOffsetMap = new short[_dll_Resolution.X, _dll_Resolution.Y];
			
			Int64 mean = 0;
			int  count = 0;
			
			// Start & End abschneiden von 20 Pixel
			for (int y = 20; y < (_dll_Resolution.Y - 20); y++) {
				for (int x = 20; x < (_dll_Resolution.X - 20); x++) {
					mean += _lastRawFrame[x,y];
					count++;
				}
			}

			int mean32 = (int)(mean / count);

			
			for (int y = 0; y < _dll_Resolution.Y; y++) {
				for (int x = 0; x < _dll_Resolution.X; x++) {
					
					// A ushort minus the mean always lies in -65535..65535, so the clamps keep it
					// within short.
					int tmp = _lastRawFrame[x,y] - mean32;
					
					//Clamp auf short
					if (tmp < Int16.MinValue) {
						tmp = Int16.MinValue;
					}
					if (tmp > Int16.MaxValue) {
						tmp = Int16.MaxValue;
					}
					
					//  Eintragen in Offsetmap
					CalOffsetMap[x,y] = (short)tmp;
				}
			}
			// Cleared so one calibration request builds exactly one map.
			_GetRefFrame = false;
		}

		
		private void GetFrameAndDisplayIt()
		{
			if (rad_CamRawMode.Checked == true) {
				
				_lastRawFrame = GetRawFrame();
				
				if (_lastRawFrame == null) {
					return;
				}
				
				// Apply Reference frame
				if (chk_useRefFrame.Checked == true)  {
					
					// Get current frame to substract
					if (_GetRefFrame == true) {
						// Runs on the uncorrected frame before the subtraction below, so the map
						// comes from raw values.
						GetReferenceFrame();
					}
					
					// substract values
					if (CalOffsetMap != null) {
						// Subtracts the offset and clamps to the ushort range. On the reference
						// frame, 14150 - 150 returns every pixel to the mean 14000.
						for (int y = 0; y < _dll_Resolution.Y; y++) {
							for (int x = 0; x < _dll_Resolution.X; x++) {

								int tmpVal = _lastRawFrame[x,y] - CalOffsetMap[x,y];
								
								if (tmpVal < 0) { tmpVal = 0;}
								if (tmpVal > UInt16.MaxValue) { tmpVal = UInt16.MaxValue;}
								_lastRawFrame[x,y] = (ushort)tmpVal;
							}
						}
					}
				}
			}
			
			// Temperature frames get no reference correction.
			if (rad_CamTempMode.Checked == true) {
				
				_lastTempFrame = GetTempFrame();
				
				if (_lastTempFrame == null) {
					return;
				}
			}
			
			
			Image lastImage = PicBoxMain.Image;
			PicBoxMain.Image = Kernel_DrawImage();
			if (lastImage != null) { lastImage.Dispose();}
			// DoEvents processes pending window messages between frames, since streaming keeps the
			// UI thread busy with back-to-back Invokes.
			Application.DoEvents();
			
		}
		
		
		private void Streaming()
		{
			_StreamThreadRunning = true;
			while (_streaming == true) {
				// Invoke blocks until the UI thread finishes the frame, so only one frame is in
				// progress at a time.
				this.Invoke(new Action(GetFrameAndDisplayIt));
			}
			_StreamThreadRunning = false;
		}
		
		// Update max trckbar
		void TrackBar_maxScroll(object sender, EventArgs e)
		{
			// Dragging max below min pulls min down with it, keeping min at or below max for
			// manual scaling.
			if (trackBar_min.Value > trackBar_max.Value) {
				trackBar_min.Value = trackBar_max.Value;
			}
			
			label_ScaleValues.Text = "MaxValue: " + trackBar_max.Value.ToString() +
									"\r\nMinValue: " + trackBar_min.Value.ToString();
		}
		// Update min trckbar
		void TrackBar_minScroll(object sender, EventArgs e)
		{
			// Dragging min above max pushes max up with it.
			if (trackBar_min.Value > trackBar_max.Value) {
				trackBar_max.Value = trackBar_min.Value;
			}
			label_ScaleValues.Text = "MaxValue: " + trackBar_max.Value.ToString() +
									"\r\nMinValue: " + trackBar_min.Value.ToString();
		}
		
		/// <summary>
		/// Selecting another radio button
		/// save the map of the palette in the maps
		/// </summary>
		void Rad_Pal_All_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for both the old and the new button. The early return in
			// Kernel_DrawPalette makes the second call do nothing.
			Kernel_DrawPalette();
		}
		
		
		/// <summary>
		/// Color change of the 2 panels of the apllette radio button
		/// </summary>
		void panel_PalColAllClick(object sender, EventArgs e)
		{
			// Checking the self-defined button redraws only if it was not already selected. The
			// explicit redraw covers the case where it already was.
			if (colorDialog1.ShowDialog() == DialogResult.OK) {
				(sender as Panel).BackColor = colorDialog1.Color;
				rad_Pal_SelfDual.Checked = true;
				
				draw_dual_palette(panel_PalCol1.BackColor, panel_PalCol2.BackColor);
				
			}
		}
		
		// Map array for selected Palette
		private byte[] map_r = new byte[256];
		private byte[] map_g = new byte[256];
		private byte[] map_b = new byte[256];

		/// <summary>
		/// Starts at 0, so the first call with a palette checked always builds the maps.
		/// </summary>
		private byte lastPalette = 0;
		
		private void Kernel_DrawPalette()
		{
			byte ActPalette = 0;
			
			if (rad_Pal_Grayscale.Checked == true) {
				ActPalette = 1;
			}
			
			if (rad_Pal_Ironbow.Checked == true) {
				ActPalette = 2;
			}
			
			if (rad_Pal_Rainbow.Checked == true) {
				ActPalette = 3;
			}
			
			if (rad_Pal_SelfDual.Checked == true) {
				ActPalette = 4;
			}
			
			
			// Skips rebuilding when the selection has not changed.
			if (lastPalette == ActPalette) {
				return;
			}
			lastPalette = ActPalette;
			
			switch (lastPalette) {
					
				case 1:
					// White->Black
					draw_dual_palette(Color.White, Color.Black);
					break;
					
				case 2:
					// Ironbow
					draw_IronBow_palette();
					break;
					
				case 3:
					draw_rainbow_palette();
					break;
					
				case 4:
					// Self defined Color Palette
					draw_dual_palette(panel_PalCol1.BackColor, panel_PalCol2.BackColor);
					break;
					
				default:
					return;
			}
			
		}
		
		private void draw_dual_palette(Color Hot_Col, Color Cold_Col)
		{
			// The hot colour fills the top of a 30x256 strip and the cold colour the bottom.
			Farbscala = new Bitmap(30, 256);	// X,Y
			
			Graphics grah = Graphics.FromImage(Farbscala);
			
			Rectangle rect = new Rectangle(0,0,30,256);
			LinearGradientBrush grad = new LinearGradientBrush(rect, Hot_Col, Cold_Col, LinearGradientMode.Vertical);
			
			
			grah.FillRectangle(grad, rect);
			grah.Dispose();
			grad.Dispose();
			
			
			
			
			
			
			Color pix;
			for (int i = 0; i < 256 ; i++) {
				// Index i reads row 255 - i, so map index 0 is the bottom (cold) end and 255 the
				// top (hot) end.
				pix = Farbscala.GetPixel(1, 255-i);
				
				map_r[i] = pix.R;
				map_g[i] = pix.G;
				map_b[i] = pix.B;
			}
			Image lastStrip = PicBoxPalette.Image;
			PicBoxPalette.Image = Farbscala;
			if (lastStrip != null) { lastStrip.Dispose();}
		}
		
		
		/// <summary>
		/// Most recent palette strip, also shown beside the image in PicBoxPalette.
		/// </summary>
		private Bitmap Farbscala;
		
		private void draw_IronBow_palette()
		{
			Farbscala = new Bitmap(30, 256);	// X,Y
			
			Graphics grah = Graphics.FromImage(Farbscala);
			
			Rectangle rect = new Rectangle(0,0,30,256);
			LinearGradientBrush grad = new LinearGradientBrush(rect, Color.Red, Color.Blue, LinearGradientMode.Vertical);
			
			// IronBow palette
			ColorBlend cb = new ColorBlend();

			// InterpolationColors replaces the brush's Red/Blue end colours. Positions run from 0
			// at the top (White) to 1 at the bottom (Black).
			cb.Colors = new Color[]{ Color.White,
									 Color.Yellow,
									 Color.Orange,
									 Color.Crimson,
									 Color.DarkViolet,
									 Color.MediumBlue,
									 Color.Black};

			float[] arr = new float[7];

			arr[0] = 0.0f;
			arr[1] = 0.2f;
			arr[2] = 0.3f;
			arr[3] = 0.5f;
			arr[4] = 0.7f;
			arr[5] = 0.9f;
			arr[6] = 1.0f;

			cb.Positions = arr;
			grad.InterpolationColors = cb;
			
			
			grah.FillRectangle(grad, rect);
			grah.Dispose();
			grad.Dispose();
			
			
			Color pix;
			for (int i = 0; i < 256 ; i++) {
				pix = Farbscala.GetPixel(1, 255-i);
				
				map_r[i] = pix.R;
				map_g[i] = pix.G;
				map_b[i] = pix.B;
			}
			Image lastStrip = PicBoxPalette.Image;
			PicBoxPalette.Image = Farbscala;
			if (lastStrip != null) { lastStrip.Dispose();}
		}
		
		private void draw_rainbow_palette()
		{
			Farbscala = new Bitmap(30, 256);	// X,Y
			
			Graphics grah = Graphics.FromImage(Farbscala);
			
			Rectangle rect = new Rectangle(0,0,30,256);
			LinearGradientBrush grad = new LinearGradientBrush(rect, Color.Red, Color.Blue, LinearGradientMode.Vertical);
			
			// Rainbowpalette
			ColorBlend cb = new ColorBlend();

			cb.Colors = new Color[]{ Color.White,
									 Color.White,
									 Color.Red,
									 Color.Gold,
									 Color.Yellow,
									 Color.LimeGreen,
									 Color.DodgerBlue,
									 Color.DarkBlue,
									 Color.Black,
									 Color.Black};

			float[] arr = new float[10];
			
			arr[0] = 0.0f;
			arr[9] = 1.0f;
			// The inner stops are (t - 0.75) / 7.5 for t = 1..8: 0.033, 0.167, 0.3, 0.433, 0.567,
			// 0.7, 0.833 and 0.967. The repeated White and Black give flat ends about 3% long.
			for (float t = 1; t < 9; t++) {
				arr[(int)t] = (float)((t - 0.75) / 7.5);
			}
			
			cb.Positions = arr;
			grad.InterpolationColors = cb;
			
			
			grah.FillRectangle(grad, rect);
			grah.Dispose();
			grad.Dispose();
			
			
			
			
			Color pix;
			for (int i = 0; i < 256 ; i++) {
				pix = Farbscala.GetPixel(1, 255-i);
				
				map_r[i] = pix.R;
				map_g[i] = pix.G;
				map_b[i] = pix.B;
			}
			Image lastStrip = PicBoxPalette.Image;
			PicBoxPalette.Image = Farbscala;
			if (lastStrip != null) { lastStrip.Dispose();}
			
		}

		void btn_GetSerialNumber_Click(object sender, EventArgs e)
		{
			try {
				// Queries the "FW" and "SER" keys and appends both to the text box. On any
				// failure, such as no loaded assembly, it appends the exception message instead.
				string _fw = (string)_dllMethod_GetCameraQuery.Invoke(_dll_CamObj, new object[] { "FW" });
				string _serial = (string)_dllMethod_GetCameraQuery.Invoke(_dll_CamObj, new object[] { "SER" });
			
				txt_FwSerial.Text += String.Format("Device FW: {0}\r\nSerial: {1}", _fw, _serial);
			} catch (Exception exp) {
				txt_FwSerial.Text = txt_FwSerial.Text + "\r\n" + exp.Message;
				
			}

		}
	}
}
