using System;
using System.Collections;
using System.Collections.Generic;

namespace Agilent.SAPhysics.ExternalAmpCorSetup
{
    // Class to store all external amplitude correction info and data
    public class ExternalAmpCorManager
    {
        // Serve as singleton
        // Singleton block
        private static volatile ExternalAmpCorManager m_Instance = null;
        /// <summary>
        /// Guards only the creation of the singleton. The tables themselves are not locked, so
        /// concurrent changes need outside synchronisation.
        /// </summary>
        private static object m_SyncRoot = new object();

        //
        //  Constructor
        //
        public ExternalAmpCorManager()
        {
            // Two tables are kept in step: full correction objects, and ID-to-description pairs
            // for listing.
            m_AmpCorDataHT = new Hashtable();
            m_AmpCorInfoHT = new Hashtable();
        }

        //
        //  Singleton: create only one instance for each application process
        //
        public static ExternalAmpCorManager Instance
        {
            // Double-checked creation: the volatile field plus the second null test inside the
            // lock ensure only one instance is ever stored.
            get
            {
                // Check if Singleton Instance has ever been created only this has not been created
                if (m_Instance == null)
                {
                    // Lock concurrent threads
                    lock (m_SyncRoot)
                    {
                        //  Check if Some other thread has not created the Singleton Instance
                        if (m_Instance == null)
                        {
                            //Create the Singleton instance
                            m_Instance = new ExternalAmpCorManager();
                        }
                    }
                }
                return m_Instance;
            }
        }

        //
        //  Add Amp Cor data
        //
        public void AddAmpCorData(Guid owner, string ampCorID, string description, double[] frequency, double[] amplitude)
        {
            // Check whether it is already existed
            AmplitudeCorrectionData ampCorData = (AmplitudeCorrectionData)m_AmpCorDataHT[ampCorID];
            // The modified flag is raised before the ownership check, so it is already set when a
            // non-owner call then throws.
            SetTablesModified();

            if (ampCorData != null)
            {
                // Only the owner may replace an existing ID. Both entries are removed first
                // because Hashtable.Add throws on a duplicate key.
                if (ampCorData.IsOwner(owner))
                {
                    // Remove the old data
                    m_AmpCorDataHT.Remove(ampCorID);
                    m_AmpCorInfoHT.Remove(ampCorID);
                }
                else
                {
                    // The check is keyed on ID alone, so a second owner can never reuse an ID
                    // until the first owner removes it.
                    throw new Exception("Specified Amp Cor ID already exists. Can't modify its data except its owner.");
                }
            }

            // The frequency and amplitude arrays are kept as passed, so later changes to them by
            // the caller show up in lookups.
            ampCorData = new AmplitudeCorrectionData(owner, ampCorID, description, frequency, amplitude);
            m_AmpCorDataHT.Add(ampCorID, ampCorData);
            // The info table mirrors the data table: every ID in one must be in the other, with
            // the same description.
            m_AmpCorInfoHT.Add(ampCorID, description);
        }

        //
        //  Modify the description of the specified amp cor
        //
        public void ModifyAmpCorData(Guid owner, string ampCorID, string newDescription)
        {
            AmplitudeCorrectionData ampCorData = (AmplitudeCorrectionData)m_AmpCorDataHT[ampCorID];
            if (ampCorData != null)
            {
                // This overload does not check the owner; any caller may change the description of
                // an existing ID.
                SetTablesModified();

                // Modify the data
                ampCorData.ModifyDescription(newDescription);
                // The entry is removed and then added again so that Add does not throw on the
                // existing key.
                m_AmpCorInfoHT.Remove(ampCorID);
                m_AmpCorInfoHT.Add(ampCorID, newDescription);
            }
            else
            {
                throw new Exception("Specified Amp Cor ID does not exist");
            }
        }

        //
        //  Modify the frequency and amplitude of the specified amp cor
        //
        public void ModifyAmpCorData(Guid owner, string ampCorID, double[] newFreq, double[] newAmp)
        {
            AmplitudeCorrectionData ampCorData = (AmplitudeCorrectionData)m_AmpCorDataHT[ampCorID];
            if (ampCorData != null)
            {
                if (ampCorData.IsOwner(owner))
                {
                    SetTablesModified();
                    // Modify the data
                    ampCorData.ModifyData(newFreq, newAmp);
                }
                else
                {
                    throw new Exception("Can't modify Amp Cor data except its owner");
                }
            }
            else
            {
                throw new Exception("Specified Amp Cor ID does not exist");
            }
        }

        //
        //  Remove the specified amp cor data
        //
        public void RemoveAmpCorData(Guid owner, string ampCorID)
        {
            AmplitudeCorrectionData ampCorData = (AmplitudeCorrectionData)m_AmpCorDataHT[ampCorID];
            if (ampCorData != null)
            {
                if (ampCorData.IsOwner(owner))
                {
                    SetTablesModified();
                    // Remove the data
                    m_AmpCorDataHT.Remove(ampCorID);
                    m_AmpCorInfoHT.Remove(ampCorID);
                }
                else
                {
                    throw new Exception("Can't remove the specified Amp Cor data except its owner");
                }
            }
            else
            {
                throw new Exception("Specified Amp Cor ID does not exist");
            }
        }

