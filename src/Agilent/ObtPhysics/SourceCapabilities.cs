using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Agilent.SAPhysics;
using Keysight.M9000.PowerSpectralEngine;
using PowerRanging = Agilent.SAPhysics.PowerRanging;


namespace Agilent.ObtPhysics
{
		#region HWCapabilitiesUtility_Class
		public static class HWCapablitiesUtility
		{
			public static void ConvertStringToArray(ref string[] outArray, string inString)
			{
				Char[] delimiters = { ','};
				outArray = inString.Split(delimiters,StringSplitOptions.RemoveEmptyEntries);
			}

			public static void SetValue(ref Hashtable ht, string key, Object newValue)
			{
				if (ht.ContainsKey(key))
				{
					ht[key] = newValue;
				}
				else
				{
					ht.Add(key, newValue);
				}
			}

			private static bool VerifyHW(string moduleNumber, HWConstructInfo hwConstructInfo)
			{
				if (moduleNumber == hwConstructInfo.ModuleIdentifier)
					return true;
				else
					return false;
			}

			/// <summary>
			/// Loads the capabilities XML and rewrites the per-module overrides in place. It then
			/// deserializes each top-level section that applies to this module and hands the
			/// collected pieces to hwCapability. The two passes run over the same node list, so the
			/// second pass sees the text chosen by the first. If an applicable
			/// HWCapabilitiesContainer element is found, the deserialized object replaces the
			/// instance the caller passed by ref.
			/// </summary>
			public static void GetCapabilitiesByParsingXml(Assembly pimAssembly, ref HWCapabilitiesContainer hwCapability, HWConstructInfo hwConstructInfo)
			{
				// These accumulators are filled during the second pass and handed to hwCapability
				// only after all parsing has finished.
				List<BaseTriggerCapabilities> TriggerCapabilitiesList = new List<BaseTriggerCapabilities>();
				List<DifCapabilitiesContainer> SweptDifCapabilitiesList = new List<DifCapabilitiesContainer>();
				List<TriggerCapabilitiesContainer> AllTrigCapContainer = new List<TriggerCapabilitiesContainer>();
				List<TriggerConfigurationCapabilityContainer> trigConfigList = new List<TriggerConfigurationCapabilityContainer>();
				List<RBWNoiseBW> RBWNoiseBWList = new List<RBWNoiseBW>();
				List<PowerRanging.PowerRangingMode> RangingModesList = new List<PowerRanging.PowerRangingMode>();
				List<LOCapabilities> LOCapabilitiesList = new List<LOCapabilities>();

				 XmlDocument xmlDoc = new XmlDocument();
				 // A null resolver stops the document from fetching external DTDs or entities
				 // while it loads.
				 xmlDoc.XmlResolver = null;

		        string path = hwConstructInfo.HadsPath;

                Stream xmlFile = null;

				// A file named HWCapabilities.xml in the directory from hwConstructInfo.HadsPath
				// takes precedence over the resource embedded in pimAssembly.
				string filePath = Path.Combine(path, "HWCapabilities.xml");
                if (File.Exists(filePath))
                {
                     xmlFile = File.OpenRead(filePath);
                }
                else
                {
                     xmlFile = pimAssembly.GetManifestResourceStream("Agilent.ObtPhysics.HWCapabilities.xml");
                }
		        // The stream is closed once loaded, so the file is not held open.
		        using (xmlFile)
		        {
		            xmlDoc.Load(xmlFile);
		        }
				
				 
                // Failures in either pass, such as a deserializer error or an unknown ranging mode
                // name, are wrapped with the file name message and keep the original as the inner
                // exception. Errors from opening or loading the document happen before this block
                // and propagate unwrapped.
                try
				{
					// Construct the root serializer
					XmlSerializer HWCapabilitiesContainer_ser = new XmlSerializer(typeof(HWCapabilitiesContainer));
					
					// Construct the Trigger Capabilities serializers
					XmlSerializer CRFSrcTrigCapabilities_ser = new XmlSerializer(typeof(CRFSourceTriggerCapabilities));
					XmlSerializer RFBurstTrigCapabilities_ser = new XmlSerializer(typeof(RFBurstTriggerCapabilities));
					XmlSerializer ExtFrontTrigCapabilities_ser = new XmlSerializer(typeof(ExtFrontTriggerCapabilities));
					XmlSerializer FrameTrigCapabilities_ser = new XmlSerializer(typeof(FrameTriggerCapabilities));

					// Construct the DCD capability serializers
					XmlSerializer LOCapabilities_ser = new XmlSerializer(typeof(LOCapabilities));
					XmlSerializer SweptDifCapabilities_ser = new XmlSerializer(typeof(SweptDifCapabilitiesContainer));
					XmlSerializer DifCapabilities_ser = new XmlSerializer(typeof(DifCapabilitiesContainer));
					XmlSerializer TriggerCapabilities_ser = new XmlSerializer(typeof(TriggerCapabilitiesContainer));
					XmlSerializer trigConfig_ser = new XmlSerializer(typeof(TriggerConfigurationCapabilityContainer));
					XmlSerializer RBWNoiseBW_ser = new XmlSerializer(typeof(RBWNoiseBW));

					// Only the direct children of the Root element are examined, and each one is
					// treated as a section.
					XmlNodeList hardwareNodeList = xmlDoc.SelectSingleNode("Root").ChildNodes;
					foreach (XmlNode node in hardwareNodeList)
					{
						XmlAttributeCollection attributes = node.Attributes;
						// A section applies when it has no attributes at all, or when its
						// ModuleNumber equals this module's identifier. Sections without
						// attributes therefore apply to every module.
						if (attributes == null || attributes.Count == 0 || VerifyHW(attributes["ModuleNumber"].Value, hwConstructInfo))
						{
							// A child that holds a Default element is collapsed to plain text. The
							// first Value whose ModuleNumber matches wins; otherwise Default is
							// used. For example, <X><Default>1</Default><Value
							// ModuleNumber="M1">2</Value></X> becomes <X>2</X> for module M1 and
							// <X>1</X> for any other module. This has to happen before
							// deserialization so the serializers see a simple scalar element.
							foreach (XmlNode childNode in node.ChildNodes)
							{
								XmlNode defaultNode = childNode.SelectSingleNode("Default");
								if (defaultNode != null)
								{
									XmlNodeList valueNodes = childNode.SelectNodes("Value");
									bool foundAlternateValue = false;
									string newValue = null;
									foreach (XmlNode valueNode in valueNodes)
									{
										if (VerifyHW(valueNode.Attributes["ModuleNumber"].Value, hwConstructInfo))
										{
											foundAlternateValue = true;
											newValue = valueNode.InnerText;
											break;
										}

									}
									if (!foundAlternateValue)
										newValue = defaultNode.InnerText;

									// RemoveAll strips the child's attributes as well as its
									// Default and Value children before the chosen text is
									// written.
									childNode.RemoveAll();
									childNode.InnerText = newValue;

								}

							}
						}

					}

					// Applies the same section filter again and dispatches on the element name.
					// Each match is appended to a list, except HWCapabilitiesContainer, which
					// replaces hwCapability, so the last applicable one read wins. Elements with
					// unrecognized names fall through to default and are ignored.
					foreach (XmlNode node in hardwareNodeList)
					{
						XmlAttributeCollection attributes = node.Attributes;
						if (attributes == null || attributes.Count == 0 || VerifyHW(attributes["ModuleNumber"].Value, hwConstructInfo))
						{
							switch (node.Name)
							{
								case "HWCapabilitiesContainer":
									{
										// Call the serializer
										using (XmlNodeReader hwCapabilitiesReader = new XmlNodeReader(node))
										{
											hwCapability = (HWCapabilitiesContainer)HWCapabilitiesContainer_ser.Deserialize(hwCapabilitiesReader);
										}
										break;
									}
								case "CRFSourceTriggerCapabilities":
									{
										using (XmlNodeReader crfTrigReader = new XmlNodeReader(node))
										{
											TriggerCapabilitiesList.Add((CRFSourceTriggerCapabilities)CRFSrcTrigCapabilities_ser.Deserialize(crfTrigReader));
										}

										break;
									}
								case "RFBurstTriggerCapabilities":
									{
										using (XmlNodeReader burstTrigReader = new XmlNodeReader(node))
										{
											TriggerCapabilitiesList.Add((RFBurstTriggerCapabilities)RFBurstTrigCapabilities_ser.Deserialize(burstTrigReader));
										}
										break;
									}
								case "ExtFrontTriggerCapabilities":
									{
										using (XmlNodeReader extFrontTrigReader = new XmlNodeReader(node))
										{
											TriggerCapabilitiesList.Add((ExtFrontTriggerCapabilities)ExtFrontTrigCapabilities_ser.Deserialize(extFrontTrigReader));
										}
										break;
									}
								case "FrameTriggerCapabilities":
									{
										using (XmlNodeReader extFrameTrigReader = new XmlNodeReader(node))
										{
											TriggerCapabilitiesList.Add((FrameTriggerCapabilities)FrameTrigCapabilities_ser.Deserialize(extFrameTrigReader));
										}
										break;
									}
								case "LOCapabilities":
									{
										using (XmlNodeReader loReader = new XmlNodeReader(node))
										{
											LOCapabilitiesList.Add((LOCapabilities)LOCapabilities_ser.Deserialize(loReader));
										}
										break;
									}
								// SweptDifCapabilitiesContainer compiles into a
								// List<DifCapabilitiesContainer>, so it is a
								// DifCapabilitiesContainer. Swept and plain DIF sections therefore
								// share one list in document order.
								case "SweptDifCapabilitiesContainer":
									{
										using (XmlNodeReader difReader = new XmlNodeReader(node))
										{
											SweptDifCapabilitiesList.Add((SweptDifCapabilitiesContainer)SweptDifCapabilities_ser.Deserialize(difReader));
										}
										break;
									}
								case "DifCapabilitiesContainer":
									{
										using (XmlNodeReader difReader = new XmlNodeReader(node))
										{
											SweptDifCapabilitiesList.Add((DifCapabilitiesContainer)DifCapabilities_ser.Deserialize(difReader));
										}
										break;
									}
								case "TriggerCapabilitiesContainer":
									{
										using (XmlNodeReader trigReader = new XmlNodeReader(node))
										{
											AllTrigCapContainer.Add((TriggerCapabilitiesContainer)TriggerCapabilities_ser.Deserialize(trigReader));
										}
										break;
									}
								case "TriggerConfigurationCapabilityContainer":
									{
										using (XmlNodeReader confReader = new XmlNodeReader(node))
										{
											trigConfigList.Add((TriggerConfigurationCapabilityContainer)trigConfig_ser.Deserialize(confReader));
										}
										break;
									}
								case "RBWNoiseBW":
									{
										using (XmlNodeReader difReader = new XmlNodeReader(node))
										{
											RBWNoiseBWList.Add((RBWNoiseBW)RBWNoiseBW_ser.Deserialize(difReader));
										}
										break;
									}
								// Each child's text must exactly match a PowerRangingMode member
								// name, because Enum.Parse without ignoreCase is case-sensitive.
								// Children are added in document order, which becomes the order of
								// RangingModes.
								case "RangingMode":
									{
										foreach (XmlNode childNode in node.ChildNodes)
										{
											RangingModesList.Add((PowerRanging.PowerRangingMode)Enum.Parse(typeof(PowerRanging.PowerRangingMode), childNode.InnerText));
										}
										break;
									}
								default:
									break;
							}
						}
					}
				}
				catch (Exception e)
				{
					// Throw an exception with the data object caught and the message.
					throw (new Exception("Exception caught parsing HWCapabilities.xml file.",e));
				}

				// These calls act on whichever object hwCapability now refers to. That is the
				// deserialized container if one was read, or otherwise the instance the caller
				// passed in. Trigger capabilities are set as one list, while LO capabilities and
				// trigger containers are added one at a time.
				hwCapability.SetDifCapabilities(SweptDifCapabilitiesList);
				hwCapability.SetTrigConfigCapabilities(trigConfigList);
				hwCapability.SetRbwNoiseBWHashTable(RBWNoiseBWList);
				hwCapability.RangingModes = RangingModesList.ToArray();
				foreach (LOCapabilities loCaps in LOCapabilitiesList)
				{
					hwCapability.AddLOCapabilities(loCaps);
				}

				hwCapability.SetTriggerCapabilities(TriggerCapabilitiesList);
				foreach(TriggerCapabilitiesContainer container in AllTrigCapContainer)
				{
					hwCapability.AddTrigCapabilitiesContainers(container);
				}
			}
		}
		#endregion

