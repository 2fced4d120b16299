using System;

namespace HADS.SigAcq
{
    /// <summary>
    /// Passed to FireWaitForTriggerDelegate: whether the acquisition is now waiting for a trigger.
    /// </summary>
    public class WaitForTriggerEventArgs : EventArgs
    {
        private readonly bool m_State;

        public WaitForTriggerEventArgs(bool state)
        {
            m_State = state;
        }

        public bool State
        {
            get { return m_State; }
        }
    }
}
