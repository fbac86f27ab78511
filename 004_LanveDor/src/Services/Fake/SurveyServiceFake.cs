/*
 * Serves surveys for demo mode from a fixed JSON array instead of a remote service. Each lookup
 * parses the whole array and returns the survey whose id matches. Posted responses are accepted
 * and dropped.
 */
using LanveDor.Services.Models;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanveDor.Services.Fake
{
    public class SurveyServiceFake : ISurveyService
    {
        /// <summary>
        /// Two surveys with different ids, one of the Star Rating type and one Yes/No. Both have
        /// status "Survey Sent", an empty rating, no contact request, and the same six response
        /// options with consecutive ids.
        /// </summary>
        const string JSON = @"[{""surveyId"":""fcc07afa-ea52-e811-9429-0050569225f2"",""jobTitle"":""Material Handler / Forklift Operator"",""company"":""Loope's Logistics"",""jobId"":""d844db91-121f-4977-a3dd-6bc867103132"",""surveyType"":""Star Rating"",""surveyQuestion"":""How would you rate this Job?"",""surveyDescription"":""This feedback is very important to us. Please be as honest as possible in your responses."",""status"":""Survey Sent"",""positiveFeedbackQuestion"":""What are the best things about this Job?"",""negativeFeedbackQuestion"":""Could you tell us what can be improved?"",""responseOptions"":[{""id"":754440000,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/JobLocation.svg"",""title"":""Job Location""},{""id"":754440001,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/ShiftTime.svg"",""title"":""Shift Time""},{""id"":754440002,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/DressCode.svg"",""title"":""Dress Code""},{""id"":754440003,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/NumberofHours.svg"",""title"":""Number of Hours""},{""id"":754440004,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/Supervisor.svg"",""title"":""Supervisor""},{""id"":754440005,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/SomethingElse.svg"",""title"":""Something Else?""}],""contactMe"":false,""contactType"":null,""contactValue"":null,""rating"":"""",""feedback"":null,""responses"":null},{""surveyId"":""fcc07afa-ea52-e811-9429-1181569225f2"",""jobTitle"":""Forklift Operator"",""company"":""ACME Co."",""jobId"":""e44bc01e-0da0-4ea1-bf77-1190ace0e549"",""surveyType"":""Yes/No"",""surveyQuestion"":""Did the Job match the description?"",""surveyDescription"":""This feedback is very important to us.Please be as honest as possible in your responses."",""status"":""Survey Sent"",""positiveFeedbackQuestion"":""What are the best things about this Job?"",""negativeFeedbackQuestion"":""Could you tell us what can be improved?"",""responseOptions"":[{""id"":754440000,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/JobLocation.svg"",""title"":""Job Location""},{""id"":754440001,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/ShiftTime.svg"",""title"":""Shift Time""},{""id"":754440002,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/DressCode.svg"",""title"":""Dress Code""},{""id"":754440003,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/NumberofHours.svg"",""title"":""Number of Hours""},{""id"":754440004,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/Supervisor.svg"",""title"":""Supervisor""},{""id"":754440005,""imageUrl"":""https://mobileapi.staffapp.example/PublicContent/Images/SomethingElse.svg"",""title"":""Something Else?""}],""contactMe"":false,""contactType"":null,""contactValue"":null,""rating"":"""",""feedback"":null,""responses"":null}]";

        public Task<Survey> GetSurveyById(string id)
        {
            // Newtonsoft maps the camelCase keys onto the model properties by case-insensitive
            // name. The id comparison itself is exact and case-sensitive, so an id matching
            // neither survey gives a task whose result is null. Because the array is parsed again
            // on each call, a caller can change a returned survey without affecting later lookups.
            return Task.FromResult(JsonConvert.DeserializeObject<List<Survey>>(JSON).Where(x => x.SurveyId == id).FirstOrDefault());
        }

        public Task PostSurveyResponse(SurveyResponse survey)
        {
            // Returns a completed task without storing the response, so a later GetSurveyById
            // still returns the survey unchanged.
            return Task.CompletedTask;
        }
    }
}
