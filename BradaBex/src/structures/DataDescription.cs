/*
 * Describes one data column: its type, SQL type text, type letter, unit, size, precision, flags,
 * position and key flag, plus optional overrides per serial number. The DataType value indexes two
 * parallel static tables, and setting ColDataType keeps the stored SQL type text in step.
 * Overrides are CustomDataDescription objects in a Hashtable that is created on first use and
 * keyed by serial number, and the lookup members fall back to defaults when no entry exists.
 */
using System;
using System.Collections;


namespace BradaBex.structures
{
	public class DataDescription
	{
		public enum DataType : int
		{
			DATATYPE_UNDEF = 0,
			DATATYPE_INT = 1,
			DATATYPE_UINT = 2,
			DATATYPE_FLOAT = 3,
			DATATYPE_STRING = 4,
			DATATYPE_DATETIME = 5,
			DATATYPE_SERIAL = 6
		};

		/// <summary>
		/// Equals the length of s_aDataTypeShort, so setDataType reaches this count only when no
		/// letter matched.
		/// </summary>
		private const short s_nMaxDataTypes = 7;

		private string m_szColRef;
		private string m_szDictRef;
		private DataType m_eDataType;
		private string m_szDataTypeString;
		private string m_szUnit;
		private short m_nDataSize;
		private int m_nDataPrecision;
		private int m_nFlags;
		private short m_nPosition;
		private bool m_bPrimaryKey;

		private Hashtable m_htCustomDescription;

		/// <summary>
		/// Both tables are indexed by the DataType value, so their order must match the enum; for
		/// example, 'R' at index 3 pairs with FLOAT.
		/// </summary>
		private static char[] s_aDataTypeShort = { 'U', 'I', 'J', 'R', 'S', 'T', 'C' };
		private static string[] s_aDataTypeStrings = { "UNDEF", "INTEGER", "INTEGER", "FLOAT", "VARCHAR(32) NOT NULL", "DATETIME", "VARCHAR(32) NOT NULL" };

		public DataDescription()
		{
			m_szColRef = "";
			m_szDictRef = "";
			m_eDataType = DataType.DATATYPE_UNDEF;
			m_szDataTypeString = s_aDataTypeStrings[(int)m_eDataType];
			m_szUnit = "";
			m_nDataSize = 0;
			// 65536 is the precision sentinel that DataPrecisionString renders as a factor of 1.0.
			m_nDataPrecision = UInt16.MaxValue + 1;
			m_nFlags = 0;
			m_nPosition = 0;
			m_bPrimaryKey = false;
			m_htCustomDescription = null;
		}

		public string ColRef
		{
			get { return m_szColRef; }
			set { m_szColRef = value; }
		}

		/// <summary>
		/// Returns an empty string, not ColRef, when there is no override for the serial number.
		/// </summary>
		public string CustomizedColRef(string i_szSerialNumber)
		{
			string sRet = "";

			if (m_htCustomDescription != null
					&& m_htCustomDescription.Contains(i_szSerialNumber))
			{
				CustomDataDescription cddDD
							= (CustomDataDescription)(m_htCustomDescription[i_szSerialNumber]);
				sRet = cddDD.ColRef;
			}

			return sRet;
		}

		public string DictRef
		{
			get { return m_szDictRef; }
			set { m_szDictRef = value; }
		}

		public DataType ColDataType
		{
			get { return m_eDataType; }
			set
			{
				m_eDataType = value;
				m_szDataTypeString = s_aDataTypeStrings[(int)m_eDataType];
			}
		}

		public string DataTypeString
		{
			get { return m_szDataTypeString; }
		}

		public char DataTypeChar
		{
			get { return s_aDataTypeShort[(int)m_eDataType]; }
		}

		public string Unit
		{
			get { return m_szUnit; }
			set { m_szUnit = value; }
		}

