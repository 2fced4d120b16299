using System;

namespace HADS.SigAcq
{
    /// <summary>
    /// Passed to FireWaitingToArmTriggerDelegate: whether the trigger is now waiting to be armed.
    /// </summary>
    public class WaitingToArmTriggerEventArgs : EventArgs
    {
        private readonly bool m_State;

        public WaitingToArmTriggerEventArgs(bool state)
        {
            m_State = state;
        }

        public bool State
        {
            get { return m_State; }
        }
    }
}
