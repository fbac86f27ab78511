/*
 * Inbox message model. Setting Deeplink also pulls a survey id out of survey links, and the sent
 * date is offered as a formatted string.
 */
using System;
using LanveDor.Common;
using LanveDor.Extensions;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
	public class InboxMessage
	{
		private const string DATE_FORMAT = "MMM dd, h:mm tt";
		private string deeplink;

		public string Id { get; set; }

		public string CrmPushId { get; set; }

		public string Title { get; set; }

		public bool IsUnread { get; set; }

		public bool IsDeleted { get; set; }

		public DateTime SentDate { get; set; }

		[JsonIgnore]
		public string FormattedSentDate => SentDate.ToLocalizedString(DATE_FORMAT);

		public string Deeplink
		{
			get
			{
				return deeplink;
			}
			set
			{
				deeplink = value;

				// A null link skips the check via ?? false. For links containing /survey, the id
				// parameter is copied into SurveyId.
				if (deeplink?.Contains("/survey") ?? false)
				{
					SurveyId = DeeplinkHandler.GetParam(deeplink, "id");
				}
			}
		}

		public string Description { get; set; }

		public string Reason { get; set; }

		/// <summary>
		/// Always ElnoNix for this type.
		/// </summary>
		public MessageType MessageType => MessageType.ElnoNix;

		public string SurveyId { get; private set; }

		public override string ToString()
		{
			return string.Format("[InboxMessage: Id={0}, Title={1}, IsUnread={2}, IsDeleted={3}, SentDate={4}, FormattedSentDate={5}, Deeplink={6}, Description={7}]", Id, Title, IsUnread, IsDeleted, SentDate, FormattedSentDate, Deeplink, Description);
		}
	}
}
