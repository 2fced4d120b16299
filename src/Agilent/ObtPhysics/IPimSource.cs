/*
 * Declares the source contract. It covers staged signal generation from a CRFSPlay configuration,
 * ARB waveform memory management, VSG setup and power adjustment, playback, slot handling and
 * peer-to-peer streaming. Generation goes through Initiate, Setup, Start and Cleanup, each
 * reporting a SigGenReturnCode. ARB content is keyed by string ids or reference names, and later
 * load, play, query and delete calls refer back to those keys. Mpa, GetZeroIndexModuleNumber, the
 * peer-to-peer members and SetValue/GetValue have the same shape as the members of the same name
 * on IPimReceiver.
 */
using System.Collections.Generic;
using Agilent.ObtPhysics.Mpa;
using Agilent.SAPhysics.CRFSArbMemoryConfigure;
using Agilent.SAPhysics.CRFSPlay;
using Agilent.ModularInstruments.Receiver;
using Agilent.SAPhysics.PowerServo;
using Agilent.Physics;
using HADS.SigGen;

namespace Agilent.ObtPhysics
{
    public interface IPimSource
    {
        /// <summary>
        /// The method returns nothing, so settle times reach the caller only by being written into
        /// the array it supplies.
        /// </summary>
        void PreviewStepSettleTimes(CRFSPlayParameters config, float[] sourceSettleTimes); 
        /// <summary>
        /// This is the only generation stage that takes an AbortHandler; Setup and Start take no
        /// arguments and act on what was initiated here.
        /// </summary>
        SigGenReturnCode InitiateSignalGeneration(CRFSPlayParameters config, AbortHandler abortHandler);
        SigGenReturnCode SetupSignalGeneration();
        SigGenReturnCode StartSignalGeneration();
        void CleanupSignalGeneration();
        void SwTrigger();
        ulong LoadArb(CRFSArbMemoryConfigureParameters parameters);
        bool InitiateArbWaveform(CRFSArbMemoryConfigureParameters parameters);
        bool DeleteArb(string id);
        IEnumerable<string> DeleteAllArb();
        bool ContainsArb(string id);
        ulong GetFreeBytesInArbMemory(); 
        /// <summary>
        /// Each stored ARB id maps to a ulong value; GetFreeBytesInArbMemory reports the remaining
        /// space in bytes.
        /// </summary>
        Dictionary<string, ulong> ViewCurrentMemoryContent();

        IMpa Mpa { get; set; }
        int GetZeroIndexModuleNumber();

        /// <summary>
        /// stop() takes no port and is distinct from Stop(int PortIndex), which acts on a single
        /// peer-to-peer port.
        /// </summary>
        void stop();
        void PATestSetupVsg(HADS.SigGen.PATestVsgSetup vsg, HADS.SigGen.SigGenTriggerOutSetup[] TriggerSetup, SourceTriggerInSetting TriggerIn);
        void SetupSourcePATestTriggerIn(SourceTriggerInSetting TriggerIn);
        void SetBasebandPower(double basebandPower);
        void SetTestFreq(double centerFreq);
        void SetTestFreq(double centerFreq, double offsetFreq, bool useVsgBasebandFreq);
        /// <summary>
        /// Takes the measured and target output power and returns a double, so the caller gets the
        /// adjusted result directly.
        /// </summary>
        double AdjustOutputPower(bool useBasebandSetting, double measPout, double targetPout);
        double ReadOutputPower();
        void AdjustIqGainAndIqBalance(bool need, double iqGain, double iqDelay);
        double ReadRFPower();
        double ReadBasebandPower();
        void LoadVsgWaveform(string referenceName, string filePath, string fileName);
        /// <summary>
        /// The three ARB properties come back through ref parameters for the waveform named by
        /// testWaveform.
        /// </summary>
        void ArbInformation(string testWaveform, ref double arbSampleRate, ref double arbRmsValue, ref double arbScaleFactor);
        string GetCatalogContents();
        void ClearModulationCatalog();
        void EditArbInformation(string referenceName, double arbSampleRate, double arbRmsValue, double arbScaleFactor);
        /// <summary>
        /// Reports available memory, allocated memory and the largest block through out parameters.
        /// </summary>
        void CheckAvailableMemory(out long Available, out long Allocated, out long LargestBlock);
        void RemoveArb(string referenceName);
        void GeneratePulseArbSequence(string refName, double leadTime, double dutyCycle, bool align10MHz);
        void LoadShortVsgWaveform(string referenceName, string filePath, string fileName, double startTime, double timeToLoad);
        void GeneratePowerRampArb(string refName, double minPower, double maxPower, double duration, double sampleRate);
        void LoadArbDoubles(string referenceName, double[] interleavedIQ, double sampleRate, double rmsPower, double scaleFactor);
        /// <summary>
        /// markers is a byte array alongside the samples, and rfBlankingMarker names which marker
        /// is used for RF blanking.
        /// </summary>
        void LoadArbDoublesWithMarkers(string referenceName, double[] interleavedIQ, double sampleRate, double rmsPower, double scaleFactor, byte[] markers, Agilent.SAPhysics.PowerServo.SigGenMarker rfBlankingMarker);
        void LoadArbFloats(string referenceName, float[] interleavedIQ, double sampleRate, double rmsPower, double scaleFactor);
        void LoadArbShorts(string referenceName, short[] interleavedIQ, double sampleRate, double rmsPower, double scaleFactor);
        void BasebandInfo(out double servoHeadRoom, out double levelOffest, out double currentBasebandOffset);
        void PlayArb(string referenceName, StartTriggerType startEvent);
        void PlayArbSubSet(string referenceName, double shortTime, StartTriggerType startEvent);
        void PlayArbStop();
        void PlaySequence(string sequenceName);
        void ResartPlayingArb();
        void StopPlayingArb();
        /// <summary>
        /// Slots are addressed by a ushort index, and ReadSlot returns status, time, file name and
        /// identifier through out parameters.
        /// </summary>
        void LockSlot(ushort index);
        void UpdateSlot(ushort index, string FileName, string WaveformIndentifier);
        void ReadSlot(ushort index, out string Status, out string Time, out string FileName, out string WaveformIdentifier);
        void RestoreSlot(ushort index, string DirectoryName);
        string Summary();
        PeerToPeerPort[] getVsgAvailablePeerToPeerPorts();
        void PrepareMaster(PhysicsPeerToPeerVectorModulatorArgs args, int PortIndex);
        void Prepareslave();
        int StartAsync(int PeerVisaSessionId, short PeerSpace, ulong PeerOffset, long Length, int PortIndex);
        bool Wait(int timeoutMs, int PortIndex);
        void Stop(int PortIndex);
        bool GetArbStateEnable();
        bool GetModulationEnable();
        void SetPowerServoHeadRoom(double servoHeadRoom);
        void SetValue(string key, string value);
        string GetValue(string key);

    }
}
