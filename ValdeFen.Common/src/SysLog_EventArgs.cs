/*
 * Carries one SysMessage as event data; being serializable, it can be serialized along with the
 * message it holds.
 */
using System;

namespace ValdeFen.Common
{
	[Serializable]
	public class SysLog_EventArgs : EventArgs
	{
        private SysMessage m_sysMsg;
		
		public SysLog_EventArgs(SysMessage sysMsg)
		{
            m_sysMsg = sysMsg;
		}

        public SysMessage SysMsg
        {
            get{ return m_sysMsg; }
        }

	}
}
