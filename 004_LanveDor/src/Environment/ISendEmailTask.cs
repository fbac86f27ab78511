/*
 * Starts a feedback email, or an email with recipient, subject and body.
 */
using System;

namespace LanveDor.Environment
{
    public interface ISendEmailTask
    {
        void InitiateFeedbackEmail();
        void InitiateEmail(string to, string subject, string body);
    }
}
