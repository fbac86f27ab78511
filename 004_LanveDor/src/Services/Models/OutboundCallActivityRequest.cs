/*
 * Builds an outbound-call activity as an ordered array of text/value pairs. The array always
 * starts with callTo and adds jobTitle and regardingObjectId only when given. CallTo and JobTitle
 * read their values back by text key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanveDor.Services.Models
{
    public class OutboundCallActivityRequest
    {
        /// <summary>
        /// Fixed activity type code sent with every request.
        /// </summary>
        public int ActivityType => 754_440_005;
        public ValueTextPair[] Values { get => values; }
        public string CallTo => Values.FirstOrDefault(pair => pair.Text == CALL_TO_NAME)?.Value;
        public string JobTitle => Values.FirstOrDefault(pair => pair.Text == JOB_TITLE_NAME)?.Value;

        private const string CALL_TO_NAME = "callTo";
        private const string JOB_TITLE_NAME = "jobTitle";
        private const string REGARDING_OBJECT_ID_NAME = "regardingObjectId";

        private ValueTextPair[] values;

        public OutboundCallActivityRequest(string callTo, string jobTitle = null, string regardingObjectId = null)
        {
            var values = new List<ValueTextPair>
            {
                new ValueTextPair { Text = CALL_TO_NAME, Value = callTo }
            };

            // Blank or whitespace-only optional values are left out, so new
            // OutboundCallActivityRequest("x", " ") holds one pair and its JobTitle returns null.
            if (!String.IsNullOrWhiteSpace(jobTitle))
            {
                values.Add(new ValueTextPair { Text = JOB_TITLE_NAME, Value = jobTitle });
            }

            if (!String.IsNullOrWhiteSpace(regardingObjectId))
            {
                values.Add(new ValueTextPair { Text = REGARDING_OBJECT_ID_NAME, Value = regardingObjectId });
            }

            this.values = values.ToArray();
        }
    }
}
