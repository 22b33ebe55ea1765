/*
 * Holds the display state of a status progress bar: each PBState value indexes parallel static
 * tables of label id, sub-state flag, animation flag, colors and style. Setting State copies the
 * entries for the new state. Leaving a state that isn't a sub-state records it, so assigning
 * LASTSTATE goes back to the most recent main state. StateDescription translates the label through
 * the handler's localization database and adds a cycling dot suffix, and Progress is clamped to
 * Range.
 */
using System;
using System.Drawing;

using BradaBex.db_functions;

namespace BradaBex.gui_functions
{
	public class pmc_gui_progressbar
	{
		#region Variables
		/// <summary>
		/// Matches the thirteen PBState values, 0 to 12, and the length of each table below.
		/// </summary>
		private const short s_nMaxStates = 13;

		//ID strings for database interaction
		static private string[] s_szPBStringDictID = new string[] { "",
																	"gui_PBOffline",
																	"gui_PBConnecting",
																	"gui_PBOnline",
																	"gui_PBExporting",
																	"gui_PBExportPrepare",
																	"gui_PBExportFinished",
																	"gui_PBSearchInverter",
																	"gui_PBCheckingInverter",
																	"gui_PBDownloadData",
																	"gui_PBInsertData",
																	"gui_PBcheckOnlineConn",
																	"gui_PBrefreshing"
																  };

		/// <summary>
		/// Indexed by PBState. Only OFFLINE, ONLINE, SEARCHING_INVERTER and CHECKING_INVERTER are
		/// false, so only those can become the remembered last state.
		/// </summary>
		static private bool[] s_bPBIsSubState = new bool[] { true, false, true, false, true, true, true, false, false, true, true, true, true };
		/// <summary>
		/// True for EXPORTING, EXPORT_PREPARE, INSERT_DATA and ONLINE_REFRESH, which get the dot
		/// suffix.
		/// </summary>
		static private bool[] s_bPBIsAnimated = new bool[] { false, false, false, false, true, true, false, false, false, false, true, false, true };
        static private Color[] s_colPBBGColor = new Color[] {	Color.Black,
																Color.Red,
																Color.Gray,
																Color.Green,
																Color.Magenta,
																Color.Magenta,
																Color.Green,
																Color.Red,
																Color.Red,
																Color.Red,
																Color.Yellow,
																Color.Red,
																Color.LightGreen
															 };

        static private Color[] s_colPBFGColor = new Color[] {	Color.White,
																Color.White,
																Color.White,
																Color.White,
																Color.White,
																Color.White,
																Color.White,
																Color.White,
																Color.White,
																Color.White,
																Color.Black,
																Color.White,
																Color.Black
															 };

        /// <summary>
        /// The states with NONE (0, 4, 5 and 10) switch ShowPercentage on when entered.
        /// </summary>
        static private short[] s_nStyle = new short[] {	(short)styleType.NONE,
														(short)styleType.BLOCK_PERCENT,
														(short)styleType.MARQUEE,
														(short)styleType.BLOCK_PERCENT,
														(short)styleType.NONE,
														(short)styleType.NONE,
														(short)styleType.BLOCK_PERCENT,
														(short)styleType.MARQUEE,
														(short)styleType.MARQUEE,
														(short)styleType.MARQUEE,
														(short)styleType.NONE,
														(short)styleType.MARQUEE,
														(short)styleType.BLOCK_PERCENT
                                                    };

		/// <summary>
		/// Four suffixes, one shown per elapsed second, in a repeating cycle.
		/// </summary>
		static private string[] s_szAnimation = new string[] { "", " .", " ..", " ...", };
		#endregion

		#region Member variables

		pmc_db_functions m_dbHandler;

		PBState m_eState, m_eLastState;

		string m_szState;
		Color m_colBackgroundColor;
		Color m_colForegroundColor;
		short m_nStyle;

		uint m_nRange;
		uint m_nProgress;
		bool m_bShowPercent;
		bool m_bIsAnimated;
		DateTime m_dtLastAnimation;
		#endregion

		#region public Functions

