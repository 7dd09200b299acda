using System;

namespace ValdeFen.Common
{
    /// <summary>
    /// An exception that carries a SysMessage; its Message is the message's text.
    /// </summary>
    [Serializable]
    public class ErrorException : Exception
    {
        private SysMessage m_objSysMessage;

        public ErrorException(SysMessage objSysMessage)
            : base(objSysMessage.ErrorMessage)
        {
            m_objSysMessage = objSysMessage;
        }

        public SysMessage SysMessage
        {
            get { return m_objSysMessage; }
        }
    }
}
