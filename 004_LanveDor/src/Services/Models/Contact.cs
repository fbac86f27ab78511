/*
 * A person's name, phone and email, with value equality.
 */
namespace LanveDor.Services.Models
{
	public class Contact
	{
		public string Name { get; set; }

		public string Phone { get; set; }

		public string Email { get; set; }

		public override bool Equals(object obj)
		{
			// Ordinal comparison of all three fields; null or another type yields false.
			var other = obj as Contact;

			return other != null && (string.Equals(other.Name, Name) && string.Equals(other.Phone, Phone) && string.Equals(other.Email, Email));
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Seeded multiply-XOR fold over the same three fields, with nulls contributing 0.
				int hashCode = -2127828036;
				hashCode = (hashCode * 16747648) ^ (Name != null ? Name.GetHashCode() : 0);
				hashCode = (hashCode * 16747648) ^ (Phone != null ? Phone.GetHashCode() : 0);
				hashCode = (hashCode * 16747648) ^ (Email != null ? Email.GetHashCode() : 0);
				return hashCode;
			}
		}
	}
}
