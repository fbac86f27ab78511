/*
 * Pairs a string Value with a string Text, both freely settable.
 */
namespace LanveDor.Services.Models
{
    public class ValueTextPair
    {
        public string Value { get; set; }

        public string Text { get; set; }
    }
}
