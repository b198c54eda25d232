// Stand-in for the Xamarin.Forms.BaiduMaps library (Baidu map control for Xamarin.Forms), which no
// package registry serves here. Only the members the app calls. No map is drawn: the screen shows the
// map as text through Center, ZoomLevel and Pins.
// Screen hooks: Map.SendLoaded() raises Loaded (the map finished loading);
//               Pin.SendClicked() raises Clicked (the user tapped the pin).
// The device position comes from the setting DALVATO_DEVICE_POSITION="lat,lon" (see LocationService).
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;

namespace Xamarin.Forms.BaiduMaps
{
    public class Map : View
    {
        private Coordinate center;
        private float zoomLevel;

        public Map()
        {
            LocationService = new LocationService();
            Projection = new Projection(this);
        }

        public Coordinate Center
        {
            get { return center; }
            set { center = value; OnPropertyChanged(); }
        }

        public float ZoomLevel
        {
            get { return zoomLevel; }
            set { zoomLevel = value; OnPropertyChanged(); }
        }

        public bool ShowScaleBar { get; set; }

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public LocationService LocationService { get; }

        public Projection Projection { get; }

        public event EventHandler Loaded;

        /// <summary>Screen hook: the map has loaded.</summary>
        public void SendLoaded()
        {
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Coordinate
    {
        public Coordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    /// <summary>Converts a point on the map view (device units from its top-left) to a coordinate.</summary>
    public class Projection
    {
        private readonly Map map;

        public Projection(Map map)
        {
            this.map = map;
        }

        // Web Mercator with 256-unit tiles: the view's middle is the map's Center.
        public Coordinate ToCoordinate(Point point)
        {
            double worldSize = 256 * Math.Pow(2, map.ZoomLevel);
            double cx = (map.Center.Longitude + 180) / 360 * worldSize;
            double sin = Math.Sin(map.Center.Latitude * Math.PI / 180);
            double cy = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * worldSize;
            double x = cx + point.X - Math.Max(map.Width, 0) / 2;
            double y = cy + point.Y - Math.Max(map.Height, 0) / 2;
            double lon = x / worldSize * 360 - 180;
            double lat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / worldSize))) * 180 / Math.PI;
            return new Coordinate(lat, lon);
        }
    }

    public class Pin
    {
        public string Title { get; set; }
        public Coordinate Coordinate { get; set; }
        public bool Animate { get; set; }
        public bool Draggable { get; set; }
        public bool Enabled3D { get; set; }
        public XImage Image { get; set; }
        public object Tag { get; set; }

        public event EventHandler<EventArgs> Clicked;

        /// <summary>Screen hook: the user tapped this pin.</summary>
        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A pin's picture, kept as the stream it was made from.</summary>
    public class XImage
    {
        public Stream Stream { get; private set; }

        public static XImage FromStream(Stream stream)
        {
            return new XImage { Stream = stream };
        }
    }

    /// <summary>
    /// Reports the device position, read from the setting DALVATO_DEVICE_POSITION ("lat,lon").
    /// Start() raises LocationUpdated with it, or Failed when the setting is unset or unparsable.
    /// </summary>
    public class LocationService
    {
        public event EventHandler<LocationUpdatedEventArgs> LocationUpdated;
        public event EventHandler<EventArgs> Failed;

        public void Start()
        {
            var parts = (Environment.GetEnvironmentVariable("DALVATO_DEVICE_POSITION") ?? "").Split(',');
            double lat, lon;
            if (parts.Length == 2
                && double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lon))
                LocationUpdated?.Invoke(this, new LocationUpdatedEventArgs(new Coordinate(lat, lon)));
            else
                Failed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class LocationUpdatedEventArgs : EventArgs
    {
        public LocationUpdatedEventArgs(Coordinate coordinate)
        {
            Coordinate = coordinate;
        }

        public Coordinate Coordinate { get; }
    }
}