		#region InternalSourceCapabilitiesContainer_Class
		/// <summary>
		/// Each setter stores its typed field and mirrors the value into m_HashTable under a string
		/// key, so GetHashTable gives a name-keyed view of whatever has been set. Several keys
		/// differ from the property names. For example, SourceArbMemorySizeBytes is stored as
		/// "ArbMemorySizeBytes" and SourceListSequence as "ListSequence".
		/// </summary>
		public class InternalSourceCapabilitiesContainer
		{
			/// <summary>
			/// This table is protected, so derived classes share the same name-keyed table the
			/// setters write to.
			/// </summary>
			protected Hashtable m_HashTable;

			private UInt64 m_SourceArbMemorySizeBytes;
			private Double m_SourceArbSampleRateMaximum;
			
			private bool m_SourceListSequence;
			private bool m_SourcePowerSearch;
            private bool m_RuntimeScalingSupported;
            private bool m_SyncPXIeSupported;
			private int m_SyncPXIeID;
			private bool m_SyncMultipleChassisSupported;
            private bool m_AlcAvailable;
			private bool m_SourceRepeatSupported;
			private double m_MaxExternalTriggerDelay;
			private double m_ExternalTriggerDelayPrecision;
			/// <summary>
			/// The setter and Copy keep this table by reference rather than duplicating it.
			/// </summary>
			Hashtable m_OutputPorts;

