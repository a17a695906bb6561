using BRILAVIO.BriroVio.Client.Global;
using System;

namespace BRILAVIO.BriroVio.Client.Core
{
    [Serializable]
    public class UserLogLoginException:Exception
    {

        // without its own text: the key of the generic sign-in error (both clients show the message's resource)
        public UserLogLoginException() : base("Echo_Error_UserLogLoginError") { }

        public UserLogLoginException(string message) : base(message) { }

        /// <summary>
        /// Rebuilds the exception during deserialization; without this constructor the Serializable
        /// attribute alone cannot restore this type.
        /// </summary>
        public UserLogLoginException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public UserLogLoginException(string message, Exception innerException) : base(message, innerException) { }


    }
}