		/// <summary>
		/// Unlike CustomizedColRef, falls back to the plain Unit when there is no override.
		/// </summary>
		public string CustomizedUnit(string i_szSerialNumber)
		{
			string sRet = Unit;

			if (m_htCustomDescription != null
					&& m_htCustomDescription.Contains(i_szSerialNumber))
			{
				CustomDataDescription cddDD
							= (CustomDataDescription)(m_htCustomDescription[i_szSerialNumber]);
				sRet = cddDD.Unit;
			}

			return sRet;
		}

		public short DataSize
		{
			get { return m_nDataSize; }
			set { m_nDataSize = value; }
		}

		public int DataPrecision
		{
			get { return m_nDataPrecision; }
			set { m_nDataPrecision = value; }
		}

		public string DataPrecisionString
		{
			get
			{
				// A fixed "." separator keeps the output independent of the current culture.
				System.Globalization.NumberFormatInfo nfiInfo = new System.Globalization.NumberFormatInfo();
				nfiInfo.NumberDecimalSeparator = ".";

				if (m_nDataPrecision == UInt16.MaxValue + 1)
				{
					return "1.0";
				}
				else if (m_nDataPrecision > UInt16.MaxValue + 1)
				{
					// Above the sentinel, the high 16 bits hold a power-of-ten exponent: 0x30000
					// (196608) gives 3 and renders as "1000".
					short nFactor = (short)(m_nDataPrecision >> 16);

					return Math.Pow(10.0, nFactor).ToString(nfiInfo);
				}

				// Below the sentinel, the value itself is the number of decimal places: 2 gives
				// 0.1 raised to 2, about 0.01.
				short nFac = (short)m_nDataPrecision;
				return Math.Pow(0.1, nFac).ToString(nfiInfo);
			}
		}

		public int Flags
		{
			get { return m_nFlags; }
			set { m_nFlags = value; }
		}

		public short Position
		{
			get { return m_nPosition; }
			set { m_nPosition = value; }
		}

		public bool PrimaryKey
		{
			get { return m_bPrimaryKey; }
			set { m_bPrimaryKey = value; }
		}

		public void setDataType(char i_cDataType)
		{
			// The index where the loop stops becomes the DataType: 'S' stops at 4 (STRING), while
			// an unknown letter runs to 7 and falls through to UNDEF.
			short nDataType = 0;
			foreach (char cComp in s_aDataTypeShort)
			{
				if (i_cDataType == cComp)
				{
					break;
				}
				nDataType++;
			}

			if (nDataType < s_nMaxDataTypes)
			{
				ColDataType = (DataType)nDataType;
			}
			else
			{
				ColDataType = DataType.DATATYPE_UNDEF;
			}
		}

		public void addCustomDescription(
					CustomDataDescription i_cddDescription,
					string i_szSerialNumber)
		{
			if (m_htCustomDescription == null)
			{
				m_htCustomDescription = new Hashtable();
			}

			// A second description for the same serial number replaces the first.
			if (!m_htCustomDescription.Contains(i_szSerialNumber))
			{
				m_htCustomDescription.Add(i_szSerialNumber, i_cddDescription);
			}
			else
			{
				m_htCustomDescription[i_szSerialNumber] = i_cddDescription;
			}
		}

		public Boolean IsCustomDD
		{
			get
			{
				// True as soon as any override has been added, whichever serial number it belongs
				// to.
				if (m_htCustomDescription == null)
				{
					return false;
				}

				return true;
			}
		}

		public bool getCustomValues(string i_szSerialNumber,
					out double i_dFactor, out double i_dOffset)
		{
			// When no override applies, the method returns false with neutral defaults, a factor
			// of 1 and an offset of 0.
			i_dFactor = 1;
			i_dOffset = 0;
			if (m_htCustomDescription != null
					&& m_htCustomDescription.Contains(i_szSerialNumber))
			{
				CustomDataDescription cddDD
							= (CustomDataDescription)(m_htCustomDescription[i_szSerialNumber]);

				i_dFactor = cddDD.Factor;
				i_dOffset = cddDD.Offset;
				return true;
			}

			return false;
		}
	}
}
