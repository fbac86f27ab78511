namespace LanveDor
{
    /// <summary>
    /// Makes the cell of one late-coming reason for the reasons list built in code (a DataTemplate's load function).
    /// </summary>
    public class ReasonCellTemplate
    {
        public object root;

        public object[] parentValues;

        /// <summary>
        /// Every call builds a new cell, so no cell is shared between rows.
        /// </summary>
        public object LoadDataTemplate()
        {
            return new LateComingListCell();
        }
    }
}
