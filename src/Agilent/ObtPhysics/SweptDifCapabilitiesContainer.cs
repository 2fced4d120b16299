/*
 * Describes swept-analysis IF capabilities: RBW and VBW limits, plus per-filter-shape lookup
 * tables that pair an IF bandwidth with a noise-bandwidth factor. Each limit setter stores its
 * private field and also copies the value into the base class's m_HashTable under a fixed string
 * key. That table therefore holds only the limits that have been assigned through a property.
 * CreateRbwNoiseBWHashTable builds a nested table keyed by filter-shape name, using the base
 * class's m_SupportedFilterShapes and the three static arrays. GetRbwNoiseBWHashTable hands that
 * table out, and it is null until the builder has run.
 */
using System;
using System.Collections;
using Agilent.SAPhysics;
using Agilent.Physics;

namespace Agilent.ObtPhysics
{
    public class SweptDifCapabilitiesContainer : DifCapabilitiesContainer
    {
        /// <summary>
        /// Maps a filter-shape name to an inner Hashtable of IF bandwidth to noise-bandwidth
        /// factor. It stays null until CreateRbwNoiseBWHashTable runs.
        /// </summary>
        private Hashtable m_rbwNoiseBW;
        private double m_MinRbw;
        private double m_MaxRbw;
        private double m_MinVbw;
        private double m_MaxVbw;

        /// <summary>
        /// The limits are zeroed by writing the fields directly, not through the setters. No limit
        /// keys are put into the hash table here; a key appears only after its property is
        /// assigned.
        /// </summary>
        public SweptDifCapabilitiesContainer()
        {
            m_MinRbw = 0.0;
            m_MaxRbw = 0.0;
            m_MinVbw = 0.0;
            m_MaxVbw = 0.0;
        }

