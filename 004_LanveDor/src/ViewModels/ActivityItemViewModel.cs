namespace LanveDor.ViewModels
{
    /// <summary>
    /// One entry of My Activity (shown by ActivityListItem).
    /// </summary>
    public class ActivityItemViewModel
    {
        /// <summary>
        /// Plain data holder with no change notification, so values must be set before the item is
        /// bound.
        /// </summary>
        public string Subject { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The date, already formatted for display.
        /// </summary>
        public string Date { get; set; }
    }
}
