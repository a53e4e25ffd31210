// Stand-in for COM activation by ProgId, which Mono lacks: the class whose [ProgId] attribute
// (or, failing that, whose full name) is the ProgId, among the assemblies loaded into the
// process, is created with its parameterless constructor.
using System;
using System.Runtime.InteropServices;

namespace XPComponent.CustomSDK1Manager
{
    public static class ProgIdActivator
    {
        /// <summary>A new instance of the class registered under the ProgId; ArgumentException when none is.</summary>
        public static object CreateInstance(string progId)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetExportedTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute), false);
                    if (attribute != null ? attribute.Value == progId : type.FullName == progId)
                    {
                        return Activator.CreateInstance(type);
                    }
                }
            }
            throw new ArgumentException("No class is registered under the ProgId " + progId);
        }
    }
}
