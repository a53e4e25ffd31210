namespace IXVIVEX
{
    using System.Runtime.InteropServices;
    using CyleNor;

    /// <summary>
    /// Extending the ContextInfo class of a device with the information, whether the device
    /// could be found in network.
    /// </summary>
    [ComVisibleAttribute(false)]
    public class DTMContextInfo : BaseContextInfo
    {
        #region member variables

        byte m_ShortAddress = 0;
        DTMCONTEXT_STATE m_State = DTMCONTEXT_STATE.NEW;       
        byte[] m_LongAddress = null;

        #endregion


        #region Life cycle

        public DTMContextInfo(string invokeid, string commref, byte shortaddress) : base(invokeid, commref)
        {
            m_ShortAddress = shortaddress;
        }

        #endregion


        #region public members

        // state of DTM connected with device; can be used by device functions of DTM
        public DTMCONTEXT_STATE SetState(DTMCONTEXT_STATE state)
        {
            // Once the state has reached NOTAVAILABLE or beyond it is frozen; later calls return
            // the current state unchanged.
            if (m_State < DTMCONTEXT_STATE.NOTAVAILABLE)
            {
                m_State = state;
            }
            return m_State;
        }

        public DTMCONTEXT_STATE State
        {
            get { return m_State; }
        }

        public byte ShortAddress
        {
            get { return m_ShortAddress;}
        }

        /// <summary>
        /// Setting the long address always marks the context online, bypassing the freeze in
        /// SetState.
        /// </summary>
        public void SetLongAddress(byte[] longaddress)
        {
            m_LongAddress = longaddress;
            m_State = DTMCONTEXT_STATE.ONLINE;
        }

        /// <summary>
        /// Same as the one-argument form, but the state changes only when updatecontextinfo is
        /// true.
        /// </summary>
        public void SetLongAddress(byte[] longaddress, bool updatecontextinfo)
        {
            m_LongAddress = longaddress;
            if (updatecontextinfo)
            {
                m_State = DTMCONTEXT_STATE.ONLINE;
            }
        }

        public byte[] LongAddress
        {
            get { return m_LongAddress; }
        }

        #endregion
    }
}
