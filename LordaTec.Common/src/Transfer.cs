/*
 * Defines the command IDs that DataExchange sends as nCommand and the fixed-layout record carried
 * in every WM_COPYDATA payload. Both sides must agree on this layout, because the receiver accepts
 * only payloads of exactly its marshalled size.
 */
using System.Runtime.InteropServices;

namespace LordaTec.Common
{
	public class Transfer
	{
		// Kommunikation Baustein - LordaTec_X
		public const int ID_MEASURMENT_MPOINT_LIST				= 0x100;
		public const int ID_MEASURMENT_MPOINT_START_LIST		= 0x101;
		public const int ID_MEASURMENT_MPOINT_END_LIST			= 0x102;

		public const int ID_MEASURMENT_MSERIES_LIST				= 0x105;		
		public const int ID_MEASURMENT_MSERIES_START_LIST		= 0x106;
		public const int ID_MEASURMENT_MSERIES_END_LIST			= 0x107;

		public const int ID_MEASURMENT_MP_HISTORYDATE			= 0x108;

		public const int ID_MEASURMENT_MS_DATA					= 0x110;		
		public const int ID_MEASURMENT_MS_START_DATA			= 0x111;
		public const int ID_MEASURMENT_MS_END_DATA				= 0x112;
		public const int ID_MEASURMENT_MS_STOP_DATA				= 0x113;

		public const int ID_MEASURMENT_PATH						= 0x120;

		public const int ID_MEASURMENT_ERROR					= 0x333;
		public const int ID_MEASURMENT_LOG						= 0x334;
		public const int ID_MEASURMENT_VERSION					= 0x200;
		
		/// <summary>
		/// Values passed as pnType to the series list and history requests; their order does not
		/// follow the numbers.
		/// </summary>
		public const int ID_MSTYPE_NAME							= 0;
		public const int ID_MSTYPE_NAME_UNIT					= 3;
		public const int ID_MSTYPE_NAME_UNIT_SIGN				= 2;
		public const int ID_MSTYPE_NAME_UNIT_SIGN_PORT			= 1;
		
		public const int ID_LORDATEC_DEBUG						= 0x666;


		/// <summary>
		/// Sequential ANSI layout with a 1024-character inline buffer gives one fixed size, two
		/// ints plus 1024 bytes. ByValTStr cuts longer strings to fit.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		internal struct LordaTecStruct
		{
			public int nNumber;
			public int nCommand;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=1024)]
			public string szMsg;
		};

	}
}
