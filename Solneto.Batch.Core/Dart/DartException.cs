/*
 * Exception carrying whatever DartResponse came back with a failed DART call; ToString appends
 * that response body when it is not blank.
 */
using System;

namespace Solneto.Batch.Core.Dart
{
	public class DartException : Exception
	{
		public DartResponse Response { get; }

		/// <summary>
		/// The inner exception must not be null, because its message becomes this exception's
		/// message.
		/// </summary>
		public DartException(DartResponse response, Exception innerException) : base(innerException.Message, innerException)
		{
			Response = response;
		}

		public override string ToString()
		{
			var description = base.ToString();
			if (!string.IsNullOrWhiteSpace(Response?.Response))
			{
				description += Environment.NewLine + "   --- DartResponse: " + Response?.Response;
			}

			return description;
		}
	}
}