		/// <summary>
		/// Starts in OFFLINE and sets its colors and style directly instead of going through the
		/// State setter.
		/// </summary>
		public pmc_gui_progressbar( pmc_db_functions i_dbHandler )
		{
			m_dbHandler = i_dbHandler;
			m_eState = PBState.OFFLINE;
			m_eLastState = PBState.OFFLINE;

			m_szState = s_szPBStringDictID[ (ushort)m_eState ];
			m_colBackgroundColor = Color.Red;
			m_colForegroundColor = Color.White;
			m_nStyle = (short)styleType.BLOCK_PERCENT;

			m_nProgress = 0;
			m_nRange = 100;
			m_bShowPercent = false;
			m_bIsAnimated = false;
			m_dtLastAnimation = DateTime.MinValue;
		}
		#endregion

		#region public Properties

		public PBState State
		{
			get { return m_eState;	}
			// Example: ONLINE to DOWNLOAD_DATA records ONLINE; DOWNLOAD_DATA to INSERT_DATA keeps
			// ONLINE, because DOWNLOAD_DATA is a sub-state; LASTSTATE then restores ONLINE and all
			// its table entries.
			set 
			{
				if( value == PBState.LASTSTATE )
				{
					m_eState = m_eLastState;
				}
				else
				{
					if( !s_bPBIsSubState[ (int)m_eState ] )
						m_eLastState = m_eState;

					m_eState = value;
				}

				m_bIsAnimated = s_bPBIsAnimated[ (ushort)m_eState ];
				m_szState = s_szPBStringDictID[ (ushort)m_eState ];
				m_colBackgroundColor = s_colPBBGColor[ (ushort)m_eState ];
				m_colForegroundColor = s_colPBFGColor[ (ushort)m_eState ];
				m_nStyle = s_nStyle[ (ushort)m_eState ];
				if( m_nStyle == (short)styleType.NONE)
                    m_bShowPercent = true;
                else
                    m_bShowPercent = false;
				// Resets the animation clock so the dots start again from none on the next read.
				m_dtLastAnimation = DateTime.MinValue;
			}
		}

		public String StateDescription
		{
			get 
			{
				// The label id also serves as the fallback text.
				string szDesc = m_dbHandler.LocalizationDB.translate(m_szState, m_szState);
				if( m_bIsAnimated )
				{
					if( m_dtLastAnimation == DateTime.MinValue )
						m_dtLastAnimation = DateTime.Now;

					// The start time is set only once, so the elapsed time keeps growing and the
					// modulo keeps the index between 0 and 3: for example, 6.5 seconds gives 6.5 %
					// 4 = 2.5, which truncates to 2 and shows " ..".
					short index =(short)( ( (DateTime.Now - m_dtLastAnimation).TotalSeconds ) % 4);
					szDesc += s_szAnimation[ index ];
				}
				return szDesc;
				
			}
		}

		/// <summary>
		/// Lowering Range doesn't clamp a Progress value that is already set.
		/// </summary>
		public UInt32 Range
		{
			get { return m_nRange; }
			set 
			{
				try
				{
					m_nRange = value;
				}
				catch( Exception ex )
				{ 
					m_nRange = 100;

				}
			}
		}

		public UInt32 Progress
		{
			get { return m_nProgress; }
			set
			{
				// With a Range of 100, setting 150 stores 100.
				if( value > m_nRange )
					m_nProgress = m_nRange;
				else
					m_nProgress = value;
			}
		}

		/// <summary>
		/// Each State assignment overwrites this value according to the new state's style.
		/// </summary>
		public bool ShowPercentage
		{
			get { return m_bShowPercent; }
			set { m_bShowPercent = value; }
		}

		public Color BackgroundColor
		{
			get { return m_colBackgroundColor; }
		}

		public Color ForegroundColor
		{
			get { return m_colForegroundColor; }
		}

		public short Style
		{
			get { return m_nStyle; }
		}

		#endregion

		#region enums and structures 
		/// <summary>
		/// Values index the static tables. LASTSTATE is only used as an instruction to the State
		/// setter and is never stored as the current state.
		/// </summary>
		public enum PBState
		{
			LASTSTATE = 0,
			OFFLINE = 1,
			CONNECTING = 2,
			ONLINE = 3,
			EXPORTING = 4,
			EXPORT_PREPARE = 5,
			EXPORT_FINISHED = 6,
			SEARCHING_INVERTER = 7,
			CHECKING_INVERTER = 8,
			DOWNLOAD_DATA = 9,
			INSERT_DATA = 10,
			CHECK_ONLINECONNECTIVITY = 11,
			ONLINE_REFRESH = 12
		}

		public enum styleType
		{
			NONE = 0,
			BLOCK_PERCENT = 1,
			MARQUEE = 2
		};
		#endregion
	}
}
