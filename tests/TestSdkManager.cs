/*
 * Acts as the SDK manager for the label module tests: it stores named variables as attribute
 * dictionaries and hands out observers that report attribute values. An observer reports the
 * current value when enabled and again on each later Set that changes it. Writes are logged as
 * text and passed to an optional hook.
 */
using System;
using System.Collections.Generic;
using SDKTYPELIBLib;

namespace IXVIVEX.Tests
{
    /// <summary>
    /// Test helper: an SDK manager holding named variables (value, read-only, validity, write
    /// status) that reports every attribute on enable and on change, and records the writes.
    /// </summary>
    internal class TestSdkManager : ISDKManager, ISDKDDInformation
    {
        /// <summary>
        /// A variable doubles as its own object id and observer factory, so GetObjectObserver only
        /// has to cast the id back.
        /// </summary>
        internal class Variable : ISDKDDObjectID, ISDKObjectObserver
        {
            public readonly Dictionary<enumSDKStdAttributeObserver, object> Attributes = new Dictionary<enumSDKStdAttributeObserver, object>();
            public readonly List<Action> Subscribers = new List<Action>();

            public ISDKObserver GetStdAttributeObserver(enumSDKStdAttributeObserver e)
            {
                // Only attributes present in the dictionary get an observer; others give null.
                return Attributes.ContainsKey(e) ? new Observer(this, e) : null;
            }

            public void Set(enumSDKStdAttributeObserver e, object value)
            {
                Attributes[e] = value;
                // Iterates over a copy, so a callback that enables or disables an observer while
                // being notified does not break the loop.
                foreach (Action a in Subscribers.ToArray())
                {
                    a();
                }
            }
        }

        private class Observer : ISDKObserver
        {
            private Variable m_Variable;
            private enumSDKStdAttributeObserver m_Attribute;
            private Action m_Send;

            public Observer(Variable v, enumSDKStdAttributeObserver e)
            {
                m_Variable = v;
                m_Attribute = e;
            }

            public int Attach(int hObserver, ISDKObserverCallback cb)
            {
                object last = null;
                // The closure keeps the last value sent, so a Set with an equal value, by Equals,
                // sends nothing; the first call always sends because last starts null.
                m_Send = delegate
                {
                    object now = m_Variable.Attributes[m_Attribute];
                    if (!Equals(now, last))
                    {
                        last = now;
                        cb.Update(hObserver, now);
                    }
                };
                // Returns 1 for every attach.
                return 1;
            }

            /// <summary>
            /// Subscribes and then sends at once, so a client gets the current value as soon as the
            /// observer is enabled.
            /// </summary>
            public void Enable(int h) { m_Variable.Subscribers.Add(m_Send); m_Send(); }
            public void Disable(int h) { m_Variable.Subscribers.Remove(m_Send); }
            public void Detach(int h) { }
        }

        public readonly Dictionary<string, Variable> Variables = new Dictionary<string, Variable>();
        public readonly List<string> Writes = new List<string>();
        /// <summary>
        /// Starts as an empty delegate, so WriteValue can call it without a null check; tests
        /// replace it to react to writes.
        /// </summary>
        public Action<string, object> OnWrite = delegate { };

        /// <summary>
        /// Seeds the value plus read-only 0, valid state true and to-be-written status available;
        /// reusing a name replaces the earlier variable.
        /// </summary>
        public Variable Add(string name, object value)
        {
            Variable v = new Variable();
            v.Attributes[enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE] = value;
            v.Attributes[enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE] = 0;
            v.Attributes[enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_STATE] = true;
            v.Attributes[enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN] = enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_AVAILABLE;
            Variables[name] = v;
            return v;
        }

        public ISDKDDObjectID GetObjectID(enumSDKAccessType accessType, string name)
        {
            Variable v;
            // Unknown names give null, which the module turns into a refused observation.
            return Variables.TryGetValue(name, out v) ? v : null;
        }

        public ISDKObjectObserver GetObjectObserver(ISDKDDObjectID id)
        {
            return (Variable)id;
        }

        public bool WriteValue(enumSDKAccessType accessType, string displayName, string variableName, object value)
        {
            // Logs as display/variable=value with the value's runtime type name, so tests can
            // check what type was written.
            Writes.Add(displayName + "/" + variableName + "=" + value + " (" + value.GetType().Name + ")");
            OnWrite(variableName, value);
            return true;
        }

        public void DestroyModule(string moduleId) { }
        public ISDKDDProcessing DDProcessing { get { return null; } }
        public ISDKDDInformation DDInformation { get { return this; } }
        public string DataPath { get; set; }
        public ISDKLabelModule2 LabelModule { get { return null; } }
    }
}
