/*
 * Exception that carries the array of error responses an API call returned.
 */
using System;

namespace LanveDor.Services.Models
{
	public class APIValidationException : Exception
	{
		public APIValidationException(ErrorResponse[] errors)
		{
			Errors = errors;
		}

		public ErrorResponse[] Errors { get; private set; }
	}
}
