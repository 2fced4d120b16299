using System;
using System.ComponentModel;

namespace HADS.SigGen
{
    // The IPhysicsPeerToPeerArgs interface defines an event argument that can be passed to the Peer-To-Peer port when preparing a hardware trigger.
    public interface IPhysicsPeerToPeerArgs
    {
        /// <summary>
        /// Int64 allows transfers larger than 2 GB.
        /// </summary>
        Int64 NumBytes { get; set; }
    }

    public interface IPhysicsPeerToPeerDigitizerArgs : IPhysicsPeerToPeerArgs
    {
        int CaptureID { get; set; }
        int StartSample { get; set; }
        int NumSamples { get; set; }
        double ScaleFactor { get; set; }
        bool Overload { get; set; }

        PhysicsPeerToPeerDataFormatEnum DataFormat { get; set; }
    }

    /// <summary>
    /// The values 0 to 3 are explicit, so they stay stable if the list is reordered.
    /// </summary>
    public enum PhysicsPeerToPeerPortRoleEnum
    {
        [Description("Master Producer Peer-To-Peer Port Role")]
        MasterProducer = 0,
        [Description("Master Consumer Peer-To-Peer Port Role")]
        MasterConsumer = 1,
        [Description("Slave Producer Peer-To-Peer Port Role")]
        SlaveProducer = 2,
        [Description("Slave Consumer Peer-To-Peer Port Role")]
        SlaveConsumer = 3,
    }

    public enum PhysicsPeerToPeerDataFormatEnum
    {
        [Description("Unknown or Opaque")]
        Opaque = 0,
        [Description("8-bit signed integer")]
        I8 = 1,
        [Description("16-bit signed, 2’s complement, little-endian")]
        I16 = 2,
        [Description("32-bit signed, 2’s complement, little-endian")]
        I32 = 3,
        [Description("32-bit IEEE floating-point, little-endian")]
        F32 = 4,
        [Description("64-bit IEEE floating-point, little-endian")]
        F64 = 5,

        /// <summary>
        /// The overload bit is the least significant bit, so the sample value is the word shifted
        /// right by 1.
        /// </summary>
        [Description("31-bits same as I32.  LSB is overload")]
        K_I31V1 = 101,

        /// <summary>
        /// The low 8 bits hold marks, so the sample value is the word shifted right by 8.
        /// </summary>
        [Description("24-bits same as I32LE.  Least significant 8 bits for marks")]
        K_I24M8 = 102
    }

    // The IPhysicsPeerToPeerVectorModulatorArgs interface defines an event argument that can be passed to the Peer-To-Peer port when preparing a hardware trigger.
    public interface IPhysicsPeerToPeerVectorModulatorArgs : IPhysicsPeerToPeerArgs
    {
        string ReferenceName { get; set; }
        Agilent.SAPhysics.PowerServo.VsgModulationType ModulationType { get; set; }
        Agilent.SAPhysics.PowerServo.PeerToPeerDataFormatEnum DataFormat { get; set; }
    }

    /// <summary>
    /// These values are explicit and do not run in sequence, so entries must be matched by value
    /// and not by position.
    /// </summary>
    public enum PeerToPeerArbDataFormat
    {
        IOnly16Bit = 66,
        IOnly32Bit = 99,
        IQ32Bit = 3,
        IQ64Bit = 36,
        Symbol4Bit = 128,
        Symbol8Bit = 129,
        Symbol16Bit = 130,
        Symbol32Bit = 131,
        Symbol64Bit = 132,
        Control = 4
    }

    // The IPhysicsPeerToPeerPort interface defines an interface used to control peer-to-peer ports. Peer-to-peer ports are used to transfer data and
    // trigger information between instruments.
    public interface IPhysicsPeerToPeerPort
    {
        int PortID { get; set; }
        PhysicsPeerToPeerPortRoleEnum Role { get; set; }
        int VisaSessionID { get; set; }
        int JobID { get; set; }
        bool IsFifo { get; set; }
        void Prepare(IPhysicsPeerToPeerArgs Args);
        /// <summary>
        /// The job ID is returned through an out parameter, while IPimSource.StartAsync and
        /// IPimReceiver.StartAsync return it as an int.
        /// </summary>
        void StartAsync(int PeerVisaSessionId, Int16 PeerSpace, UInt64 PeerOffset, Int64 Length, out int JobId);
        bool Wait(int TimeoutMs);
        void Stop();
    }

    public enum SigGenReturnCode
    {
        Success,
        Failure,
        Aborted,
        Timeout,
        ResourceMissing,
        TransactionIdInvalid
    }
}
