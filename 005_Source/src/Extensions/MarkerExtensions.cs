/*
 * Tests whether a map marker's tag matches a given id as a string, ignoring case.
 */
using System;
using Android.Gms.Maps.Model;

namespace LanveDor.Droid.Extensions
{
    public static class MarkerExtensions
    {
        public static bool HasId(this Marker marker, object id)
        {
            try
            {
                // A tag that is not a string makes this cast throw, and the catch returns false. A
                // null tag or a non-string id also gives false.
                var markerId = (string)marker.Tag;
                var providedId = id as string;
                return providedId != null
                    && markerId != null
                    && markerId.Equals(providedId, StringComparison.OrdinalIgnoreCase);
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }
    }
}
