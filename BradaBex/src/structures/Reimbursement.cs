/*
 * Computes an allowance rate for a plant, either from plant size, installation type and start-up
 * year through yearly compounding reductions, or from a manually set value, depending on
 * ReimbursementType. Two SortedLists hold manually entered date intervals with allowances, one
 * final and one provisional, each keyed by start date in "u" format. addInterval rejects intervals
 * that overlap or share an endpoint, removeInterval deletes by exact start date, and CopyIntervals
 * and ClearIntervalls copy or empty a whole list. AllowanceCent is AllowanceEuro scaled by 100.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;


namespace BradaBex.structures
{
    //*****************************************************************
    /// <summary>
    /// This class calculates the reimbursement according to the EEG.
    /// For every year since 2005 the reimbursement-amount is decreased
    /// by 5% till 2009, after that the decreasing is 8% till 2011, after that
    /// is 9%
    /// If the plant is not mounted on a roof but in a open field then the
    /// reimbursement is decreased by 6,5% till 2009 and then 10%
    /// </summary>
    public class Reimbursement
    {
        #region private members
        private ReimbursementTypes m_eReimbursementType;
        private InstallationTypes m_eInstallationType;
        private double m_dPlantSize;
        private DateTime m_dtStartUpYear;
        /// <summary>
        /// Both interval lists map the start date formatted with "u" to a ReimbursementInterval, so
        /// they sort chronologically by start.
        /// </summary>
        private SortedList m_slFinalManualReimbursement;
        private SortedList m_slProvisionalManualReimbursement;
        /// <summary>
        /// Not set in the constructor, so it is 0 until assigned; in manual mode AllowanceEuro
        /// divides it by 100.
        /// </summary>
        private double m_dSetAllowance;

        private double m_dCO2Factor;
        /// <summary>
        /// CO2Factor and StartYield are only stored and returned here; 0.92 and 0 are their
        /// defaults.
        /// </summary>
        private double m_dStartYield;

        public enum InstallationTypes : int { INSTALLATION_ROOF, INSTALLATION_FACADE, INSTALLATION_OPEN_FIELD }
        public enum ManualStorageContainer : int { FINAL, PROVISIONAL }

        public enum ReimbursementTypes : int { REIMBURSEMENT_EEG, REIMBURSEMENT_MANUAL }

        /// <summary>
        /// Immutable once built; all three values are fixed by the constructor.
        /// </summary>
        public class ReimbursementInterval
        {
            private DateTime m_dtStartDate;
            private DateTime m_dtEndDate;
            private double m_dAllowance;

            public ReimbursementInterval(DateTime i_dtStartDate, DateTime i_dtEndTime, double i_dAllowance)
            {
                m_dtStartDate = i_dtStartDate;
                m_dtEndDate = i_dtEndTime;
                m_dAllowance = i_dAllowance;
            }

            public DateTime StartDate
            { get { return m_dtStartDate; } }

            public DateTime EndDate
            { get { return m_dtEndDate; } }

            public double Allowance
            { get { return m_dAllowance; } }
        }

        #endregion

        #region public functions
        public Reimbursement()
        {
            m_eReimbursementType = ReimbursementTypes.REIMBURSEMENT_EEG;
            m_eInstallationType = InstallationTypes.INSTALLATION_ROOF;
            m_dPlantSize = 0;
            // AllowanceEuro uses only the Year of this value.
            m_dtStartUpYear = DateTime.Now;
            m_slProvisionalManualReimbursement = new SortedList();
            m_slFinalManualReimbursement = new SortedList();

            m_dCO2Factor = 0.92;
            m_dStartYield = 0;
        }

        public double CO2Factor
        {
            get { return m_dCO2Factor; }
            set { m_dCO2Factor = value; }
        }

        public double StartYield
        {
            get { return m_dStartYield; }
            set { m_dStartYield = value; }
        }

        public double SetAllowance
        {
            get { return m_dSetAllowance; }
            set { m_dSetAllowance = value; }
        }

        /// <summary>
        /// True when either the plant size or the manual allowance is positive, whichever
        /// reimbursement type is selected.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                if (m_dPlantSize > 0 || m_dSetAllowance > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public ReimbursementTypes ReimbursementType
        {
            get { return m_eReimbursementType; }
            set { m_eReimbursementType = value; }
        }

        public InstallationTypes InstallationType
        {
            get { return m_eInstallationType; }
            set { m_eInstallationType = value; }
        }

        public double PlantSize
        {
            get { return m_dPlantSize; }
            set { m_dPlantSize = value; }
        }

        public DateTime StartUpYear
        {
            get { return m_dtStartUpYear; }
            set { m_dtStartUpYear = value; }
        }

        /// <summary>
        /// Rejects start after end, any shared endpoint, and any partial or full overlap with an
        /// existing interval; start equal to end is allowed. Example with existing Jan 1 to Mar 1:
        /// Feb 1 to Apr 1 fails because its start lies inside, Mar 1 to Apr 1 fails on the shared
        /// endpoint, Mar 2 to Apr 1 is added.
        /// </summary>
        public bool addInterval(DateTime i_dtStartDate, DateTime i_dtEndDate,
                                double i_dAllowance, ManualStorageContainer i_mscPlace)
        {
            bool bRetVal = true;
            SortedList slTemp;

            if (i_mscPlace == ManualStorageContainer.FINAL)
            {
                slTemp = m_slFinalManualReimbursement;
            }
            else
            {
                slTemp = m_slProvisionalManualReimbursement;
            }

            if (i_dtStartDate <= i_dtEndDate)
            {
                foreach (ReimbursementInterval ri in slTemp.Values)
                {
                    if ((i_dtStartDate == ri.StartDate) ||
                        (i_dtStartDate == ri.EndDate) ||
                        (i_dtEndDate == ri.StartDate) ||
                        (i_dtEndDate == ri.EndDate))
                    {
                        bRetVal = false;
                        break;
                    }
                    else if ((i_dtStartDate < ri.EndDate) && (i_dtStartDate > ri.StartDate))
                    {
                        bRetVal = false;
                        break;
                    }
                    else if ((i_dtEndDate < ri.EndDate) && (i_dtEndDate > ri.StartDate))
                    {
                        bRetVal = false;
                        break;
                    }
                    else if ((i_dtStartDate < ri.StartDate) && (i_dtEndDate > ri.EndDate))
                    {
                        bRetVal = false;
                        break;
                    }
                }

                if (bRetVal)
                {
                    ReimbursementInterval newRi = new ReimbursementInterval(i_dtStartDate, i_dtEndDate, i_dAllowance);
                    // No two stored intervals share a start date after the checks above, so Add
                    // does not meet a duplicate key here.
                    slTemp.Add(i_dtStartDate.ToString("u"), newRi);
                }
            }
            else
            {
                bRetVal = false;
            }


            return bRetVal;
        }

        /// <summary>
        /// The key is built from the full DateTime, so the time part must match the stored start
        /// exactly; an unknown start does nothing.
        /// </summary>
        public void removeInterval(DateTime i_dtStartDate, ManualStorageContainer i_mscPlace)
        {
            SortedList slTemp;

            if (i_mscPlace == ManualStorageContainer.FINAL)
            {
                slTemp = m_slFinalManualReimbursement;
            }
            else
            {
                slTemp = m_slProvisionalManualReimbursement;
            }

            if (slTemp.Contains(i_dtStartDate.ToString("u")))
            {
                slTemp.Remove(i_dtStartDate.ToString("u"));
            }

        }

        public void CopyIntervals(ManualStorageContainer i_mscSource, 
                                  ManualStorageContainer i_mscDestination)
        {
            if (i_mscDestination == i_mscSource)
            {
                return;
            }

            // These defaults are always replaced by the branch below.
            SortedList slSource = m_slProvisionalManualReimbursement;
            SortedList slDestination = m_slFinalManualReimbursement;

            if (i_mscSource == ManualStorageContainer.FINAL)
            {
                slSource = m_slFinalManualReimbursement;
                slDestination = m_slProvisionalManualReimbursement;
            }
            else
            {
                slSource = m_slProvisionalManualReimbursement;
                slDestination = m_slFinalManualReimbursement;
            }

            ReimbursementInterval riTemporary;

            foreach (ReimbursementInterval ri in slSource.Values)
            {
                // Copies are truncated to whole days and the destination is not cleared first;
                // SortedList.Add throws if the destination already holds an interval starting on
                // the same day.
                riTemporary = new ReimbursementInterval(ri.StartDate.Date, ri.EndDate.Date, ri.Allowance);
                slDestination.Add(riTemporary.StartDate.Date.ToString("u"), riTemporary);
            }
        }

        public void ClearIntervalls(ManualStorageContainer i_mscPlace)
        {
            SortedList slTemporary;

            if (i_mscPlace == ManualStorageContainer.FINAL)
            {
                slTemporary = m_slFinalManualReimbursement;
            }
            else
            {
                slTemporary = m_slProvisionalManualReimbursement;
            }

            slTemporary.Clear();
        }

        public SortedList FinalReimbursementIntervals
        {
            get { return m_slFinalManualReimbursement; }
        }

        public SortedList ProvisionalReimbursementIntervals
        {
            get { return m_slProvisionalManualReimbursement; }
        }

        /// <summary>
        /// Returns the current allowance according to the EEG
        /// </summary>
        /// <returns>
        /// the current allowance
        /// </returns>
        public double AllowanceEuro(DateTime i_dtCurrentDay)
        {
            double dAllowance = 0;
            if (m_eReimbursementType == ReimbursementTypes.REIMBURSEMENT_EEG)
            {
                if (m_dPlantSize > 0)
                {
                    if (m_eInstallationType != InstallationTypes.INSTALLATION_OPEN_FIELD)
                    {
                        // Weighted rate over size bands: up to 30 at .574, the next 70 at .546 and
                        // the rest at .54. Example: size 50 gives 30/50*.574 + 20/50*.546 =
                        // 0.5628; size 20 gives .574.
                        dAllowance = (Math.Max(m_dPlantSize - 100, 0) / m_dPlantSize) * .54 +
                                     (Math.Max(Math.Min(m_dPlantSize - 30, 70), 0) / m_dPlantSize) * .546 +
                                     (Math.Min(m_dPlantSize, 30) / m_dPlantSize) * .574;
                    }
                    else
                    {
                        dAllowance = .457;
                    }

                    // Each year from 2005 to the start-up year falls into exactly one of the three
                    // loops and cuts the rate once, compounding. Example: roof, start-up 2010,
                    // gives four 5% cuts for 2005 to 2008 and two 8% cuts for 2009 and 2010, so
                    // 0.5628 * 0.95^4 * 0.92^2 ≈ 0.3903. Start-up years before 2005 get no cut.
                    for (int i = 2005; i <= m_dtStartUpYear.Year; ++i)
                    {
                        if (i == 2009)
                        {
                            break;
                        }

                        if (m_eInstallationType == InstallationTypes.INSTALLATION_OPEN_FIELD)
                        {
                            dAllowance -= (dAllowance / 100.0) * 6.5;
                        }
                        else
                        {
                            dAllowance -= (dAllowance / 100.0) * 5.0;
                        }
                    }

                    for (int i = 2009; i <= m_dtStartUpYear.Year; ++i)
                    {
                        if (i == 2011)
                        {
                            break;
                        }

                        if (m_eInstallationType == InstallationTypes.INSTALLATION_OPEN_FIELD)
                        {
                            dAllowance -= (dAllowance / 100.0) * 10.0;
                        }
                        else
                        {
                            dAllowance -= (dAllowance / 100.0) * 8.0;
                        }
                    }


                    for (int i = 2011; i <= m_dtStartUpYear.Year; ++i)
                    {
                        if (m_eInstallationType == InstallationTypes.INSTALLATION_OPEN_FIELD)
                        {
                            dAllowance -= (dAllowance / 100.0) * 10.0;
                        }
                        else
                        {
                            dAllowance -= (dAllowance / 100.0) * 9.0;
                        }
                    }

                    // The facade bonus is added after all reductions, so it is not reduced itself.
                    if (m_eInstallationType == InstallationTypes.INSTALLATION_FACADE)
                    {
                        dAllowance += 0.05;    //0,05 € bei Bauwerk(=Only Façade)integrierten Solaren Energieanlagen
                    }
                }
            }
            else
            {
                // Manual mode ignores size, type and year: a SetAllowance of 45 yields 0.45.
                dAllowance = SetAllowance / 100.0;
            }
            return dAllowance;
        }

        /// <summary>
        /// Returns the current allowance according to the EEG
        /// </summary>
        /// <returns>
        /// the current allowance
        /// </returns>
        public double AllowanceCent(DateTime i_dtCurrentDate)
        {
            // Converts AllowanceEuro back to hundredths, so manual mode returns SetAllowance
            // itself.
            return AllowanceEuro(i_dtCurrentDate) * 100.0;
        }
        #endregion
    }
}
