/*
 * One earnings line on a pay stub, with code and description, a decimal amount and rate, and hours
 * and units.
 */
namespace LanveDor.Services.Models
{
    public class Payment
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public decimal PayRate { get; set; }
        public double Hours { get; set; }
        public double Units { get; set; }
    }
}
