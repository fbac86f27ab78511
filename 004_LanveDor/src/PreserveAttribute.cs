/*
 * Marker attribute with no members, applied to types to preserve.
 */
using LanveDor.Common;
using System;

namespace LanveDor
{
    public class PreserveAttribute : Attribute
    {
    }
}