        /// <summary>
        /// Setting a limit updates both the field and the hash-table entry under "MaxVbw". The
        /// other three limits follow the same pattern with their own key names.
        /// </summary>
        public double MaxVbw
        {
            get { return m_MaxVbw; }
            set
            {
                m_MaxVbw = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxVbw", m_MaxVbw);
            }
        }
        public double MinVbw
        {
            get { return m_MinVbw; }
            set
            { m_MinVbw = value;
            HWCapablitiesUtility.SetValue(ref m_HashTable, "MinVbw", m_MinVbw); }
        }
        public double MaxRbw
        {
            get { return m_MaxRbw; }
            set
            { m_MaxRbw = value;
            HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxRbw", m_MaxRbw); }
        }
        /// <summary>
        /// The setter stores and publishes any value as given. There is no check against MaxRbw, so
        /// zero or a value above the maximum is accepted.
        /// </summary>
        public double MinRbw
        {
            get { return m_MinRbw; }
            set
            { m_MinRbw = value;
            HWCapablitiesUtility.SetValue(ref m_HashTable, "MinRbw", m_MinRbw); }
        }
        /// <summary>
        /// Returns the live table, not a copy, so a caller that edits it changes what later callers
        /// see. Returns null if CreateRbwNoiseBWHashTable has not been called.
        /// </summary>
        public Hashtable GetRbwNoiseBWHashTable()
        {
            return m_rbwNoiseBW;
        }

        /// <summary>
        /// The table is built only on the first call. Once m_rbwNoiseBW exists, later calls do
        /// nothing, so shapes added to m_SupportedFilterShapes afterwards are not picked up.
        /// </summary>
        public void CreateRbwNoiseBWHashTable()
        {
            if (null == m_rbwNoiseBW)
            {
                // The outer table is created before the null check on the shape list. With no
                // supported shapes the result is an empty table, and because it is now non-null,
                // later calls will not rebuild it.
                m_rbwNoiseBW = new Hashtable();

                string[] rbwTypes = m_SupportedFilterShapes;
                if (null == rbwTypes)
                    return;

                foreach(string rbwType in rbwTypes)
                {
                    IfBwInfo[] ifBwInfo = null;
                    // Flattop and Custom each have their own array. Every other name, including
                    // unknown ones, falls back to the normal table, in line with the fallback in
                    // mapRBWTypeNameToEnum.
                    RBWType rbwTypeEnum = mapRBWTypeNameToEnum(rbwType);

                    if (RBWType.Flattop == rbwTypeEnum)
                    {
                        ifBwInfo = m_FlatIfBw;
                    }
                    else if (RBWType.Custom == rbwTypeEnum)
                    {
                        ifBwInfo = m_CustomIfBw;
                    }
                    else
                    {
                        ifBwInfo = m_NormalIfBw;
                    }
                    Hashtable hashTable = new Hashtable();
                    // Hashtable.Add throws ArgumentException if the same IfBw appears twice in the
                    // chosen array, so each array needs distinct bandwidths. Example: for Custom
                    // the inner table gets 30000 -> 1.05603 and 100000 -> 1.05469.
                    for (int i = 0; i < ifBwInfo.Length; i++)
                    {
                        hashTable.Add(ifBwInfo[i].IfBw, ifBwInfo[i].NoiseBWFactor);
                    }
                    // Only "Gaussian" is renamed, to "Normal". Any other name, recognised or not,
                    // is used as its own key, so an unknown shape "Foo" is stored as "Foo" with
                    // the normal table. If the list holds both "Gaussian" and "Normal", or any
                    // name twice, the outer Add throws.
                    string rbwKey = rbwType;
                    if (string.Equals(rbwType, "Gaussian"))
                    {
                        // string.Copy gives a separate string instance equal to "Normal".
                        // Hashtable compares keys by value, so a lookup with the literal "Normal"
                        // still finds it.
                        rbwKey = string.Copy("Normal");
                    }
                    // A shallow clone of the new inner table is stored, and the local table is not
                    // kept.
                    m_rbwNoiseBW.Add(rbwKey, hashTable.Clone());
                
                }
            }
        }

        /// <summary>
        /// Uses ordinal, case-sensitive equality, so only the exact spellings match. "Gaussian" and
        /// every unmatched name map to RBWType.Normal, for example "flattop" in lower case or a
        /// null argument.
        /// </summary>
        public RBWType mapRBWTypeNameToEnum(string rbwTypeName)
        {
            if (string.Equals(rbwTypeName, "Gaussian"))
            {
                return RBWType.Normal;
            }
            else if (string.Equals(rbwTypeName, "Flattop"))
            {
                return RBWType.Flattop;
            }
            else if (string.Equals(rbwTypeName, "Custom"))
            {
                return RBWType.Custom;
            } 
            else
            {
                return RBWType.Normal;
            }            
        }

        /// <summary>
        /// The builder loop reads each array's own Length, not these count fields.
        /// </summary>
        public static int m_CustomLength = 2;
        /// <summary>
        /// Each entry pairs an IF bandwidth (IfBw) with its NoiseBWFactor.
        /// CreateRbwNoiseBWHashTable turns an array into a table keyed by IfBw, so entry order does
        /// not matter but each IfBw must be unique. This array serves only the Custom shape.
        /// </summary>
        public static IfBwInfo[] m_CustomIfBw = new IfBwInfo[]
	{
		new IfBwInfo(30000 , 1.05603),
		new IfBwInfo(100000, 1.05469)
	};

        public static int m_NormalLength = 160;
        /// <summary>
        /// Serves Gaussian and every shape name other than Flattop or Custom.
        /// </summary>
        public static IfBwInfo[] m_NormalIfBw = new IfBwInfo[]
	{
		new IfBwInfo(22000 ,1.0653078),
		new IfBwInfo(680 ,1.0594693),
		new IfBwInfo(12 ,1.05724),
		new IfBwInfo(270 ,1.0585107),
		new IfBwInfo(51 ,1.0563624),
		new IfBwInfo(27 ,1.05851),
		new IfBwInfo(120000 ,1.0585884),
		new IfBwInfo(4300 ,1.0609095),
		new IfBwInfo(1.5 ,1.0575993),
		new IfBwInfo(180000 ,1.0585917),
		new IfBwInfo(1.1 ,1.0576472),
		new IfBwInfo(22 ,1.0558051),
		new IfBwInfo(15000 ,1.0624482),
		new IfBwInfo(680000 ,1.0573046),
		new IfBwInfo(7.5 ,1.0568809),
		new IfBwInfo(39000 ,1.0568682),
		new IfBwInfo(3600 ,1.0573402),
		new IfBwInfo(910 ,1.059207),
		new IfBwInfo(18000 ,1.0540216),
		new IfBwInfo(3.6 ,1.0569527),
		new IfBwInfo(1.2 ,1.0575274),
		new IfBwInfo(2700 ,1.0590244),
		new IfBwInfo(16 ,1.05724),
		new IfBwInfo(82000 ,1.048871),
		new IfBwInfo(750 ,1.0581747),
		new IfBwInfo(1200 ,1.0595835),
		new IfBwInfo(620000 ,1.0557524),
		new IfBwInfo(2000 ,1.0595858),
		new IfBwInfo(8.2 ,1.0563307),
		new IfBwInfo(1200000 ,1.0530275),
		new IfBwInfo(13000 ,1.0568051),
		new IfBwInfo(150 ,1.0581729),
		new IfBwInfo(1000 ,1.057707),
		new IfBwInfo(160000 ,1.0505268),
		new IfBwInfo(8000000 ,0.9013465),
		new IfBwInfo(110 ,1.0558259),
		new IfBwInfo(62000 ,1.0469607),
		new IfBwInfo(2700000 ,1.0496862),
		new IfBwInfo(150000 ,1.0547531),
		new IfBwInfo(3.3 ,1.0573837),
		new IfBwInfo(510000 ,1.0566286),
		new IfBwInfo(2200000 ,1.0528343),
		new IfBwInfo(1000000 ,1.0593063),
		new IfBwInfo(1.3 ,1.0575274),
		new IfBwInfo(2200 ,1.059023),
		new IfBwInfo(560 ,1.0586804),
		new IfBwInfo(8200 ,1.0562315),
		new IfBwInfo(5000000 ,0.9611206),
		new IfBwInfo(110000 ,1.0550646),
		new IfBwInfo(750000 ,1.0574073),
		new IfBwInfo(100000 ,1.0550552),
		new IfBwInfo(820 ,1.0562106),
		new IfBwInfo(5.1 ,1.0570963),
		new IfBwInfo(11000 ,1.0549337),
		new IfBwInfo(240 ,1.0568815),
		new IfBwInfo(1600 ,1.0595847),
		new IfBwInfo(2400 ,1.059587),
		new IfBwInfo(2 ,1.0577191),
		new IfBwInfo(470 ,1.0595814),
		new IfBwInfo(2.2 ,1.0573837),
		new IfBwInfo(30 ,1.0598057),
		new IfBwInfo(51000 ,1.0653725),
		new IfBwInfo(5.6 ,1.0566655),
		new IfBwInfo(47 ,1.0567613),
		new IfBwInfo(430000 ,1.0499044),
		new IfBwInfo(11 ,1.055805),
		new IfBwInfo(68 ,1.0562831),
		new IfBwInfo(6800 ,1.0588483),
		new IfBwInfo(3900 ,1.0567799),
		new IfBwInfo(3.9 ,1.0575274),
		new IfBwInfo(470000 ,1.0584516),
		new IfBwInfo(160 ,1.0586792),
		new IfBwInfo(5600 ,1.0565978),
		new IfBwInfo(91000 ,1.0700166),
		new IfBwInfo(2.4 ,1.0572399),
		new IfBwInfo(3000 ,1.0595887),
		new IfBwInfo(56 ,1.0594674),
		new IfBwInfo(75000 ,1.0625721),
		new IfBwInfo(20 ,1.0562829),
		new IfBwInfo(7500 ,1.0553899),
		new IfBwInfo(220000 ,1.0550424),
		new IfBwInfo(16000 ,1.0521603),
		new IfBwInfo(9.1 ,1.0598028),
		new IfBwInfo(43000 ,1.0691688),
		new IfBwInfo(820000 ,1.0499979),
		new IfBwInfo(82 ,1.0585102),
		new IfBwInfo(20000 ,1.0672056),
		new IfBwInfo(75 ,1.059228),
		new IfBwInfo(24000 ,1.0596448),
		new IfBwInfo(4000000 ,1.0721929),
		new IfBwInfo(360 ,1.0596938),
		new IfBwInfo(13 ,1.0562829),
		new IfBwInfo(4700 ,1.0595936),
		new IfBwInfo(390 ,1.0596939),
		new IfBwInfo(200000 ,1.0547339),
		new IfBwInfo(1100000 ,1.0537211),
		new IfBwInfo(390000 ,1.0622025),
		new IfBwInfo(1100 ,1.0600533),
		new IfBwInfo(47000 ,1.0596965),
		new IfBwInfo(560000 ,1.0585343),
		new IfBwInfo(620 ,1.0568827),
		new IfBwInfo(18 ,1.05851),
		new IfBwInfo(36000 ,1.0469089),
		new IfBwInfo(24 ,1.05724),
		new IfBwInfo(36 ,1.0585101),
		new IfBwInfo(200 ,1.0562088),
		new IfBwInfo(240000 ,1.0546846),
		new IfBwInfo(6000000 ,0.9160475),
		new IfBwInfo(3 ,1.0572399),
		new IfBwInfo(120 ,1.0598059),
		new IfBwInfo(360000 ,1.0581895),
		new IfBwInfo(91 ,1.059461),
		new IfBwInfo(1 ,1.0609531),
		new IfBwInfo(330 ,1.0559291),
		new IfBwInfo(30000 ,1.0561358),
		new IfBwInfo(130 ,1.0562833),
		new IfBwInfo(1800000 ,1.0673012),
		new IfBwInfo(1.6 ,1.0576232),
		new IfBwInfo(15 ,1.0592278),
		new IfBwInfo(100 ,1.0581728),
		new IfBwInfo(43 ,1.058271),
		new IfBwInfo(12000 ,1.0596138),
		new IfBwInfo(27000 ,1.061718),
		new IfBwInfo(3300 ,1.0590261),
		new IfBwInfo(180 ,1.058173),
		new IfBwInfo(330000 ,1.0663737),
		new IfBwInfo(68000 ,1.0672117),
		new IfBwInfo(2.7 ,1.0575993),
		new IfBwInfo(1500 ,1.0581769),
		new IfBwInfo(3000000 ,1.0724108),
		new IfBwInfo(4.3 ,1.057216),
		new IfBwInfo(1300000 ,1.0528019),
		new IfBwInfo(39 ,1.0583751),
		new IfBwInfo(10 ,1.0562829),
		new IfBwInfo(62 ,1.0582739),
		new IfBwInfo(910000 ,1.0577409),
		new IfBwInfo(2400000 ,1.0672948),
		new IfBwInfo(1600000 ,1.0447699),
		new IfBwInfo(4.7 ,1.0567612),
		new IfBwInfo(300 ,1.0581734),
		new IfBwInfo(510 ,1.0585114),
		new IfBwInfo(33 ,1.0558051),
		new IfBwInfo(220 ,1.0559288),
		new IfBwInfo(5100 ,1.055663),
		new IfBwInfo(33000 ,1.0653343),
		new IfBwInfo(6200 ,1.0592221),
		new IfBwInfo(10000 ,1.0577324),
		new IfBwInfo(9100 ,1.0592302),
		new IfBwInfo(430 ,1.0572655),
		new IfBwInfo(2000000 ,1.056764),
		new IfBwInfo(130000 ,1.0545047),
		new IfBwInfo(1.8 ,1.0573837),
		new IfBwInfo(56000 ,1.0672848),
		new IfBwInfo(6.2 ,1.0576233),
		new IfBwInfo(300000 ,1.0545543),
		new IfBwInfo(1300 ,1.0592081),
		new IfBwInfo(1500000 ,1.0486046),
		new IfBwInfo(6.8 ,1.0562829),
		new IfBwInfo(1800 ,1.0590218),
		new IfBwInfo(270000 ,1.0584679)
	};

        public static int m_FlatLength = 134;
        /// <summary>
        /// Serves only the Flattop shape.
        /// </summary>
        public static IfBwInfo[] m_FlatIfBw = new IfBwInfo[]
	{
		new IfBwInfo(12000, 1.01123),
		new IfBwInfo(47, 1.0125),
		new IfBwInfo(16000, 1.00863),
		new IfBwInfo(510000, 1.02313),
		new IfBwInfo(22000, 1.00928),
		new IfBwInfo(3.3, 1.01062),
		new IfBwInfo(8200, 1.01006),
		new IfBwInfo(20, 1.00904),
		new IfBwInfo(430, 1.01236),
		new IfBwInfo(15, 1.01029),
		new IfBwInfo(56000, 1.01649),
		new IfBwInfo(12, 1.01004),
		new IfBwInfo(33000, 1.00928),
		new IfBwInfo(560, 1.01244),
		new IfBwInfo(270000, 1.05413),
		new IfBwInfo(130000, 1.00345),
		new IfBwInfo(6800, 1.00967),
		new IfBwInfo(2700, 1.0127),
		new IfBwInfo(220000, 1.01649),
		new IfBwInfo(1500, 1.0127),
		new IfBwInfo(820, 1.01006),
		new IfBwInfo(2000, 1.01189),
		new IfBwInfo(680, 1.011),
		new IfBwInfo(360, 1.011),
		new IfBwInfo(510, 1.011),
		new IfBwInfo(180, 1.011),
		new IfBwInfo(620000, 1.00993),
		new IfBwInfo(7.5, 1.01029),
		new IfBwInfo(82, 1.01166),
		new IfBwInfo(330, 1.00949),
		new IfBwInfo(200000, 1.04359 ),
		new IfBwInfo(100, 1.01032),
		new IfBwInfo(13000, 1.01189),
		new IfBwInfo(5100, 1.013),
		new IfBwInfo(300000, 1.04359),
		new IfBwInfo(62, 1.01033),
		new IfBwInfo(24000, 1.01123),
		new IfBwInfo(5000000, 0.96112),
		new IfBwInfo(200, 1.01032),
		new IfBwInfo(4700, 1.00928),
		new IfBwInfo(9.1, 1.01046),
		new IfBwInfo(43, 1.0125),
		new IfBwInfo(56, 1.01033),
		new IfBwInfo(6000000 ,1.07758),
		new IfBwInfo(30, 1.00904),
		new IfBwInfo(1000000, 1.04359),
		new IfBwInfo(1100, 1.00928),
		new IfBwInfo(3900, 1.0085),
		new IfBwInfo(24, 1.00904),
		new IfBwInfo(22, 1.00888),
		new IfBwInfo(470, 1.01265),
		new IfBwInfo(18, 1.00954),
		new IfBwInfo(430000, 1.04012),
		new IfBwInfo(130, 1.01265),
		new IfBwInfo(20000, 1.00993),
		new IfBwInfo(750000, 1.04359),
		new IfBwInfo(11, 1.00979),
		new IfBwInfo(180000, 1.02313),
		new IfBwInfo(3600, 1.01123),
		new IfBwInfo(75, 1.0105),
		new IfBwInfo(3000, 1.0132),
		new IfBwInfo(62000, 1.00993),
		new IfBwInfo(75000, 1.01814),
		new IfBwInfo(1800, 1.01006),
		new IfBwInfo(7500, 1.0132),
		new IfBwInfo(39000, 1.01616),
		new IfBwInfo(10000, 1.00993),
		new IfBwInfo(3.9, 1.01057),
		new IfBwInfo(10, 1.00987),
		new IfBwInfo(5600, 1.0128),
		new IfBwInfo(3, 1.01054),
		new IfBwInfo(150000, 0.9939),
		new IfBwInfo(620, 1.00993),
		new IfBwInfo(6.2, 1.01051),
		new IfBwInfo(300, 1.01006),
		new IfBwInfo(1200, 1.00928),
		new IfBwInfo(390000, 1.00345),
		new IfBwInfo(110, 1.01071),
		new IfBwInfo(1600, 1.01071),
		new IfBwInfo(18000, 1.01123),
		new IfBwInfo(120000, 1.00345),
		new IfBwInfo(120, 1.00904),
		new IfBwInfo(68, 1.01038),
		new IfBwInfo(3300, 1.00928),
		new IfBwInfo(9100, 1.01189),
		new IfBwInfo(30000, 1.0132),
		new IfBwInfo(5.1, 1.01052),
		new IfBwInfo(51, 1.0115),
		new IfBwInfo(36000, 1.01123),
		new IfBwInfo(39, 1.01225),
		new IfBwInfo(27000, 1.0083),
		new IfBwInfo(33, 1.00979),
		new IfBwInfo(160000, 1.02986),
		new IfBwInfo(1500000, 1.04359),
		new IfBwInfo(240, 1.011),
		new IfBwInfo(150, 1.0105),
		new IfBwInfo(16, 1.00971),
		new IfBwInfo(390, 1.01155),
		new IfBwInfo(5.6, 1.01058),
		new IfBwInfo(6.8, 1.01038),
		new IfBwInfo(43000, 1.01123),
		new IfBwInfo(11000, 1.00928),
		new IfBwInfo(270, 1.0105),
		new IfBwInfo(91, 1.01046),
		new IfBwInfo(15000, 1.0132),
		new IfBwInfo(27, 1.00879),
		new IfBwInfo(110000, 1.01649),
		new IfBwInfo(13, 1.01046),
		new IfBwInfo(6200, 1.00993),
		new IfBwInfo(2400, 1.01123),
		new IfBwInfo(8.2, 1.01044),
		new IfBwInfo(4.7, 1.0105),
		new IfBwInfo(220, 1.01071),
		new IfBwInfo(4300, 1.01123),
		new IfBwInfo(330000, 1.05413),
		new IfBwInfo(160, 1.00967),
		new IfBwInfo(750, 1.0105),
		new IfBwInfo(51000, 1.00636),
		new IfBwInfo(82000, 1.00474),
		new IfBwInfo(1000, 1.01189),
		new IfBwInfo(4000000, 1.05773 ),
		new IfBwInfo(240000, 1.00345),
		new IfBwInfo(4.3, 1.01069),
		new IfBwInfo(91000, 1.01189),
		new IfBwInfo(36, 1.012),
		new IfBwInfo(3.6, 1.01044),
		new IfBwInfo(68000, 1.00089),
		new IfBwInfo(1300, 1.01189),
		new IfBwInfo(2200, 1.00928),
		new IfBwInfo(100000, 1.00993),
		new IfBwInfo(3000000,  1.04359),
		new IfBwInfo(910, 1.01129),
		new IfBwInfo(8000000, 0.90135),
		new IfBwInfo(47000, 1.00928)
	};
    }
}
