/*
 * Holds four descriptive strings for a local oscillator as plain properties, with no hashtable
 * mirroring and no parsing, so SweepModes and LOModes stay whole strings for callers to interpret.
 */
namespace Agilent.ObtPhysics
{
    public class LOCapabilities
    {
        private string m_Name;
        private string m_DescriptiveLabel;
        private string m_SweepModes;
        private string m_LOModes;

        /// <summary>
        /// Every field starts as the empty string, so a new instance returns null only after a
        /// caller assigns null.
        /// </summary>
        public LOCapabilities()
        {
            m_Name = "";
            m_DescriptiveLabel = "";
            m_SweepModes = "";
            m_LOModes = "";
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string DescriptiveLabel
        {
            get { return m_DescriptiveLabel; }
            set { m_DescriptiveLabel = value; }
        }

        public string SweepModes
        {
            get { return m_SweepModes; }
            set { m_SweepModes = value; }
        }

        public string LOModes
        {
            get { return m_LOModes; }
            set { m_LOModes = value; }
        }
    }
}
