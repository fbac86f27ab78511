/*
 * Extends the Xamarin.Forms map with bindable properties for a center position, a radius in miles,
 * job pins and a vertical center offset. It keeps its own zoom radius in the private distance
 * field. Pin and MaxZoom changes recompute that radius, and Position and CenterY changes re-center
 * on it. Every re-center goes through UpdatePosition, which moves the map only once IsMapReady is
 * true. Calls made earlier are queued by OnReady and run later by DequeueOnReadyActions. The
 * starting region comes from the current user's home address and preferred job radius, resolved
 * when the map is constructed.
 */
namespace LanveDor
{
    using Prism.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.CommunityToolkit.Markup;
    using Xamarin.Forms;
    using Xamarin.Forms.Maps;
	using LanveDor.Services.Providers;
	using LanveDor.Utils.Geocoding;

	public class CustomMap : Map
    {
        /// <summary>
        /// Zero means no radius has been chosen yet; the handlers skip re-centering while distance
        /// stays at or below zero.
        /// </summary>
        public static readonly double DEFAULT_RADIUS = 0.0;
        /// <summary>
        /// Fallback radius in miles for the first region when the user's preferred job radius is
        /// not positive.
        /// </summary>
        public static readonly double INITIAL_MAP_RADIUS = 25.0;

        /// <summary>
        /// Radius in miles that UpdatePosition uses for the visible region. It is set by
        /// CalculateOptimalRadius and HandleMaxZoomChanged, never from the Radius property.
        /// </summary>
        private double distance = DEFAULT_RADIUS;

        /// <summary>
        /// Actions deferred until the map is ready, run first-in, first-out by
        /// DequeueOnReadyActions.
        /// </summary>
        private Queue<Action> onReadyActions = new Queue<Action>();

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(
            nameof(Position),
            typeof(Position),
            typeof(CustomMap),
            default(Position),
            BindingMode.TwoWay,
            propertyChanged: HandlePositionChanged
        );

		/// <summary>
		/// Stored for binding only; nothing in this class reads it to position the map.
		/// </summary>
		public static readonly BindableProperty HomePositionProperty = BindableProperty.Create(
			nameof(HomePosition),
			typeof(Position),
			typeof(CustomMap),
			default(Position),
			BindingMode.TwoWay
		);

		public static readonly BindableProperty RadiusProperty = BindableProperty.Create(
            nameof(Radius),
            typeof(double),
            typeof(CustomMap),
            DEFAULT_RADIUS,
            BindingMode.TwoWay
        );

        /// <summary>
        /// The handler runs only when a new list is assigned. Adding to or removing from the
        /// current list does not recompute the radius.
        /// </summary>
        public static readonly BindableProperty CustomPinsProperty = BindableProperty.Create(
            nameof(CustomPins),
            typeof(List<CustomPin>),
            typeof(CustomMap),
            default(List<CustomPin>),
            BindingMode.TwoWay,
			propertyChanged: HandlePinsChanged
		);

        public static readonly BindableProperty DisplayCustomInfoViewProperty = BindableProperty.Create(
            nameof(DisplayCustomInfoView),
            typeof(bool),
            typeof(CustomMap),
            false,
            BindingMode.TwoWay
        );

        /// <summary>
        /// Nullable: a null value means no lower bound on the radius, and HandleMaxZoomChanged
        /// ignores it.
        /// </summary>
        public static readonly BindableProperty MaxZoomProperty = BindableProperty.Create(
            nameof(MaxZoom),
            typeof(double?),
            typeof(CustomMap),
            null,
            BindingMode.TwoWay,
            propertyChanged: HandleMaxZoomChanged
        );

        public static readonly BindableProperty PinTappedCommandProperty = BindableProperty.Create(
            nameof(PinTappedCommand),
            typeof(Command<CustomPin>),
            typeof(CustomMap),
            default(Command<CustomPin>),
            BindingMode.TwoWay
        );

        /// <summary>
        /// Y coordinate, in pixels, by which to offset the map center.
        /// If 0, no changes to coordinates are made.
        /// </summary>
        public static readonly BindableProperty CenterYProperty = BindableProperty.Create(
            nameof(CenterY),
            typeof(double),
            typeof(CustomMap),
            0.0,
            BindingMode.TwoWay,
            propertyChanged: HandleCenterYChanged
        );

        /// <summary>
        /// OneWayToSource, so values set on the control flow to the bound source and are never read
        /// back from it.
        /// </summary>
        public static readonly BindableProperty SelectedPinIdProperty = BindableProperty.Create(
            nameof(SelectedPinId),
            typeof(string),
            typeof(CustomMap),
            default(string),
            BindingMode.OneWayToSource
        );

        public static readonly BindableProperty AllowRotationGesturesProperty = BindableProperty.Create(
            nameof(AllowRotationGestures),
            typeof(bool),
            typeof(CustomMap),
            false,
            BindingMode.TwoWay
        );

