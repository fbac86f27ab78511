/*
 * Phone kinds, numbered None 0, Cell 1, Home 2 and Other 3.
 */
namespace LanveDor.Services.Models
{
    public enum PhoneTypeEnum
    {
        None = 0,
        Cell,
        Home,
        Other
    }
}