        //
        //  Return the amp cor data
        //
        public AmplitudeCorrectionData GetAmpCorDataByID(string ampCorID)
        {
            // The Hashtable indexer returns null for an unknown ID rather than throwing.
            return (AmplitudeCorrectionData)m_AmpCorDataHT[ampCorID];
        }

        //
        //  Returns amp cor info (ID, description pairs)
        //
        public Hashtable GetAmpCorInfo()
        {
            // This is the live table, not a copy. Callers see later adds and removals and could
            // change it directly.
            return m_AmpCorInfoHT;
        }

        //
        // Set the tables modified flag
        //
        private void SetTablesModified()
        {
            // Every successful or attempted change goes through here, so the flag means "possibly
            // changed since the last SetRxLoadedTables".
            RxModifedSinceLoad = true;
        }
        public bool RxModifedSinceLoad { get; internal set; }

        //
        //  Used for determining when LSX started using our calibration tables
        //
        public void SetRxLoadedTables()
        {
            // Clears the flag so the next table change can be detected against this load.
            RxModifedSinceLoad = false;
        }

        //
        //  Private fields
        //
        private Hashtable m_AmpCorDataHT;             // Amp cor data. key = id, value = amp cor object
        private Hashtable m_AmpCorInfoHT;             // Amp Cor info (key = id, value = description)
    }


    //
    // Class to store the external amplitude correction value and frequency
    //
    public class AmplitudeCorrectionData
    {
        public AmplitudeCorrectionData(Guid owner, string id, string description, double[] frequency, double[] amplitude)
        {
            m_OwnerGuid = owner;
            m_ID = id;
            m_Description = description;
            m_Frequency = frequency;
            m_Amplitude = amplitude;
        }

        //
        //  Set new description
        //
        public void ModifyDescription(string newDescription)
        {
            m_Description = newDescription;
        }

        //
        //  Set new data
        //
        public void ModifyData(double[] newFreq, double[] newAmp)
        {
            // The frequency and amplitude arrays are replaced together, so a lookup always pairs
            // amplitudes with their own frequencies, and the lengths must still match.
            m_Frequency = newFreq;
            m_Amplitude = newAmp;
        }

        //
        //  Public properties
        //
        public double[] GetAmpCorFrequency
        {
            get
            {
                return m_Frequency;
            }
        }

        public double[] GetAmpCorAmplitude
        {
            get
            {
                return m_Amplitude;
            }
        }

        //
        //  If the input GUID is equal to the owner GUID, return true. Otherwise false.
        //
        public bool IsOwner(Guid guid)
        {
            return guid == m_OwnerGuid;
        }

        //
        //  Get offset from the specified frequency.
        //  If the input frequency is outside the frequency range, the offset is clipped at either the minimum or maximum.
        //  Otherwise interpolated calculation is applied.
        //
        public double GetTableOffset(double frequency)
        {
            // An empty or missing frequency table gives a zero offset. The amplitude array must be
            // at least as long as the frequency array, and frequencies are taken to be in
            // ascending order.
            if (m_Frequency == null || m_Frequency.Length == 0)
            {
                return 0;
            }

            int size = m_Frequency.Length;
            // Requests at or below the first point return the first amplitude, so the table is
            // clipped and never extrapolated. A one-point table always returns its only amplitude.
            if (frequency <= m_Frequency[0] || size <= 1)  // we have table only one data point.
            {
                return m_Amplitude[0];
            }
            else if (frequency >= m_Frequency[size - 1])
            {
                return m_Amplitude[size - 1];
            }

            int i = 1;

            // find the first table index such that data is not before that index
            for (; i < size - 1; i++)
            {
                if (m_Frequency[i] >= frequency)
                {
                    break;
                }
            }

            // there is a data point at or after our frequency and a data point
            // before, which means we'll be doing linear interpolation.

            int j = i - 1;

            double f2 = m_Frequency[j];              // start of interpolation
            double df = m_Frequency[i] - f2;        // size of interpolation step
            double omf2 = frequency - f2;           // point within step
            // A zero step means two table points share a frequency; returning the upper point
            // avoids a division by zero.
            if (df == 0)
            {
                return m_Amplitude[i];
            }
            else
            {
                // Worked example: frequencies {1e9, 2e9, 3e9} and amplitudes {1, 3, 4}, queried at
                // 1.5e9. The loop stops at i = 1, so f2 = 1e9, df = 1e9, omf2 = 0.5e9 and fraction
                // = 0.5. The offset is (3 - 1) * 0.5 + 1 = 2.
                double fraction = omf2 / df;
                double o2 = m_Amplitude[j];
                double offset = (m_Amplitude[i] - o2) * fraction + o2;
                return offset;
            }
        }

        // Private fields
        private Guid m_OwnerGuid;       // Owner 
        private string m_ID;            // ID
        private string m_Description;   // Description
        private double[] m_Frequency;   // Frequency
        private double[] m_Amplitude;   // Amplitude
    }
}
