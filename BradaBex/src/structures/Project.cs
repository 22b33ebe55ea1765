using System;

namespace BradaBex.structures
{
    //*****************************************************************
    /// <summary>
    /// This class will be needed in more Projects. At first we have to store
    /// some information about a project. to do this we will need the class.
    /// The last Connection Date is necessary for the ProjectSpeicherortVerwalten
    /// class, if the user wants to know, some details about his/her project.
    /// </summary>
    public class Project
    {
        #region private members
        private String m_szName;
        private String m_szFileName;
        private String m_szProjectPath;
        private DateTime m_dtLastConnection;
        #endregion

        #region public functions
        /// <summary>
        /// Path and file name are fixed here because ProjectPath and FileName have no setter. Name
        /// and last connection can change later. In the argument order, the path comes before the
        /// file name.
        /// </summary>
        public Project(String i_szName, String i_szProjectPath, String i_szFileName, DateTime i_dtLastConnection)
        {
            m_szName = i_szName;
            m_szProjectPath = i_szProjectPath;
            m_szFileName = i_szFileName;
            m_dtLastConnection = i_dtLastConnection;
        }

        public String ProjectName
        {
            get { return m_szName; }
            set { m_szName = value; }
        }

        public String ProjectPath
        {
            get { return m_szProjectPath; }
        }

        public DateTime LastConnection
        {
            get { return m_dtLastConnection; }
            set { m_dtLastConnection = value; }
        }

        public String FileName
        {
            get { return m_szFileName; }
        }
        #endregion
    }
}