			public bool SyncPXIeSupported
			{
				get
				{
					return m_SyncPXIeSupported;
				}
				set
				{
					m_SyncPXIeSupported = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "SyncPXIeSupported", m_SyncPXIeSupported);
				}
			}
			public int SyncPXIeID
			{
				get
				{
					return m_SyncPXIeID;
				}
				set
				{
					m_SyncPXIeID = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "SyncPXIeID", m_SyncPXIeID);
				}
			}
			public bool SyncMultipleChassisSupported
			{
				get
				{
					return m_SyncMultipleChassisSupported;
				}
				set
				{
					m_SyncMultipleChassisSupported = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "SyncMultipleChassisSupported", m_SyncMultipleChassisSupported);
				}
			}
			public UInt64 SourceArbMemorySizeBytes
			{
				get
				{
					return m_SourceArbMemorySizeBytes;
				}
				set
				{
					m_SourceArbMemorySizeBytes = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "ArbMemorySizeBytes", m_SourceArbMemorySizeBytes);
				}
			}
			public Double SourceArbSampleRateMaximum
			{
				get
				{
					return m_SourceArbSampleRateMaximum;
				}
				set
				{
					m_SourceArbSampleRateMaximum = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "ArbSampleRateMaximum", m_SourceArbSampleRateMaximum);
				}
			}
			public bool SourceListSequence
			{
				get
				{
					return m_SourceListSequence;
				}
				set
				{
					m_SourceListSequence = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "ListSequence", m_SourceListSequence);
				}
			}
			public bool SourcePowerSearch
			{
				get
				{
					return m_SourcePowerSearch;
				}
				set
				{
					m_SourcePowerSearch = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "PowerSearch", m_SourcePowerSearch);
				}
			}

            public bool RuntimeScalingSupported
			{
				get
				{
					return m_RuntimeScalingSupported;
				}
				set
				{
					m_RuntimeScalingSupported = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "RuntimeScalingSupported", m_RuntimeScalingSupported);
				}
			}

			public bool AlcAvailable
			{
				get
				{
					return m_AlcAvailable;
				}
				set
				{
					m_AlcAvailable = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "AlcAvailable", m_AlcAvailable);
				}
			}

			public bool SourceRepeatSupported
			{
				get
				{
					return m_SourceRepeatSupported;
				}
				set
				{
					m_SourceRepeatSupported = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "RepeatSupported", m_SourceRepeatSupported);
				}
			}

			public Double ExternalTriggerDelayPrecision
			{
				get
				{
					return m_ExternalTriggerDelayPrecision;
				}
				set
				{
					m_ExternalTriggerDelayPrecision = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "ExternalTriggerDelayPrecision", m_ExternalTriggerDelayPrecision);
				}
			}

			public Double MaxExternalTriggerDelay
			{
				get
				{
					return m_MaxExternalTriggerDelay;
				}
				set
				{
					m_MaxExternalTriggerDelay = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxExternalTriggerDelay", m_MaxExternalTriggerDelay);
				}
			}
			
			public Hashtable OutputPorts
			{
				get
				{
					return m_OutputPorts;
				}
				set
				{
					m_OutputPorts = value;
					HWCapablitiesUtility.SetValue(ref m_HashTable, "OutputPorts", m_OutputPorts);
				}
			}

			/// <summary>
			/// Returns the live table, not a copy. Writing to it does not change the typed fields.
			/// </summary>
			public Hashtable GetHashTable()
			{
				return m_HashTable;
			}
			
			/// <summary>
			/// The constructor assigns fields directly and bypasses the setters, so the hash table
			/// starts empty. This holds even though SourceRepeatSupported starts as true and
			/// OutputPorts starts as an empty table.
			/// </summary>
			public InternalSourceCapabilitiesContainer()
			{																								
				m_HashTable = new Hashtable();				

				m_SourcePowerSearch = false;
				m_SourceListSequence = false;				
				m_SourceArbMemorySizeBytes = 0;
				m_SourceArbSampleRateMaximum = 0;				
				m_RuntimeScalingSupported = false;
				m_AlcAvailable = false;
				m_SourceRepeatSupported = true;
				m_OutputPorts = new Hashtable();
			}

			/// <summary>
			/// The hash table is shallow-cloned, so its entries are independent but reference
			/// values inside it, such as an output ports table, stay shared. Fields are copied
			/// directly rather than through setters, so the copied table and fields match the
			/// source exactly.
			/// </summary>
			public void Copy(InternalSourceCapabilitiesContainer internalSourceCapabilitiesContainer)
			{
				m_HashTable = new Hashtable();
                m_HashTable = internalSourceCapabilitiesContainer.GetHashTable().Clone() as Hashtable;

				m_SourcePowerSearch = internalSourceCapabilitiesContainer.m_SourcePowerSearch;
				m_SourceListSequence = internalSourceCapabilitiesContainer.m_SourceListSequence;				
				m_SourceArbMemorySizeBytes = internalSourceCapabilitiesContainer.m_SourceArbMemorySizeBytes;
				m_SourceArbSampleRateMaximum = internalSourceCapabilitiesContainer.m_SourceArbSampleRateMaximum;				
				m_RuntimeScalingSupported = internalSourceCapabilitiesContainer.m_RuntimeScalingSupported;
				m_AlcAvailable = internalSourceCapabilitiesContainer.m_AlcAvailable;
				m_SourceRepeatSupported = internalSourceCapabilitiesContainer.m_SourceRepeatSupported;
				// The output ports table is shared by reference with the source container.
				m_OutputPorts = internalSourceCapabilitiesContainer.m_OutputPorts;
				m_SyncPXIeSupported = internalSourceCapabilitiesContainer.m_SyncPXIeSupported;
				m_SyncPXIeID = internalSourceCapabilitiesContainer.m_SyncPXIeID;
				m_SyncMultipleChassisSupported = internalSourceCapabilitiesContainer.m_SyncMultipleChassisSupported;
				m_MaxExternalTriggerDelay = internalSourceCapabilitiesContainer.m_MaxExternalTriggerDelay;
				m_ExternalTriggerDelayPrecision = internalSourceCapabilitiesContainer.m_ExternalTriggerDelayPrecision;
			}
		}
		#endregion

		#region RBWNoiseBW_Class
		/// <summary>
		/// XmlSerializer fills this from RBWNoiseBW elements, and assigning
		/// IfBwAndNoiseFactorStrings builds the bandwidth-to-factor table. Keys are boxed doubles,
		/// so a lookup must use a double such as 1000.0. A boxed int 1000 is not equal to it.
		/// </summary>
		public class RBWNoiseBW
		{
			Hashtable m_HashTable;
			private string m_RbwType;
			private string m_IfBwAndNoiseFactorStrings;
		
			public RBWNoiseBW()
			{
				m_HashTable = new Hashtable();

				m_RbwType = "";				
				m_IfBwAndNoiseFactorStrings = "";				
			}

			public Hashtable GetHashTable()
			{
				return m_HashTable;
			}

			
			/// <summary>
			/// Pairs are read as key, value, key, value. For example, "1e3, 1.06, 3e3, 1.05" gives
			/// {1000: 1.06, 3000: 1.05}. A repeated bandwidth keeps its last factor. Numbers are
			/// read in the invariant culture, as the XML file writes them.
			/// </summary>
			private void SetHashTable(string ifBwAndNoiseFactorStrings)
			{
				string[] array = null;
				HWCapablitiesUtility.ConvertStringToArray(ref array, ifBwAndNoiseFactorStrings);
				
				// The loop steps by two, reading one entry as the key and the next as its value.
				// The table is never cleared, so entries from earlier assignments remain.
				for(int i = 0; i < array.Length; i+=2)
				{
					double nextKey = double.Parse(array[i].Trim(), CultureInfo.InvariantCulture);
					double nextValue = double.Parse(array[i+1].Trim(), CultureInfo.InvariantCulture);
					if(m_HashTable.ContainsKey(nextKey))
					{
						m_HashTable[nextKey] = nextValue;
					}
					else
					{
						m_HashTable.Add(nextKey, nextValue);
					}
				}
			}


			public string RbwType
			{
				get { return m_RbwType; }
				set { m_RbwType = value; }
			}

			public string IfBwAndNoiseFactorStrings
			{
				get { return m_IfBwAndNoiseFactorStrings; }
				set 
				{ 
					// Each assignment parses the string again and merges the pairs into the
					// existing table rather than replacing it.
					m_IfBwAndNoiseFactorStrings = value; 
					SetHashTable(m_IfBwAndNoiseFactorStrings);
				}
			}
		}
		#endregion

		#region IfBwInfo_Class
		/// <summary>
		/// Pairs one IF bandwidth with its noise bandwidth factor, the same pairing RBWNoiseBW
		/// stores as table entries. The parameterless constructor sets both values to zero.
		/// </summary>
		public class IfBwInfo
		{
			public double IfBw;
			public double NoiseBWFactor;

			public IfBwInfo(double bw, double nbwf)
			{
				IfBw = bw; NoiseBWFactor = nbwf;
			}
			
			public IfBwInfo()
			{
				IfBw = 0.0; NoiseBWFactor =0.0;
			}
		}
		#endregion
}
