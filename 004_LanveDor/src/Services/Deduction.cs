/*
 * Data holder pairing a code and description with a decimal amount.
 */
namespace LanveDor.Services
{
    public class Deduction
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }
    }
}
