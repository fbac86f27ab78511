/*
 * Maps applicant and employee status names to fixed numeric codes. Every member has an explicit
 * value, so a member's meaning comes from its number and not from where it is declared. Most
 * values sit in the 754440000 range, while OAEApplicant and Inactive use 1 and 2.
 */
namespace LanveDor.Services.Models
{
    public enum CrmStatus
    {
        OAEApplicant                        = 1,
        /// <summary>
        /// Because the values are explicit, reordering members changes nothing. Changing a number
        /// changes what stored or transmitted codes resolve to.
        /// </summary>
        CRMApplicant                        = 754440000, //CRMApplicant
        ResumeOnly                          = 754440001, //ResumeOnly
        Available                           = 754440002, //Available
        Tagged                              = 754440003, //Tagged
        Assigned                            = 754440004, //Assigned
        Unavailable                         = 754440005, //Unavailable
        DHQualified                         = 754440006, //DHQualified
        AvailableCaution                    = 754440012, //Available - Caution
        /// <summary>
        /// Inactive = 2 sits between 754440012 and 754440007, so declaration order does not follow
        /// value order. Sort by value wherever order matters.
        /// </summary>
        Inactive                            = 2, //Inactive
        DoNotUse                            = 754440007, //DoNotUse
        DoNotUseDischargedForCause          = 754440026, //DoNotUse - Discharged for Cause - (Not Allowed Back)
        PDNonqualifiedPreApp                = 754440008, //PDNotSelected
        PDNonqualifiedMedical               = 754440010, //PDNonqualifiedMedical
        PDNotSelectedforHire                = 754440009, //PDNotSelectedforHire
        DNUAdjudication                     = 754440011, //DNUAdjudication
        TermEligible                        = 754440013, //TermEligible
        TermIneligible                      = 754440014, //TermIneligible
        QuitWithNoticeBetterJob             = 754440015, //QuitWithNotice-BetterJob
        QuitWithNoticeDoesntMeetNeeds       = 754440016, //QuitWithNotice-DoesntMeetNeeds
        QuitWithNoticePersonalFamily        = 754440017, //QuitWithNotice-PersonalFamily 
        QuitWithNoticeEncivonmentCultureJob = 754440018, //QuitWithNotice-EncivonmentCultureJob 
        QuitWithNoticePay                   = 754440019, //QuitWithNotice-Pay 
        QuitWithoutNoticeBetterJob          = 754440020, //QuitWithoutNotice-BetterJob  
        QuitWithoutNoticeDoesntMeetNeeds    = 754440021, //QuitWithoutNotice-DoesntMeetNeeds 
        QuitWithoutNoticePersonalFamily     = 754440022, //QuitWithoutNotice-PersonalFamily 
        QuitWithoutNoticeEncivonmentCultureJob  = 754440023, //QuitWithoutNotice-EncivonmentCultureJob
        QuitWithoutNoticePay                    = 754440024, //QuitWithoutNotice-Pay  
        /// <summary>
        /// SystemError has the same number as DNUAdjudication, 754440011, so the two are one enum
        /// value. Comparisons cannot tell them apart, and formatting that value produces a single
        /// name.
        /// </summary>
        SystemError                             = 754440011, //SystemError
        DirectHirePlacement                     = 754440028, //DirectHirePlacement 
    }
}
