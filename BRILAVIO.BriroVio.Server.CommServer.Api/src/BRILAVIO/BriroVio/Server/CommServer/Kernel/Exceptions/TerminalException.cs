/*
 * Terminal failure that carries a one-byte error code and keeps it through runtime serialization.
 */
using System;
using System.Runtime.Serialization;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Exceptions
{
	[Serializable]
	public class TerminalException : Exception, ISerializable
	{
		public readonly byte ErrorCode;

		public TerminalException(string message, byte errorCode) : base(message)
		{
			ErrorCode = errorCode;
		}

		/// <summary>
		/// Deserialization constructor; it reads the code under the same "ErrorCode" key that
		/// GetObjectData writes.
		/// </summary>
		protected TerminalException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			ErrorCode = info.GetByte("ErrorCode");
		}

		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// This key must match the one read in the protected constructor.
			info.AddValue("ErrorCode", ErrorCode);
		}

		#endregion
	}
}
