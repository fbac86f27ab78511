/*
 * Extends the pay stub summary with employee identity, check number, legal entity and addresses,
 * itemized payments and deductions, and a sick-leave block.
 */
using System.Collections.Generic;

namespace LanveDor.Services.Models
{
    public class PayStubDetails : PayStub
    {
        public string EmployeeName { get; set; }
        public string EmployeeLastName { get; set; }
        public string EmployeeFirstname { get; set; }
        public string EmployeeNumber { get; set; }
        public string Ssn { get; set; }
        public string Paycard { get; set; }
        public List<Payment> Payments { get; set; }
        public List<Deduction> Deductions { get; set; }
        public string CheckNumber { get; set; }
        public string LegalEntityName { get; set; }
        public Address LegalBusinessAddress { get; set; }
        public Address LegalMailingAddress { get; set; }
        public SickLeave SickLeave { get; set; }
    }

    /// <summary>
    /// Sick-leave figures for the stub: accrued balance, amount eligible to take, amount taken and
    /// ending balance, all stored as doubles.
    /// </summary>
    public class SickLeave
    {
        public double AccruedBalance { get; set; }
        public double EligibleToTake { get; set; }
        public double Taken{ get; set; }
        public double EndingBalance { get; set; }

    }
}
