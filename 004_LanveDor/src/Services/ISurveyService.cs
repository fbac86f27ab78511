/*
 * Refit contract that fetches a survey by id and posts a survey response. With id "9",
 * GetSurveyById requests assignmentsurvey/9.
 */
using System.Threading.Tasks;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface ISurveyService
    {
        [Get("/mobile/api/assignmentsurvey/{id}")]
        Task<Survey> GetSurveyById(string id);

        [Post("/mobile/api/assignmentsurvey")]
        Task PostSurveyResponse(SurveyResponse surveyResponse);
    }
}
