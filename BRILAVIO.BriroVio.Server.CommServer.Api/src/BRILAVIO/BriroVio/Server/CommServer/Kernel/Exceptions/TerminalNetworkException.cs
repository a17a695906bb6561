/*
 * Serializable wrapper exception that pairs a message with the network failure stored as its inner
 * exception.
 */
using System;
using System.Runtime.Serialization;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Exceptions
{
	[Serializable]
	public class TerminalNetworkException : Exception
	{
		public TerminalNetworkException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected TerminalNetworkException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
