/*
 * Resource kinds with explicit values 0 through 5, independent of declaration order.
 */
namespace LanveDor.Services.Models
{
    public enum ResourceType
    {
        Bwla = 0,
        ComData = 1,
        TimeTrak = 2,
        W2 = 3,
        AntiHarassment = 4,
        EmployeeHandbook = 5,
    }
}
