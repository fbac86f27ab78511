namespace LanveDor
{
    /// <summary>
    /// Display-ready earnings row. Hours, units and rate are all preformatted text, so no
    /// arithmetic happens here.
    /// </summary>
    public class PaymentCellViewModel
    {
        /// <summary>
        /// Gets or sets the type of earnings (regular, overtime, etc).
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the hours worked.
        /// </summary>
        public string Hours { get; set; }

        /// <summary>
        /// Gets or sets the units worked.
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// Gets or sets the hourly rate.
        /// </summary>
        public string Rate { get; set; }
    }
}
