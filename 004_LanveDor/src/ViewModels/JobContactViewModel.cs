/*
 * Plain data for one job contact, visible only when its PhoneNumber passes IsNotEmpty.
 */
namespace LanveDor.ViewModels
{
    using Extensions;

    public class JobContactViewModel
    {
        public string Name { get; set; }
 
        public string PhoneNumber { get; set; }
 
        public string Detail { get; set; }
 
        public bool IsVisible => PhoneNumber.IsNotEmpty();
    }
}
