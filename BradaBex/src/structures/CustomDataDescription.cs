/*
 * Holds a column reference with its unit, factor and offset, all set once in the constructor and
 * exposed read-only.
 */
namespace BradaBex.structures
{
    public class CustomDataDescription
    {
        private string m_szColRef, m_szUnit;
        /// <summary>
        /// Stored as given; nothing here applies them to values.
        /// </summary>
        private double m_dFactor, m_dOffset;

        public CustomDataDescription(string i_szColRef, string i_szUnit, double i_dFactor, double i_dOffset)
        {
            m_szColRef = i_szColRef;
            m_szUnit = i_szUnit;
            m_dFactor = i_dFactor;
            m_dOffset = i_dOffset;
        }

        public string ColRef
        {
            get { return m_szColRef; }
        }
        public string Unit
        {
            get { return m_szUnit; }
        }
        public double Factor
        {
            get { return m_dFactor; }
        }
        public double Offset
        {
            get { return m_dOffset; }
        }
    }
}
