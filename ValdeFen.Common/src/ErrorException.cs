using System;
using System.Runtime.Serialization;

namespace ValdeFen.Common
{
    /// <summary>
    /// An exception that carries a SysMessage; its Message is the message's text.
    /// </summary>
    [Serializable]
    public class ErrorException : Exception
    {
        private SysMessage m_objSysMessage;

        /// <summary>
        /// objSysMessage must not be null, since ErrorMessage is read for the base Message, which
        /// stays fixed from then on.
        /// </summary>
        public ErrorException(SysMessage objSysMessage)
            : base(objSysMessage.ErrorMessage)
        {
            m_objSysMessage = objSysMessage;
        }

        /// <summary>
        /// Rebuilds the exception with its SysMessage when it comes back from another AppDomain (an add-on's).
        /// </summary>
        protected ErrorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_objSysMessage = (SysMessage)info.GetValue("SysMessage", typeof(SysMessage));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Uses the same key the serialization constructor reads. SysMessage must itself be
            // serializable.
            info.AddValue("SysMessage", m_objSysMessage);
        }

        public SysMessage SysMessage
        {
            get { return m_objSysMessage; }
        }
    }
}
