/*
 * Plain data classes holding only auto-properties and no logic. The property names keep their
 * lowercase and user_ID spellings, so a serializer that uses member names emits them unchanged.
 * Nothing here fills, checks or relates the fields, so unset numbers stay 0, bools false,
 * DateTimes DateTime.MinValue and strings null.
 */
using System;


namespace LanveDor.Services.Models.Segment
{
    /// <summary>
    /// Declares no members beyond its empty parameterless constructor.
    /// </summary>
    public class SegmentCustomEventModels
    {
        public SegmentCustomEventModels()
        {
        }
    }

    /// <summary>
    /// start, end and duration are set independently; nothing here derives duration from end minus
    /// start, so callers must keep the three consistent.
    /// </summary>
    public class ApiDurationParams
    {
        public string user_ID { get; set; }
        public string url { get; set; }
        public string baseUrl { get; set; }
        public string endpoint { get; set; }
        public string uniqueID { get; set; }
        public string method { get; set; }
        public int statusCode { get; set; }
        public DateTime start { get; set; }
        public DateTime end { get; set; }
        public double duration { get; set; }
    }

    public class CorAssignmentNotComingParams
    {
        public string user_ID { get; set; }
        public string jobId { get; set; }
        public string jobTitle { get; set; }
        public string jobNumber { get; set; }
        /// <summary>
        /// Typed as the EmploymentType enum, whereas the other classes carry employmentType as a
        /// string.
        /// </summary>
        public EmploymentType employmentType { get; set; }
        public double distance { get; set; }
        public string sisterBrandName { get; set; }
        public string reason { get; set; }
    }

    public class DeclinePwoParams
    {
        public string user_ID { get; set; }
        public string jobId { get; set; }
        public string jobTitle { get; set; }
        public double distance { get; set; }
        public double duration { get; set; }
        public string employmentType { get; set; }
        public string number { get; set; }
        /// <summary>
        /// Nullable, so a missing shift can stay null instead of defaulting to 0.
        /// </summary>
        public int? shiftNumber { get; set; }
        public double payRate { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public double postingAge { get; set; }
        /// <summary>
        /// Only this last member differs from AcceptPwoParams, which ends in pwoAcceptLength;
        /// neither name states a unit.
        /// </summary>
        public int pwoDeclineLength { get; set; }
    }

    public class ApplyToJobParams
    {
        public string user_ID { get; set; }
        public string jobId { get; set; }
        public double payRate { get; set; }
        public string employmentType { get; set; }
        public double distance { get; set; }
        public double postingAge { get; set; }
        public string number { get; set; }
        public string employeeTier { get; set; }
        public string jobTier { get; set; }
        public bool highPriority { get; set; }
        public DateTime dateFetched { get; set; }
    }

    /// <summary>
    /// Repeats every ApplyToJobParams property and adds jobTitle, company, offerAcceptLengthSeconds
    /// and sisterBrandName. There is no inheritance, so a change to one class is not reflected in
    /// the other.
    /// </summary>
    public class AcceptJobParams
    {
        public string user_ID { get; set; }
        public string jobId { get; set; }
        public string jobTitle { get; set; }
        public string company { get; set; }
        public double payRate { get; set; }
        public string employmentType { get; set; }
        public double distance { get; set; }
        public double postingAge { get; set; }
        public string number { get; set; }
        public string employeeTier { get; set; }
        public string jobTier { get; set; }
        public bool highPriority { get; set; }
        public DateTime dateFetched { get; set; }
        public int offerAcceptLengthSeconds { get; set; }
        public string sisterBrandName { get; set; }
    }

    public class AcceptPwoParams
    {   
        public string user_ID { get; set; }
        public string jobId { get; set; }
        public string jobTitle { get; set; }
        public double distance { get; set; }
        public double duration { get; set; }
        public string employmentType { get; set; }
        public string number { get; set; }
        public int? shiftNumber { get; set; }
        public double payRate { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public double postingAge { get; set; }
        public int pwoAcceptLength { get; set; }
    }

    /// <summary>
    /// Has the AcceptJobParams fields except jobTitle and offerAcceptLengthSeconds, and adds
    /// reason, offerDeclineLengthSeconds and title. Its title is named differently from the
    /// jobTitle used by AcceptJobParams and the Pwo classes.
    /// </summary>
    public class DeclineJobParams
    {
        public string user_ID { get; set; }
        public string jobId { get; set; }
        public string company { get; set; }
        public double payRate { get; set; }
        public string employmentType { get; set; }
        public double distance { get; set; }
        public double postingAge { get; set; }
        public string number { get; set; }
        public string employeeTier { get; set; }
        public string jobTier { get; set; }
        public bool highPriority { get; set; }
        public DateTime dateFetched { get; set; }
        public string sisterBrandName { get; set; }
        public string reason { get; set; }
        public int offerDeclineLengthSeconds { get; set; }
        public string title { get; set; }
    }
}
