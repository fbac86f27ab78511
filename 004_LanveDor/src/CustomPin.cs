/*
 * Holds a map marker: a Xamarin.Forms.Maps Pin built from an Address, plus job identifiers and a
 * PinIcon that drives the Is* flags. It raises PropertyChanged through Prism's BindableBase so
 * bound views refresh when the address, title, icon or pin change. Equality is by Id and Address.
 */
namespace LanveDor
{
	using LanveDor.Services.Models;

	using Prism.Mvvm;

	using Xamarin.Forms;
	using Xamarin.Forms.Maps;

	public class CustomPin : BindableBase
	{
		private Pin pin;

		private Address address;

		private string title;

		private PinIcon icon;

		public Pin Pin
		{
			get => this.pin;
			// Private, so the only way to change the pin is to assign Address.
			private set
			{
				this.pin = value;
				RaisePropertyChanged(nameof(Pin));
			}
		}

		public Address Address
		{
			get => this.address;
			set
			{
				this.address = value;
				// False for null, so setting Address to null keeps the previous Pin while Address
				// itself becomes null.
				if (value is Address)
                {
					// A new Pin instance each time, built from the address's Lat/Long, with
					// Street1 as the pin address and FullAddress as its label.
					this.Pin = new Pin()
					{
						Position = new Position(value.Lat, value.Long),
						Address = value.Street1,
						Label = value.FullAddress
					};
				}
				// Raised even when the same address is assigned again, after Pin has already
				// raised its own notification.
				RaisePropertyChanged(nameof(Address));
			}
		}

		public string Title
		{
			get => this.title;
			set
			{
				this.title = value;
				RaisePropertyChanged(nameof(Title));
			}
		}

		public PinIcon Icon
		{
			get => this.icon;
			set
			{
				// Notifies only on a real change. The derived Is* flags raise no notifications of
				// their own, so bindings to them do not refresh when Icon changes.
				if (this.icon != value)
				{
					this.icon = value;
					RaisePropertyChanged(nameof(Icon));
				}
			}
		}

		public string Id { get; set; }
		public string Number { get; set; }
		public string JobTitle { get; set; }
		public string JobCompany { get; set; }
		public string InterviewId { get; set; }
		public string SisterBrand { get; set; }
		public string BranchId { get; set; }

		public bool IsHome => this.Icon == PinIcon.Home;

		public bool IsDefault => this.Icon == PinIcon.Default;

		/// <summary>
		/// Covers the same four focused icons as IsFocused.
		/// </summary>
		public bool IsSpecial => this.Icon == PinIcon.AssignedFocused
		                         || this.Icon == PinIcon.MatchedFocused
		                         || this.Icon == PinIcon.OfferFocused
		                         || this.Icon == PinIcon.InterviewFocused;

		public bool IsAssignment => this.Icon == PinIcon.AssignedFocused
		                            || this.Icon == PinIcon.AssignedUnfocused;

		public bool IsInterview => this.Icon == PinIcon.InterviewFocused
		                           || this.Icon == PinIcon.InterviewUnfocused;

		public bool IsFocusedAssignment => this.Icon == PinIcon.AssignedFocused;

		public bool IsFocusedInterview => this.Icon == PinIcon.InterviewFocused;

		public bool IsFocused => this.Icon == PinIcon.AssignedFocused
		                         || this.Icon == PinIcon.MatchedFocused
		                         || this.Icon == PinIcon.OfferFocused
		                         || this.Icon == PinIcon.InterviewFocused;

		public bool IsOffer => this.Icon == PinIcon.OfferFocused || this.Icon == PinIcon.OfferUnfocused;

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (this == obj)
				return true;


			// Requires an exact type match, so an instance of a subclass never equals a CustomPin.
			if (obj.GetType() != typeof(CustomPin))
				return false;

			var customPin = (CustomPin)obj;

			// The static object.Equals handles a null Address on either side before calling
			// Address.Equals.
			return customPin.Id == Id
			       && Equals(customPin.Address, Address);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hash = 17;
				// Built from the same two fields that Equals compares, starting at 17 with a
				// multiplier of 23; unchecked lets the arithmetic wrap instead of throwing.
				hash = hash * 23 + Id?.GetHashCode() ?? 0;
				hash = hash * 23 + Address?.GetHashCode() ?? 0;
				return hash;
			}
		}
	}
}
