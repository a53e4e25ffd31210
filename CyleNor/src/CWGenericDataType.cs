using System;
using CWBaseDefinitions;

namespace CyleNor
{
    /// <summary>
    /// One named variable of a business object. The value is kept as it is given (boxed byte,
    /// int, long, string, ...); Int, Float, Byte and String convert the current value and give
    /// 0 (or "") where it does not convert.
    /// </summary>
    public class CWGenericDataType
    {
        private string m_Name;
        private string m_Unit;
        private PERSISTENT m_Persistent;
        private object m_Value;
        private OBJECT_STATUS m_Status = OBJECT_STATUS.STATUS_VALUE_AVAILABLE;
        private bool m_Validity = true;
        private HANDLING m_Handling = HANDLING.OBJECT_READWRITE;

        /// <summary>Set by the business object when the variable is added.</summary>
        internal ObjectChanged ChangedCallback = null;

        /// <summary>
        /// Raised after the value, status, validity or handling was set, so observers can pass
        /// the new state on.
        /// </summary>
        public event EventHandler AttributeChanged;

        public CWGenericDataType(string name, object defValue, string unit, PERSISTENT persistent)
        {
            m_Name = name;
            m_Value = defValue;
            m_Unit = unit;
            m_Persistent = persistent;
        }

        public string Name
        {
            get { return m_Name; }
        }

        public string Unit
        {
            get { return m_Unit; }
        }

        public PERSISTENT Persistent
        {
            get { return m_Persistent; }
        }

        /// <summary>
        /// Setting the value tells the observers and then calls the change callback given to
        /// AddObject.
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set
            {
                m_Value = value;
                OnAttributeChanged();
                if (ChangedCallback != null)
                {
                    ChangedCallback(this);
                }
            }
        }

        /// <summary>Sets the value as initial data: the observers are told, the change callback is not called.</summary>
        public object InitValue
        {
            set
            {
                m_Value = value;
                OnAttributeChanged();
            }
        }

        public OBJECT_STATUS Status
        {
            get { return m_Status; }
            set
            {
                m_Status = value;
                OnAttributeChanged();
            }
        }

        public bool Validity
        {
            get { return m_Validity; }
            set
            {
                m_Validity = value;
                OnAttributeChanged();
            }
        }

        public HANDLING Handling
        {
            get { return m_Handling; }
            set
            {
                m_Handling = value;
                OnAttributeChanged();
            }
        }

        public int Int
        {
            get
            {
                try { return Convert.ToInt32(m_Value); }
                catch { return 0; }
            }
        }

        public float Float
        {
            get
            {
                try { return Convert.ToSingle(m_Value); }
                catch { return 0; }
            }
        }

        public byte Byte
        {
            get
            {
                try { return Convert.ToByte(m_Value); }
                catch { return 0; }
            }
        }

        public string String
        {
            get { return m_Value == null ? "" : m_Value.ToString(); }
        }

        private void OnAttributeChanged()
        {
            EventHandler handler = AttributeChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
