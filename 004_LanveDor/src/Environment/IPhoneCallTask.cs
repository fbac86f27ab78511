/*
 * Places a phone call to a number. CanMakePhoneCall should be checked first.
 */
namespace LanveDor.Environment
{
    public interface IPhoneCallTask
    {
        void MakePhoneCall(string number);
        bool CanMakePhoneCall { get; }
    }
}
