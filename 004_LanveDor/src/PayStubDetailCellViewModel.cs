namespace LanveDor
{
    /// <summary>
    /// Display row for one description/value pair. TabIndex is held as text, not as a number.
    /// </summary>
    public class PayStubDetailCellViewModel
    {
        /// <summary>
        /// Gets or sets the description of the field.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the value of the field.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the tab index of the field.
        /// </summary>
        public string TabIndex { get; set; }
    }
}
