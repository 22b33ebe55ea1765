namespace BradaBex.structures
{
    /// <summary>
    /// class for assinged values
    /// </summary>
    public class AssignedValue
    {
        /// <summary>
        /// Pairs a raw string value with the data description that explains it; both start empty so
        /// an unset value reads as "" with no description.
        /// </summary>
        private DataDescription m_ddDescription = null;
        private string m_szValue = "";

        /// <summary>
        /// constructor
        /// </summary>
        public AssignedValue()
        {
            m_ddDescription = null;
            m_szValue = "";
        }

        /// <summary>
        /// getter and setter for description
        /// </summary>
        public DataDescription Description
        {
            get { return m_ddDescription; }
            set { m_ddDescription = value; }
        }

        /// <summary>
        /// getter and setter for value
        /// </summary>
        public string Value
        {
            get { return m_szValue; }
            set { m_szValue = value; }
        }
    }
}
