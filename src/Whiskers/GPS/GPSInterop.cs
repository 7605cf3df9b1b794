/*
 * Declares the fix enums, the delegates and argument types for device-state and location events,
 * and a two-int time structure laid out for native interop.
 */
using System.Runtime.InteropServices;

namespace Whiskers.GPS
{
	#region Enums

	internal enum FixSelection : int
	{
		Unknown = 0,
		Auto = 1,
		Manual = 2,
	}

	internal enum FixType : int
	{
		Unknown = 0,
		XyD = 1,
		XyzD = 2,
	}

	internal enum FixQuality : int
	{
		Unknown = 0,
		Gps = 1,
		DGps = 2,
	} ;
	
	#endregion

	#region Public events
	
   	public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedEventArgs args);

	public delegate void LocationChangedEventHandler(object sender, LocationChangedEventArgs args);	

	public class DeviceStateChangedEventArgs : System.EventArgs
	{
	}

	public class LocationChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Both values are stored as given, with no range check, so out-of-range degrees reach
		/// handlers unchanged.
		/// </summary>
		public LocationChangedEventArgs(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		/// <summary>Degrees, as GPSPlot.ImageFromCardinal takes them.</summary>
		public double Latitude { get; }
		public double Longitude { get; }
	}
	
	#endregion

	#region Structures

	/// <summary>
	/// Sequential layout with Pack = 1 keeps the low half before the high half with no padding,
	/// giving eight bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)] 
	internal struct FileTime 
	{
		int 	dwLowDateTime; 
		int 	dwHighDateTime; 
	} ; 
	
	#endregion

}