        public static readonly BindableProperty HideAddressBubbleProperty = BindableProperty.Create(
            nameof(HideAddressBubble),
            typeof(bool),
            typeof(CustomMap),
            default(bool),
            BindingMode.OneWayToSource
        );

        /// <summary>
        /// Public and settable from outside. While false, UpdatePosition only queues itself.
        /// </summary>
        public bool IsMapReady { get; set; }

        public Position Position
        {
            get => (Position)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

		public Position HomePosition
		{
			get => (Position)GetValue(HomePositionProperty);
			set => SetValue(HomePositionProperty, value);
		}

		public List<CustomPin> CustomPins
        {
            get => (List<CustomPin>)GetValue(CustomPinsProperty);
            set => SetValue(CustomPinsProperty, value);
        }

        public double Radius
        {
            get => (double)GetValue(RadiusProperty);
            set => SetValue(RadiusProperty, value);
        }

        public bool DisplayCustomInfoView
        {
            get => (bool)GetValue(DisplayCustomInfoViewProperty);
            set => SetValue(DisplayCustomInfoViewProperty, value);
        }

        public double? MaxZoom
        {
            get => (double?)GetValue(MaxZoomProperty);
            set => SetValue(MaxZoomProperty, value);
        }

        public Command<CustomPin> PinTappedCommand
        {
            get => (Command<CustomPin>)GetValue(PinTappedCommandProperty);
            set => SetValue(PinTappedCommandProperty, value);
        }

        public double CenterY
        {
            get => (double)GetValue(CenterYProperty);
            set => SetValue(CenterYProperty, value);
        }

        public string SelectedPinId
        {
            get => (string)GetValue(SelectedPinIdProperty);
            set => SetValue(SelectedPinIdProperty, value);
        }

        public bool HideAddressBubble
        {
            get => (bool)GetValue(HideAddressBubbleProperty);
            set => SetValue(HideAddressBubbleProperty, value);
        }

        public bool AllowRotationGestures
        {
            get => (bool)GetValue(AllowRotationGesturesProperty);
            set => SetValue(AllowRotationGesturesProperty, value);
        }

		#region Collections constructors

		/// <summary>
		/// InitialMapSpan runs before the body, so the user provider must already resolve a current
		/// user with a home address.
		/// </summary>
		public CustomMap() : base(InitialMapSpan())
		{
            // Triggers HandlePinsChanged, which returns at once because the list is empty, so
            // distance stays 0.
            CustomPins = new List<CustomPin>();
        }
		#endregion

        #region Property changed handler statics

        /// <summary>
        /// Handle dynamic change of position.
        /// </summary>
        private static void HandlePositionChanged(
            BindableObject bindable,
            object oldValue,
            object newValue
        )
        {
            CustomMap instance = (CustomMap)bindable;
            Position newPosition = (Position)newValue;
            // While distance is still 0 (no pins and no MaxZoom yet), a new position is stored but
            // the map is not moved.
            if (newPosition != default(Position) && instance.distance > 0)
            {
                instance.UpdatePosition();
            }
        }

        /// <summary>
        /// Change of max zoom.
        /// </summary>
        private static void HandleMaxZoomChanged(
            BindableObject bindable,
            object oldValue,
            object newValue
        )
        {
            if (newValue == null)
            {
                return;
            }

            CustomMap instance = (CustomMap)bindable;
            // Only reached with a non-null value, so the unboxing cast does not fail.
            double radius = (double)newValue;

            bool wasMaxZoomDisabled =
                !instance.HasZoomEnabled &&
                radius > 0;

            // The radius only grows here, unless zooming is disabled and the new value is
            // positive. Example: distance 3 and MaxZoom 5 gives 5; distance 8 and MaxZoom 5 keeps
            // 8.
            if (instance.distance < radius || wasMaxZoomDisabled)
            {
                instance.distance = radius;
                if (instance.Position != default(Position) && instance.distance > 0)
                {
                    instance.UpdatePosition();
                }
            }
        }

        /// <summary>
        /// Handle dynamic change CenterY map property.
        /// </summary>
        private static void HandleCenterYChanged(
            BindableObject bindable,
            object oldValue,
            object newValue
        )
        {
            CustomMap instance = (CustomMap)bindable;
            // The cast would throw before returning null, so this check never skips the call.
            // UpdatePosition then moves the map even while distance is 0.
            if (instance != null)
            {
                instance.UpdatePosition();
            }
        }

        /// <summary>
        /// View the provided items depending on the position.
        /// </summary>
        private static void HandlePinsChanged(
            BindableObject bindable,
            object oldValue,
            object newValue
        )
        {
            CustomMap map = (CustomMap)bindable;

            var pins = (List<CustomPin>)newValue;
            if (pins is null || !pins.Any())
            {
                return;
            }

            // Reads the property rather than newValue; both refer to the same list, because the
            // new value is stored before this handler runs.
            if (map.CustomPins.Any())
            {
                CalculateOptimalRadius(map);

                if (map.Position != default(Position) && map.distance > 0)
                {
                    map.UpdatePosition();
                }
            }
        }

        /// <summary>
        /// Takes the great-circle distance in miles between the south-west and north-east corners
        /// of the pins' bounding box, via GeoCodeCalculator. If that is below MaxZoom, it uses
        /// MaxZoom instead, shrunk by Height/Width on a landscape map. Example: MaxZoom 10, Width
        /// 400 and Height 300 give 10 × 0.75 = 7.5 miles. A single pin gives distance 0, so without
        /// MaxZoom the radius stays 0.
        /// </summary>
        private static void CalculateOptimalRadius(CustomMap map)
        {
            var lats = map.CustomPins.Select(p => p.Pin.Position.Latitude);
            var longs = map.CustomPins.Select(p => p.Pin.Position.Longitude);

            var minLat = lats.Min();
            var maxLat = lats.Max();
            var minLong = longs.Min();
            var maxLong = longs.Max();

            var distance = GeoCodeCalculator.CalcDistance(minLat, minLong, maxLat, maxLong, GeoCodeMeasurement.Miles);

            if (map.MaxZoom != null)
            {
                if (distance < map.MaxZoom)
                {
                    map.distance = map.MaxZoom.Value;
                    if (map.Width > map.Height)
                    {
                        map.distance = map.distance * (map.Height / map.Width);
                    }
                    return;
                }
            }

            map.distance = distance;
        }

        private static MapSpan InitialMapSpan()
        {
            // Static because it runs inside the base constructor call; it depends on
            // App.CurrentApp having a resolvable IUserProvider.
            var container = App.CurrentApp.Resolve<IUserProvider>();
			var distance = container.CurrentUser.PreferredJobRadius;
            var mileDistance = Distance.FromMiles(
                distance > 0 ? distance : INITIAL_MAP_RADIUS
            );
            return MapSpan.FromCenterAndRadius(container.CurrentUser.HomeAddress.Position, mileDistance);
        }

        #endregion

        #region Map's projection control

        /// <summary>
        /// Сenter the map on the current Position.
        /// </summary>
        public void UpdatePosition()
        {
            // Defers the whole call, so a burst of early calls each queue a re-center that all run
            // later.
            if (!IsMapReady)
            {
                OnReady(() => UpdatePosition());
                return;
            }

            try
            {
                if (Position != default(Position))
                {
                    var mapSpan = MapSpan.FromCenterAndRadius(Position, Distance.FromMiles(distance));
                    if (CenterY != 0.0)
                    {
                        // Height can still be unset before layout, so HeightRequest is also
                        // considered and the larger value is used.
                        double mapHeight = Math.Max(Height, HeightRequest);
                        // Despite its name, this is degrees of latitude per pixel: the span's
                        // latitude height divided by the map height.
                        double oneDegreeLatitudeInPixels = mapSpan.LatitudeDegrees / mapHeight;
                        double halfHeight = mapHeight / 2;

                        // A positive CenterY is a pixel row measured against the middle. A
                        // negative one is an offset of its own magnitude. Example: 0.6° over 600
                        // px gives 0.001°/px. CenterY 400 gives (400 − 300) × 0.001 = +0.1°, and
                        // CenterY −50 gives +0.05°.
                        double offSetDegrees =
                            (CenterY > 0 ?
                                CenterY - halfHeight :
                                -CenterY)
                            * oneDegreeLatitudeInPixels;

                        // Only latitude shifts; the longitude and the span sizes stay those of the
                        // unshifted region.
                        Position newCenterPosition =
                            new Position(Position.Latitude + offSetDegrees, Position.Longitude);
                        MoveToRegion(
                            new MapSpan(
                                newCenterPosition,
                                mapSpan.LatitudeDegrees,
                                mapSpan.LongitudeDegrees
                            )
                        );
                    } else
                    {
                        MoveToRegion(mapSpan);
                    }
                }
            } catch(Exception)
            {

            }

        }

		/// <summary>
		/// Runs the action immediately when the map is ready, otherwise holds it until
		/// DequeueOnReadyActions drains the queue.
		/// </summary>
		public void OnReady(Action actionOnReady)
        {
            if (!IsMapReady)
            {
                onReadyActions.Enqueue(actionOnReady);
                return;
            }
            actionOnReady();
        }

        /// <summary>
        /// Checks the queue on every pass, so actions enqueued while draining also run in this same
        /// call.
        /// </summary>
        public void DequeueOnReadyActions()
        {
            while (onReadyActions.Any())
            {
                var act = onReadyActions.Dequeue();
                act();
            }
        }

        #endregion
    }
}
