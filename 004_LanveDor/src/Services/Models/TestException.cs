/*
 * Exception carrying the fixed message "Test Tools Exception".
 */
using System;
namespace LanveDor.Services.Models
{
    public class TestException : Exception
    {
        public TestException() : base("Test Tools Exception")
        {
        }
    }
}
