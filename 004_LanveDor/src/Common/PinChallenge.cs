/*
 * Three outcomes of a PIN challenge. The default value of zero is Success.
 */
namespace LanveDor.Common
{
    public enum PinChallengeResult
    {
        Success,
        Failed,
        Canceled
    }
}
