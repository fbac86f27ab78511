/*
 * Extension helpers for the app's Xamarin.Forms views, dates, collections, enums, exceptions,
 * URIs, navigation parameters and jobs. The animation wrappers either animate or set the final
 * value at once, depending on the platform animation flag. Date formatting and relative-time
 * strings use a culture taken from the user provider given to DateTimeExtensions.SetUserProvider,
 * falling back to English until one is set. Most localized text comes from Common.ResourceHelper
 * by key. JobExtensions relies on DateTimeExtensions.MIN_DATE as its "no posting date" boundary,
 * and EnumExtensions reads EnumDescriptionAttribute for display names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanveDor.Extensions
{
    public static class AnimationExtensions
    {
        /// <summary>
        /// Awaits TranslateTo only when animations are enabled and length is above zero, with
        /// CubicInOut as the default easing; otherwise it sets TranslationX/Y directly.
        /// continueWith runs after either branch, so callers get the same completion step whether
        /// or not anything animated.
        /// </summary>
        public static async Task SafeTranslateTo(this Xamarin.Forms.View view, double x, double y, uint length = 350, Xamarin.Forms.Easing easing = null, Action continueWith = null)
        {
            if (LanveDor.Common.Environment.Platform.IsAnimationsEnabled && length > 0)
            {
                await view.TranslateTo(x, y, length, easing ?? Xamarin.Forms.Easing.CubicInOut);
            }
            else
            {
                view.TranslationX = x;
                view.TranslationY = y;
            }

            continueWith?.Invoke();
        }

        /// <summary>
        /// Same pattern as SafeTranslateTo: animates Opacity when allowed, otherwise sets it at
        /// once, then runs continueWith.
        /// </summary>
        public static async Task SafeFadeTo(this Xamarin.Forms.View view, double opacity, uint length = 350, Xamarin.Forms.Easing easing = null, Action continueWith = null)
        {
            if (LanveDor.Common.Environment.Platform.IsAnimationsEnabled && length > 0)
            {
                await view.FadeTo(opacity, length, easing ?? Xamarin.Forms.Easing.CubicInOut);
            }
            else
            {
                view.Opacity = opacity;
            }

            continueWith?.Invoke();
        }

        /// <summary>
        /// Same pattern for Scale; a length of 0 always jumps straight to the target scale.
        /// </summary>
        public static async Task SafeScaleTo(this Xamarin.Forms.View view, double scale, uint length = 350, Xamarin.Forms.Easing easing = null, Action continueWith = null)
        {
            if (LanveDor.Common.Environment.Platform.IsAnimationsEnabled && length > 0)
            {
                await view.ScaleTo(scale, length, easing ?? Xamarin.Forms.Easing.CubicInOut);
            }
            else
            {
                view.Scale = scale;
            }

            continueWith?.Invoke();
        }

        /// <summary>
        /// The walk stops at the first parent that is not a VisualElement, so the page-level root
        /// ends it. Only X and Y are summed, so TranslationX/Y and any scroll offsets of ancestors
        /// are not included.
        /// </summary>
        public static Xamarin.Forms.Point AbsolutePosition(this Xamarin.Forms.View view)
        {
            // Walk the visual tree up and collect absolute position.
            double x = view.X;
            double y = view.Y;

            var parent = view.Parent as Xamarin.Forms.VisualElement;

            while(parent != null)
            {
                x += parent.X;
                y += parent.Y;

                parent = parent.Parent as Xamarin.Forms.VisualElement;
            }

            return new Xamarin.Forms.Point(x, y);
        }

        /// <summary>
        /// Combines the summed position with the view's current Width and Height; before layout
        /// these are typically still unset, so the size is only meaningful after the view has been
        /// measured.
        /// </summary>
        public static Xamarin.Forms.Rectangle AbsoluteBounds(this Xamarin.Forms.View view)
        {
            return new Xamarin.Forms.Rectangle(view.AbsolutePosition(), new Xamarin.Forms.Size(view.Width, view.Height));
        }

        /// <summary>
        /// Captures the starting bounds once, before the animation starts, and interpolates all
        /// four rectangle components linearly toward the target. The view is positioned with
        /// AbsoluteLayout.SetLayoutBounds on each tick.
        /// </summary>
        public static void AbsoluteLayoutTo(this Xamarin.Forms.View view, Xamarin.Forms.Rectangle to, uint length = 350, Xamarin.Forms.Easing easing = null, Action continueWith = null)
        {
            Xamarin.Forms.Rectangle from = view.AbsoluteBounds();

            Utils.SafeAnimation animation = new Utils.SafeAnimation(i =>
            {
                // The callback value i is used as the progress fraction; for example from.X 0 and
                // to.X 100 at i 0.5 give X 50, and the same applies to Y, Width and Height.
                var coordinates = new Xamarin.Forms.Rectangle(from.X + ((to.X - from.X) * i),
                                                              from.Y + ((to.Y - from.Y) * i),
                                                              from.Width + ((to.Width - from.Width) * i),
                                                              from.Height + ((to.Height - from.Height) * i));

                Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(view, coordinates);
            });

            // continueWith is invoked from the finish callback, so it runs after the last
            // interpolation step, not when this method returns.
            animation.SafeCommit(view, "resizeAnimation", 16, length, easing, (i, ra) =>
            {
                continueWith?.Invoke();
            });
        }
    }

    public static class ConfigProviderExtensions
    {
        /// <summary>
        /// Plain string concatenation with no separator handling, so the path must supply its own
        /// leading slash if BrandUrl has no trailing one.
        /// </summary>
        public static string GetBrandAbsoluteUrl(this Services.Providers.IConfigProvider configProvider, string path)
        {
            return configProvider.CurrentConfiguration.BrandUrl + path;
        }
    }

    public static class DateTimeExtensions
    {
        public const string TIME_FORMAT = "h:mm tt";

        /// <summary>
        /// All interval constants are in seconds so they can be compared directly against
        /// TimeSpan.TotalSeconds.
        /// </summary>
        private const int SECOND = 1;
        private const int MINUTE = 60 * SECOND;
        private const int HOUR = 60 * MINUTE;
        private const int DAY = 24 * HOUR;
        /// <summary>
        /// A month is fixed at 30 days, so the "one year" threshold used below (12 months) is 360
        /// days, not 365.
        /// </summary>
        private const int MONTH = 30 * DAY;

        private const string DATE_FORMAT = "M/d/yyyy";
        private const string LONG_DATE_FORMAT = "MMM d, yyyy";
        private const string LONG_DATE_FORMAT_SPANISH = "dd MMMM, yyyy";
        private const string FULL_DATE_FORMAT = "MMMM d, yyyy";
        private const string WEEKDAY_FORMAT = "ddd";
        /// <summary>
        /// Indexed by (int)DayOfWeek, where Sunday is 0, so the array starts with Sunday.
        /// </summary>
        private static string[] SpanishWeekDays = new[] { "D", "L", "M", "X", "J", "V", "S" };

        /// <summary>
        /// JobExtensions treats any DatePosted at or before this value as "no date".
        /// </summary>
        public static readonly DateTime MIN_DATE = new DateTime(1970, 1, 1);
        public const string SHORT_TIME_FORMAT = "h:mm";
        public const string PERIOD_TIME_FORMAT = "tt";

        private static Services.Providers.IUserProvider userProvider;

        /// <summary>
        /// Falls back to the English culture when no provider was set, no user is signed in, or the
        /// user has no preferred culture.
        /// </summary>
        private static System.Globalization.CultureInfo CurrentCulture
            => userProvider?.CurrentUser?.PreferredCulture ?? Services.Models.Language.ENGLISH.Culture;

        /// <summary>
        /// Must be called before the culture-dependent methods can follow the user's language;
        /// until then every formatter uses English.
        /// </summary>
        public static void SetUserProvider(Services.Providers.IUserProvider userProvider)
        {
            DateTimeExtensions.userProvider = userProvider;
        }

        /// <summary>
        /// Both sides are compared in UTC; a Local or Unspecified date is converted with
        /// ToUniversalTime, which treats Unspecified as local time. A date equal to now or later
        /// takes the future branch.
        /// </summary>
        public static string GetFriendlyString(this DateTime date, bool useExactDateForPastDates = false)
        {
            var utcDate = date.ToUniversalTime();
            return DateTime.UtcNow > utcDate ? GetPastDateString(utcDate, useExactDateForPastDates) : GetFutureDateString(utcDate);
        }

        public static string GetDefaultFormattedDate(this DateTime date)
        {
            return date.ToString(DATE_FORMAT, CurrentCulture);
        }

        public static string GetLongFormattedDate(this DateTime date)
        {
            return date.ToString(LONG_DATE_FORMAT, CurrentCulture);
        }

        /// <summary>
        /// Spanish output uses "dd MMMM, yyyy", the day-first long pattern; every other language
        /// uses the abbreviated month pattern.
        /// </summary>
        public static string GetAccessibilityLongFormattedDate(this DateTime date)
        {
            if (CurrentCulture.TwoLetterISOLanguageName.Equals("es"))
            {
                return date.ToString(LONG_DATE_FORMAT_SPANISH, CurrentCulture);
            }

            return date.ToString(LONG_DATE_FORMAT, CurrentCulture);
        }

        /// <summary>
        /// Spanish again gets the day-first pattern; other languages get the full month name with
        /// "MMMM d, yyyy".
        /// </summary>
        public static string GetAccessibilityFullFormattedDate(this DateTime date)
        {
            if (CurrentCulture.TwoLetterISOLanguageName.Equals("es"))
            {
                return date.ToString(LONG_DATE_FORMAT_SPANISH, CurrentCulture);
            }

            return date.ToString(FULL_DATE_FORMAT, CurrentCulture);
        }

        public static string GetAccessibilityShortFormattedTime(this DateTime time)
        {
            return time.ToString(SHORT_TIME_FORMAT, CurrentCulture);
        }

        public static string GetAccessibilityShortFormattedTimePeriod(this DateTime time)
        {
            return time.ToString(PERIOD_TIME_FORMAT, CurrentCulture);
        }

        public static string GeFullFormattedDate(this DateTime date)
        {
            return date.ToString(FULL_DATE_FORMAT, CurrentCulture);
        }

        public static string GetFormattedTime(this DateTime time)
        {
            return time.ToString(TIME_FORMAT, CurrentCulture);
        }

        private static string GetString(string key, bool allCaps = false)
        {
            return Common.ResourceHelper.GetString(key, allCaps);
        }

        /// <summary>
        /// The resource string is expected to contain a {0} placeholder that receives the number.
        /// </summary>
        private static string GetFormattedString(string key, params object[] parameters)
        {
            return string.Format(Common.ResourceHelper.GetString(key), parameters);
        }

        /// <summary>
        /// Buckets the remaining time by thresholds checked in ascending order, so the first
        /// threshold that fits wins. The component properties (ts.Minutes, ts.Hours, ts.Days) are
        /// safe here because each is only read while the span is below the next larger unit.
        /// </summary>
        private static string GetFutureDateString(DateTime date)
        {
            var ts = new TimeSpan(date.Ticks - DateTime.UtcNow.Ticks);
            var absSecs = Math.Abs(ts.TotalSeconds);

            // Anything under two minutes, including "right now", reads as in-a-minute; e.g. 90
            // seconds ahead gives "InAMinute", 45 minutes ahead gives "InXMinutesFormat" with 45.
            if (absSecs < 2 * MINUTE)
            {
                return GetString("InAMinute");
            }

            if (absSecs < 1 * HOUR)
            {
                return GetFormattedString("InXMinutesFormat", ts.Minutes);
            }

            if (absSecs < 2 * HOUR)
            {
                return GetString("InAnHour");
            }

            if (absSecs < 1 * DAY)
            {
                return GetFormattedString("InXHoursFormat", ts.Hours);
            }

            if (absSecs < 2 * DAY)
            {
                return GetString("Tomorrow");
            }

            if (absSecs < 1 * MONTH)
            {
                return GetFormattedString("InXDaysFormat", ts.Days);
            }

            if (absSecs < 1 * MONTH * 12)
            {
                // Months are rounded to the nearest whole month (banker's rounding): 45 days gives
                // 1.5, which rounds to 2 and produces "InXMonthsFormat" with 2.
                int months = Convert.ToInt32(Math.Round(ts.Days / 30.0));

                return months > 1 ? GetFormattedString("InXMonthsFormat", months) : GetString("InOneMonth");
            }

            // Reached from 360 days up; 360 to 547 days round to 1 year, which yields "InOneYear"
            // instead of a numbered format.
            int years = Convert.ToInt32(Math.Round(ts.Days / 365.0));

            return years > 1 ? GetFormattedString("InXYearsFormat", years) : GetString("InOneYear");
        }

        private static string GetPastDateString(DateTime date, bool useExactDateForPastDates)
        {
            // Skips the relative buckets entirely and shows the culture's short date pattern ("d")
            // inside the "OnDateFormat" resource.
            if (useExactDateForPastDates)
            {
                return GetFormattedString("OnDateFormat", date.ToString("d", CurrentCulture));
            }

            // Mirrors GetFutureDateString with the subtraction reversed; the thresholds are the
            // same, but months and years below use Floor instead of Round.
            var ts = new TimeSpan(DateTime.UtcNow.Ticks - date.Ticks);
            var absSecs = Math.Abs(ts.TotalSeconds);

            if (absSecs < 2 * MINUTE)
            {
                return GetString("AMinuteAgo");
            }

            if (absSecs < 1 * HOUR)
            {
                return GetFormattedString("XMinutesAgoFormat", ts.Minutes);
            }

            if (absSecs < 2 * HOUR)
            {
                return GetString("AnHourAgo");
            }

            if (absSecs < 1 * DAY)
            {
                return GetFormattedString("XHoursAgoFormat", ts.Hours);
            }

            if (absSecs < 2 * DAY)
            {
                return GetString("Yesterday");
            }

            if (absSecs < 1 * MONTH)
            {
                return GetFormattedString("XDaysAgoFormat", ts.Days);
            }

            if (absSecs < 1 * MONTH * 12)
            {
                // Floor keeps past months conservative: 45 days ago gives 1 and reads
                // "OneMonthAgo", while 60 days gives 2 and uses "XMonthsAgoFormat".
                int months = Convert.ToInt32(Math.Floor(ts.Days / 30.0));

                return months > 1 ? GetFormattedString("XMonthsAgoFormat", months) : GetString("OneMonthAgo");
            }

            // Between 360 and 364 days the floor is 0, which is not above 1, so it still reads
            // "OneYearAgo".
            int years = Convert.ToInt32(Math.Floor(ts.Days / 365.0));

            return years > 1 ? GetFormattedString("XYearsAgoFormat", years) : GetString("OneYearAgo");
        }

        /// <summary>
        /// Only the time's Hours, Minutes and Seconds components are used: a TimeSpan's Days and
        /// milliseconds are dropped, e.g. 1.02:30:00 gives 02:30:00. The result's Kind is
        /// Unspecified.
        /// </summary>
        public static DateTime Combine(this DateTime @date, TimeSpan time)
        {
            return new DateTime(@date.Year, @date.Month, @date.Day, time.Hours, time.Minutes, time.Seconds);
        }

        public static string ToLocalizedString(this DateTime date, string format)
        {
            return date.ToString(format, CurrentCulture);
        }

        /// <summary>
        /// ConvertTime to UTC treats an Unspecified Kind as local time. Subtracting the seconds
        /// between DateTime.MinValue and 1970-01-01 shifts the ticks so that they count from the
        /// Unix epoch, and dividing by TicksPerMillisecond gives Unix milliseconds.
        /// </summary>
        public static long AsMilliseconds(this DateTime date)
        {
            var utc = TimeZoneInfo.ConvertTime(date, TimeZoneInfo.Utc);
            var secondsSinceUnixToDateTimeMin = (new DateTime(1970, 1, 1) - DateTime.MinValue).TotalSeconds;

            return utc.AddSeconds(-secondsSinceUnixToDateTimeMin).Ticks / TimeSpan.TicksPerMillisecond;
        }

        public static DateTime UpdateCurrentCulture(this DateTime dateTime)
        {
            // Round-trips through the culture's default string form, which has no fractional
            // seconds, so milliseconds are lost and the parsed value's Kind comes from
            // DateTime.Parse.
            return DateTime.Parse(dateTime.ToString(CurrentCulture), CurrentCulture);
        }

        public static string ToAbbreviatedWeekDay(this DateTime dateTime)
        {
            // Spanish gets the single-letter weekday table; every other culture gets its own
            // abbreviated day name from the "ddd" format.
            if (CurrentCulture == Services.Models.Language.SPANISH.Culture)
            {
                return SpanishWeekDays[(int)dateTime.DayOfWeek];
            }

            return dateTime.ToLocalizedString(WEEKDAY_FORMAT);
        }

        public static bool IsValid(this DateTime? dateTime)
        {
            // Treats both null and DateTime.MinValue as "no value".
            return dateTime.HasValue && dateTime.Value != DateTime.MinValue;
        }

        public static string GetInterviewDate(this DateTime date)
        {
            // The date is first normalized through UpdateCurrentCulture, which also drops
            // sub-second precision.
            date = DateTimeExtensions.UpdateCurrentCulture(date);
            string dateText;

            if (CurrentCulture.TwoLetterISOLanguageName.Equals("es"))
            {
                // Spanish result looks like weekday abbreviation, two-digit day, "de", full month
                // name.
                dateText = date.ToLocalizedString(WEEKDAY_FORMAT) + ", " + date.ToLocalizedString("dd") + " de " +
                    date.ToLocalizedString("MMMM");
            }
            else
            {
                // This branch formats with the thread's current culture rather than
                // CurrentCulture, then appends an English ordinal suffix, e.g. March 21 gives "Mar
                // 21st".
                dateText = date.ToString("MMM d") + DateTimeExtensions.GetDayNumberSuffix(date);
            }

            return dateText;
        }

        /// <summary>
        /// Days 11, 12 and 13 fall to the default case and get "th", as do all days not listed.
        /// </summary>
        public static string GetDayNumberSuffix(DateTime date)
        {
            switch (date.Day)
            {
                case 1:
                case 21:
                case 31:
                    return "st";
                case 2:
                case 22:
                    return "nd";
                case 3:
                case 23:
                    return "rd";
                default:
                    return "th";
            }
        }
    }

    public static class EmploymentTypeExtensions
    {
        public static string ToFriendlyString(this Services.EmploymentType type)
        {
            // Values without a resource mapping fall back to the enum member name.
            switch (type)
            {
                case Services.EmploymentType.Temp:
                    return Common.ResourceHelper.GetString("Temp");
                case Services.EmploymentType.TempToHire:
                    return Common.ResourceHelper.GetString("TempToHire");
                case Services.EmploymentType.DirectHire:
                    return Common.ResourceHelper.GetString("DirectHire");
                default:
                    return type.ToString();
            }
        }
    }

    public static class EnumerableExtensions
    {
        /// <summary>
        /// With no predicate this is true only for an empty sequence; with one, it is true when no
        /// element matches.
        /// </summary>
        public static bool None<T>(this IEnumerable<T> enumerable, Func<T, bool> predicate = null)
        {
            return !enumerable.Any(x => (predicate == null || predicate(x)));
        }

        /// <summary>
        /// Calls Equals on each existing element, so the list must not contain null, and the search
        /// is linear in the list size.
        /// </summary>
        public static void AddUnique<T>(this IList<T> list, T item)
        {
            if (list.None(x => x.Equals(item)))
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Reference-equal sequences, including two nulls, are equal; a single null side is not.
        /// </summary>
        public static bool HasSameElements<T>(this IEnumerable<T> enumerable1, IEnumerable<T> enumerable2)
        {
            if (enumerable1 == enumerable2)
            {
                return true;
            }

            if (enumerable1 == null || enumerable2 == null)
            {
                return false;
            }

            // Count enumerates each sequence fully, so both must be re-enumerable.
            if (enumerable1.Count() != enumerable2.Count())
            {
                return false;
            }

            // Only membership is checked, not how often each item occurs: {1, 1, 2} and {1, 2, 2}
            // have equal counts and each item of the first appears in the second, so the result is
            // true.
            foreach (var item in enumerable1)
            {
                if (enumerable2.None(x => x.Equals(item)))
                {
                    return false;
                }
            }

            return true;
        }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// Looks up the enum field whose name equals value.ToString(), so value must be a single
        /// defined member; otherwise no field is found. Without an EnumDescriptionAttribute the
        /// member name is split on capitals, e.g. TempToHire gives "Temp To Hire".
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            EnumDescriptionAttribute attribute = value.GetType()
                .GetRuntimeField(value.ToString())
                .GetCustomAttributes(typeof(EnumDescriptionAttribute), false)
                .SingleOrDefault() as EnumDescriptionAttribute;

            return attribute != null ? attribute.Description : SplitCamelCase(value.ToString());
        }

        public static string SplitCamelCase(string input)
        {
            // Inserts a space before every capital and trims the leading one, so consecutive
            // capitals are split individually, e.g. "PWO" becomes "P W O".
            return Regex.Replace(input, "([A-Z])", " $1", RegexOptions.None).Trim();
        }

        public static TAttribute GetAttribute<TAttribute>(this Enum value)
            where TAttribute : Attribute
        {
            // Same field lookup as GetDescription; returns null when the member has no attribute
            // of that type.
            return value.GetType()
                .GetRuntimeField(value.ToString())
                .GetCustomAttribute<TAttribute>(false);
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EnumDescriptionAttribute : Attribute
    {
        private readonly string description;

        public EnumDescriptionAttribute(string description)
        {
            this.description = description;
        }

        public string Description
        {
            get { return this.description; }
        }
    }

    public static class ExceptionExtensions
    {
        /// <summary>
        /// Returns null unless the exception is a Refit.ApiException with a body that parses into
        /// error data. A JSON array body cannot bind to a single object, which Newtonsoft reports
        /// as JsonSerializationException, so only that exception triggers the array retry.
        /// </summary>
        public static Services.Models.ErrorResponse GetErrorResponse(this Exception exception)
        {
            var apiException = exception as Refit.ApiException;

            if (apiException != null && apiException.Content != null)
            {
                try
                {
                    // Most endpoints return a single `ErrorResponse`.
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<Services.Models.ErrorResponse>(apiException.Content);
                }
                catch (Newtonsoft.Json.JsonSerializationException ex)
                {
                    LanveDor.Log.Info($"No ErrorResponse on ApiException: {ex}");

                    // Few API endpoints return `ErrorResponse[]`.
                    var responsErrors = TryGetResponseErrors(apiException.Content);
                    if (responsErrors != null && responsErrors.Any())
                    {
                        // Only one error is handled at a time. Just return the first.
                        return responsErrors.FirstOrDefault();
                    }
                }
                catch (Exception ex)
                {
                    // Other failures, for example a body that is not JSON at all, are logged and
                    // end in a null result.
                    LanveDor.Log.Info($"No ErrorResponse on ApiException: {ex}");
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null instead of throwing, so the caller only needs a null or empty check.
        /// </summary>
        static Services.Models.ErrorResponse[] TryGetResponseErrors(string content)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Services.Models.ErrorResponse[]>(content);
            }
            catch (Exception ex)
            {
                LanveDor.Log.Info($"Failed parse ErrorResponse array: {ex}");
                return null;
            }
        }

        /// <summary>
        /// Socket error codes that IsTimeout treats as connectivity problems rather than
        /// application errors.
        /// </summary>
        static SocketError[] ignoreSocketErrors = {
                SocketError.TimedOut, SocketError.NetworkUnreachable, SocketError.ConnectionAborted, SocketError.ConnectionRefused,
                SocketError.NetworkDown, SocketError.HostDown, SocketError.InvalidArgument
            };
        /// <summary>
        /// Web request statuses handled the same way; Success, used as the fallback below, is
        /// deliberately absent from both lists.
        /// </summary>
        static System.Net.WebExceptionStatus[] ignoreRequestErrors = {
                System.Net.WebExceptionStatus.ConnectFailure, System.Net.WebExceptionStatus.Timeout, System.Net.WebExceptionStatus.NameResolutionFailure
            };

        /// <summary>
        /// Builds a multi-line text report instead of writing anywhere; the caller decides where it
        /// goes. A null exception still yields a one-line report.
        /// </summary>
        public static string Log(this Exception ex)
        {
            var info = new StringBuilder();

            if (ex != null)
            {
                var exMessage = ex;
                info.AppendLine("Exception:");

                // Lists messages from the outermost exception down through each InnerException in
                // order.
                while (exMessage != null)
                {
                    info.AppendLine(exMessage.Message);
                    exMessage = exMessage.InnerException;
                }

                if (ex.Data != null)
                {
                    foreach (var o in ex.Data)
                    {
                        info.AppendLine("Data : " + (o?.ToString()));
                    }
                }

                if (ex.StackTrace != null)
                {
                    info.AppendLine("StackTrace:");
                    info.AppendLine(ex.StackTrace);
                }

                if (ex.Source != null)
                {
                    info.AppendLine("Source:");
                    info.AppendLine(ex.Source);
                }

                if (ex.HelpLink != null)
                {
                    info.AppendLine("Helplink:");
                    info.AppendLine(ex.HelpLink);
                }

                // Appends the innermost exception's full ToString, which includes its type and
                // stack trace.
                if (ex.GetBaseException() != null)
                {
                    info.AppendLine("BaseException:");
                    info.Append(ex.GetBaseException());
                    info.AppendLine();
                }
            }
            else
            {
                info.AppendLine("Exception is null!");
            }

            return info.ToString();
        }

        /// <summary>
        /// Only the exception itself and its direct InnerException are inspected for web and socket
        /// errors. An AggregateException is checked recursively through all of its inner
        /// exceptions.
        /// </summary>
        public static bool IsTimeout(this Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            var webException = (ex as System.Net.WebException) ?? (ex.InnerException as System.Net.WebException);
            var socketException = (ex as SocketException) ?? (ex.InnerException as SocketException);

            var aggregateException = ex as AggregateException;
            var isAggregateTimeout = aggregateException?.InnerExceptions?.Any(ie => ie.IsTimeout()) == true ||
                                     aggregateException?.InnerException?.IsTimeout() == true;

            // A null web or socket exception falls back to Success, which neither list contains,
            // so that check adds nothing. For example, an HttpRequestException wrapping
            // SocketException TimedOut returns true.
            return (ex.InnerException is TaskCanceledException || isAggregateTimeout) ||
                   ignoreRequestErrors.Contains(webException?.Status ?? System.Net.WebExceptionStatus.Success) ||
                   ignoreSocketErrors.Contains(socketException?.SocketErrorCode ?? SocketError.Success);
        }

        /// <summary>
        /// Null-conditional access makes a null exception return false; both 401 and 412 count as
        /// an expired session.
        /// </summary>
        public static bool IsAuthenticationExpired(this Refit.ApiException exception)
        {
            return exception?.StatusCode == System.Net.HttpStatusCode.Unauthorized ||
                   exception?.StatusCode == System.Net.HttpStatusCode.PreconditionFailed;
        }
    }

    public static class Humanization
    {
        /// <summary>
        /// The input is a day count. Buckets: 3.2 days gives 4 days (Ceiling); 20 gives 2 weeks;
        /// 100 gives 3 months; 800 gives 2 years. Weeks, months and years truncate toward zero.
        /// </summary>
        public static string ToJobDurationString(this double days)
        {
            if (days == 0)
            {
                return string.Empty;
            }

            if (days < 7)
            {
                return string.Format(Common.ResourceHelper.GetString("XDayJobFormat"), (int)Math.Ceiling(days));
            }

            if (days < 31)
            {
                int weeks = (int)(days / 7);
                return string.Format(Common.ResourceHelper.GetString("XWeekJobFormat"), weeks);
            }

            if (days < 731)
            {
                int months = (int)(days / 30);
                return string.Format(Common.ResourceHelper.GetString("XMonthJobFormat"), months);
            }

            int years = (int)(days / 365);

            return string.Format(Common.ResourceHelper.GetString("XYearJobFormat"), years);
        }

        /// <summary>
        /// Always formats with the English culture, whatever the user's preferred culture is.
        /// </summary>
        public static string ToCurrencyString(this decimal amount) => amount.ToString("C", Services.Models.Language.ENGLISH.Culture);

        public static string ToHourRateString(this decimal amount) => amount.ToCurrencyString() + "/h";

        /// <summary>
        /// Builds a readable endpoint name from the path. Example:
        /// "/mobile/api/jobs/&lt;guid&gt;/apply" loses the GUID, keeps only letters and slashes,
        /// drops "mobile/api", turns slashes into dashes, collapses "--" once and trims to
        /// "jobs-apply". Digits elsewhere in the path are removed as well.
        /// </summary>
        public static string GetEndpointFriendlyName(this Uri uri)
        {
            if (uri == null || string.IsNullOrWhiteSpace(uri.AbsolutePath))
            {
                return string.Empty;
            }

            // Matches a 32-hex-digit GUID with optional dashes and optional braces or parentheses.
            string guidRemoved = Regex.Replace(uri.AbsolutePath, @"[{(]?[0-9A-F]{8}[-]?([0-9A-F]{4}[-]?){3}[0-9A-F]{12}[)}]?", "", RegexOptions.IgnoreCase);
            string specialcharactersRemoved = Regex.Replace(guidRemoved, @"[^a-zA-Z//]", "");
            // Replace("--", "-") is a single pass, so three or more consecutive dashes can leave a
            // double dash behind.
            var result = specialcharactersRemoved.Replace("mobile/api", "").Replace('/', '-').Replace("--", "-").Trim('-', ' ');

            return result;
        }

        /// <summary>
        /// Prefers the first GUID found in the path. When there is none, it returns the query
        /// string without its leading '?', or null when the query is empty.
        /// </summary>
        public static string GetParameters(this Uri uri)
        {
            if (uri == null || string.IsNullOrWhiteSpace(uri.AbsolutePath))
            {
                return string.Empty;
            }

            Match matchID = Regex.Match(uri.AbsolutePath, @"[{(]?[0-9A-F]{8}[-]?([0-9A-F]{4}[-]?){3}[0-9A-F]{12}[)}]?", RegexOptions.IgnoreCase);

            string query = string.IsNullOrWhiteSpace(uri.Query) ? null : uri.Query.Substring(1);

            if (string.IsNullOrWhiteSpace(matchID.Value))
            {
                return query;
            }

            return matchID.Value;
        }

    }

    public static class NavigationParametersExtensions
    {
        /// <summary>
        /// Adds every dictionary entry in enumeration order through INavigationParameters.Add.
        /// </summary>
        public static void AddRange(this Prism.Navigation.INavigationParameters navParams,
            Dictionary<string, object> parameters)
        {
            foreach (var param in parameters)
            {
                navParams.Add(param.Key, param.Value);
            }
        }
    }

    public static class JobExtensions
    {
        /// <summary>
        /// Copies a job by serializing it to JSON and deserializing it as the target type:
        /// properties that exist only on the source are dropped, and properties that exist only on
        /// the target keep their defaults.
        /// </summary>
        private static TTarget ConvertJobTo<TTarget>(Services.Models.Job source) where TTarget : Services.Models.Job
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<TTarget>(Newtonsoft.Json.JsonConvert.SerializeObject(source));
        }

        public static Services.Models.OfferedJob ToOfferedJob(this Services.Models.RecommendedJob job)
        {
            return ConvertJobTo<Services.Models.OfferedJob>(job);
        }

        /// <summary>
        /// Returns null when the posting date is missing (at or before MIN_DATE); otherwise it
        /// returns elapsed seconds rounded to the nearest whole second, both times converted to UTC
        /// first.
        /// </summary>
        public static int? GetOfferLengthSeconds(this Services.Models.Job job, DateTime utcTime)
        {
            if (job.DatePosted <= DateTimeExtensions.MIN_DATE)
            {
                return null;
            }

            return (int)Math.Round((utcTime.ToUniversalTime() - job.DatePosted.ToUniversalTime()).TotalSeconds);
        }

        public static double? GetPostingAgeDays(this Services.Models.Job job, DateTime utcTime)
        {
            if (job.DatePosted <= DateTimeExtensions.MIN_DATE)
            {
                return null;
            }

            // Same as GetOfferLengthSeconds but in days, rounded to a whole number yet returned as
            // double.
            return (double)Math.Round((utcTime.ToUniversalTime() - job.DatePosted.ToUniversalTime()).TotalDays);
        }

        public static CardType GetCardType(this Services.Models.Job job)
        {
            // AssignedJobSummary is checked first, so it wins over any other type match; an
            // OfferedJob is PWO or a plain Offer by its OfferType, and everything else is
            // Recommended.
            if (job is Services.Models.AssignedJobSummary)
            {
                return CardType.Assigned;
            }

            var offeredJob = job as Services.Models.OfferedJob;
            if (offeredJob != null)
            {
                return offeredJob.OfferType == Services.Models.OfferType.PWO
                    ? CardType.PWO
                    : CardType.Offer;
            }

            return CardType.Recommended;
        }

        /// <summary>
        /// A null sequence counts as 0; the card type defaults to Offer.
        /// </summary>
        public static int CountByJobType(this IEnumerable<Services.Models.Job> jobs,
            CardType type = CardType.Offer)
        {
            return jobs?.Count(j => j.GetCardType() == type) ?? 0;
        }
    }

    public static class ListViewExtensions
    {
        /// <summary>
        /// Scrolls the listView to a specific index
        ///  If index is outside of the list bounds the function does nothing.
        /// </summary>
        public static void ScrollToIndex(this Xamarin.Forms.ListView listView, int index, Xamarin.Forms.ScrollToPosition position, bool animated)
        {
            if (listView != null && listView.ItemsSource != null)
            {
                // The items are copied into a list on every call so they can be indexed; this
                // costs time proportional to the number of items.
                var list = new List<object>(listView.ItemsSource.Cast<object>());
                if (index > -1 && index < list.Count)
                {
                    var item = list[index];
                    listView.ScrollTo(item, position, animated);
                }
            }
        }
    }
}
