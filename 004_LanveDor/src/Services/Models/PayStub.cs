/*
 * Summary of one pay stub: pay period bounds, check id and date, hours and units as doubles, gross
 * and net pay as decimals, and the employer.
 */
using System;

namespace LanveDor.Services.Models
{
    public class PayStub
    {
        public DateTime PeriodStartingDate { get; set; }
        public DateTime PeriodEndingDate { get; set; }
        public double TotalHours { get; set; }
        public double TotalUnits { get; set; }
        public string CheckId { get; set; }
        public DateTime CheckDate { get; set; }
        public decimal GrossPay { get; set; }
        public decimal NetPay { get; set; }

        public string EmployerName { get; set; }
    }
}
