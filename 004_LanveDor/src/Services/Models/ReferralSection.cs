namespace LanveDor.Services.Models
{
  // The position of each segment must remain static as older information will be stored in our services
  public enum ReferralSection
  {
    /// <summary>
    /// TermsAndConditions is 0 and Programs is 1; append new sections after them.
    /// </summary>
    TermsAndConditions,
    Programs
  }
}
