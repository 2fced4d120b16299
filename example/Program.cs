/*
 * Builds a hardware-capabilities container from a HADS folder and prints what it holds: frequency,
 * RBW and VBW ranges, signal inputs, DIF, trigger and LO entries. The folder comes from the first
 * argument and an optional module identifier from the second. Both go into an HWConstructInfo,
 * which the parsing call reads together with the assembly that holds HWCapabilitiesContainer.
 * Everything is printed only after that call has filled the container.
 */
using System;
using System.Collections;
using Agilent.ObtPhysics;

namespace Example
{
    /// <summary>
    /// Reads the hardware capabilities for a HADS folder and prints what came back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Without a folder argument it prints the usage text and exits with code 1, before any
            // parsing.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Example <hads-folder> [module-identifier]");
                return 1;
            }

            HWConstructInfo info = new HWConstructInfo();
            info.HadsPath = args[0];
            // A missing second argument leaves the module identifier null.
            info.ModuleIdentifier = args.Length > 1 ? args[1] : null;

            HWCapabilitiesContainer caps = new HWCapabilitiesContainer();
            // The container is passed by ref, so the call can assign a different instance as well
            // as fill the one given.
            HWCapablitiesUtility.GetCapabilitiesByParsingXml(typeof(HWCapabilitiesContainer).Assembly, ref caps, info);

            Console.WriteLine("Frequency: {0} Hz to {1} Hz", caps.MinFreq, caps.MaxFreq);
            Console.WriteLine("RBW: {0} Hz to {1} Hz", caps.MinRbw, caps.MaxRbw);
            Console.WriteLine("VBW: {0} Hz to {1} Hz", caps.MinVbw, caps.MaxVbw);
            // A null input list prints as an empty string, so string.Join is never handed null.
            Console.WriteLine("Signal inputs: {0}", caps.SignalInputs == null ? "" : string.Join(", ", caps.SignalInputs));

            foreach (DifCapabilitiesContainer dif in caps.DifCapabilitiesContainer())
            {
                Console.WriteLine("DIF {0}: IF type {1}", dif.Name, dif.IFType);
            }

            TriggerCapabilitiesContainer trigger;
            // Trigger containers are read by index until the lookup returns null, so the loop ends
            // only when an index past the last one gives null.
            for (int i = 0; (trigger = caps.GetTriggerCapabilitiesByIndex(i)) != null; i++)
            {
                Console.WriteLine("Trigger container {0}: {1}", trigger.Name, string.Join(", ", trigger.SupportedTriggers));
            }

            foreach (DictionaryEntry lo in caps.GetLOCapabilities())
            {
                // Each LO entry's value is cast to a string array, and any other value type throws
                // here.
                Console.WriteLine("LO {0}: {1}", lo.Key, string.Join(", ", (string[])lo.Value));
            }
            return 0;
        }
    }
}
