// Stands in for Xamarin.Forms.Maps: Position, Distance, MapSpan, Pin and Map (keeps the region it was moved to; no drawing).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    public struct Position : IEquatable<Position>
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90.0), 90.0);
            Longitude = Math.Min(Math.Max(longitude, -180.0), 180.0);
        }
        public double Latitude { get; }
        public double Longitude { get; }
        public bool Equals(Position o) => Latitude == o.Latitude && Longitude == o.Longitude;
        public override bool Equals(object obj) => obj is Position p && Equals(p);
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
        public static bool operator ==(Position a, Position b) => a.Equals(b);
        public static bool operator !=(Position a, Position b) => !a.Equals(b);
    }

    public struct Distance : IComparable<Distance>
    {
        const double MetersPerMile = 1609.344;
        public Distance(double meters) { Meters = meters; }
        public double Meters { get; }
        public double Miles => Meters / MetersPerMile;
        public double Kilometers => Meters / 1000;
        public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);
        public static Distance FromMeters(double meters) => new Distance(meters);
        public static Distance FromKilometers(double kilometers) => new Distance(kilometers * 1000);
        public int CompareTo(Distance other) => Meters.CompareTo(other.Meters);
    }

    public sealed class MapSpan
    {
        const double EarthCircumferenceMeters = 40075000;
        public MapSpan(Position center, double latitudeDegrees, double longitudeDegrees)
        {
            Center = center;
            LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 8.993216059693418E-05), 90.0);
            LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 8.993216059693418E-05), 180.0);
        }
        public Position Center { get; }
        public double LatitudeDegrees { get; }
        public double LongitudeDegrees { get; }
        public Distance Radius => new Distance(Math.Min(LatitudeDegrees, LongitudeDegrees) / 360 * EarthCircumferenceMeters / 2);

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            double latDeg = 2 * radius.Meters / EarthCircumferenceMeters * 360;
            double lonDeg = latDeg / Math.Max(Math.Cos(center.Latitude * Math.PI / 180), 1e-6);
            return new MapSpan(center, latDeg, lonDeg);
        }
    }

    public enum PinType { Generic, Place, SavedPin, SearchResult }
    public enum MapType { Street, Satellite, Hybrid }

    public class Pin : Element
    {
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin));
        public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin));
        public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);
        public Position Position { get => (Position)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public string Address { get => (string)GetValue(AddressProperty); set => SetValue(AddressProperty, value); }
        public PinType Type { get => (PinType)GetValue(TypeProperty); set => SetValue(TypeProperty, value); }
    }

    public class Map : View, System.IDisposable
    {
        public void Dispose() { }

        public static readonly BindableProperty HasZoomEnabledProperty = BindableProperty.Create(nameof(HasZoomEnabled), typeof(bool), typeof(Map), true);
        public static readonly BindableProperty HasScrollEnabledProperty = BindableProperty.Create(nameof(HasScrollEnabled), typeof(bool), typeof(Map), true);
        public static readonly BindableProperty IsShowingUserProperty = BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);
        public static readonly BindableProperty MapTypeProperty = BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

        public Map() { }
        public Map(MapSpan region) { MoveToRegion(region); }

        public bool HasZoomEnabled { get => (bool)GetValue(HasZoomEnabledProperty); set => SetValue(HasZoomEnabledProperty, value); }
        public bool HasScrollEnabled { get => (bool)GetValue(HasScrollEnabledProperty); set => SetValue(HasScrollEnabledProperty, value); }
        public bool IsShowingUser { get => (bool)GetValue(IsShowingUserProperty); set => SetValue(IsShowingUserProperty, value); }
        public MapType MapType { get => (MapType)GetValue(MapTypeProperty); set => SetValue(MapTypeProperty, value); }
        /// <summary>
        /// Adding a pin here neither checks its Label nor sets its Parent. In Forms, adding a pin
        /// whose Label is null to Pins throws ArgumentException.
        /// </summary>
        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

        /// <summary>The region last moved to (what a map would show).</summary>
        public MapSpan VisibleRegion { get; private set; }
        public MapSpan LastMoveToRegion => VisibleRegion;

        /// <summary>
        /// VisibleRegion is set at once and its change is raised. Forms instead records
        /// LastMoveToRegion and messages the renderer, and VisibleRegion changes only after the
        /// platform map has actually moved.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
            OnPropertyChanged(nameof(VisibleRegion));
        }
    }
}
