using System.Collections;
using CWBaseDefinitions;

namespace CyleNor
{
    /// <summary>Called when the value of a business-object variable was set.</summary>
    public delegate void ObjectChanged(CWGenericDataType Changed);

    /// <summary>The variables of a business object, by id and by name.</summary>
    public class CWBaseDataSet
    {
        private Hashtable m_ById = new Hashtable();
        private Hashtable m_IdByName = new Hashtable();

        internal void Add(int id, CWGenericDataType obj)
        {
            m_ById[id] = obj;
            m_IdByName[obj.Name] = id;
        }

        internal CWGenericDataType Get(int id)
        {
            return (CWGenericDataType)m_ById[id];
        }

        /// <summary>The id the variable was added under, or -1.</summary>
        internal int GetId(string name)
        {
            object id = (name == null) ? null : m_IdByName[name];
            return id == null ? -1 : (int)id;
        }

        internal ICollection Objects
        {
            get { return m_ById.Values; }
        }

        internal void Clear()
        {
            m_ById.Clear();
            m_IdByName.Clear();
        }
    }

    /// <summary>
    /// Business object of a DTM: holds its variables and is the path of every write from a view.
    /// </summary>
    public class CWBaseBusinessObject
    {
        private CWBaseDataSet m_NormalDataSet = null;
        private CWBaseDataSet m_DataSet = null;
        private CWTracer m_Tracer = null;
        private CWBaseDTM m_DTMModule = null;
        private CWBaseDeviceComm m_CommModule = null;

        /// <summary>
        /// Installs the object stores. A null normal store means that every data set reaches
        /// the one given store.
        /// </summary>
        protected void SetDataSet(CWBaseDataSet normalDataSet, CWBaseDataSet dataSet)
        {
            m_DataSet = dataSet;
            m_NormalDataSet = (normalDataSet == null) ? dataSet : normalDataSet;
        }

        /// <summary>The variable added under id, or null.</summary>
        public CWGenericDataType GetObject(DATASET ds, int id)
        {
            return Store(ds).Get(id);
        }

        /// <summary>The id a variable of that name was added under; -1 when there is none.</summary>
        public int GetIdByName(DATASET ds, string name)
        {
            return Store(ds).GetId(name);
        }

        /// <summary>Adds a variable under id and its name. The callback is not called while adding.</summary>
        protected void AddObject(int id, CWGenericDataType obj, ObjectChanged cb)
        {
            obj.ChangedCallback = cb;
            m_DataSet.Add(id, obj);
        }

        internal ICollection Objects
        {
            get { return m_DataSet.Objects; }
        }

        protected CWTracer Tracer
        {
            get { return m_Tracer; }
        }

        protected CWBaseDTM DTMModule
        {
            get { return m_DTMModule; }
        }

        protected CWBaseDeviceComm CommModule
        {
            get { return m_CommModule; }
        }

        internal void Link(CWTracer tracer, CWBaseDTM dtm, CWBaseDeviceComm comm)
        {
            m_Tracer = tracer;
            m_DTMModule = dtm;
            m_CommModule = comm;
        }

        /// <summary>Called from the DTM's environment step, before the first state change.</summary>
        protected virtual void OnInitialized()
        {
        }

        /// <summary>Called when the DTM is released.</summary>
        protected virtual void OnRelease()
        {
        }

        internal void Initialize()
        {
            OnInitialized();
        }

        internal void Release()
        {
            OnRelease();
        }

        /// <summary>Called with the device type name when an instance is created or loaded; starts with an empty store.</summary>
        public virtual void InitializeDataSet(string DeviceName)
        {
            m_DataSet.Clear();
            if (m_NormalDataSet != m_DataSet)
            {
                m_NormalDataSet.Clear();
            }
        }

        /// <summary>Stores a value written by a view; false for an unknown variable.</summary>
        public virtual bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
        {
            CWGenericDataType obj = GetObject(enDataSet, ObjectId);
            if (obj == null)
            {
                return false;
            }
            obj.Value = Value;
            return true;
        }

        private CWBaseDataSet Store(DATASET ds)
        {
            return (ds == DATASET.NORMAL) ? m_NormalDataSet : m_DataSet;
        }
    }

    /// <summary>Base of a DTM's own business object.</summary>
    public class CWCustomBusinessObject : CWBaseBusinessObject
    {
        public CWCustomBusinessObject()
        {
        }
    }
}
