/*
 * Declares combinable trace-module bit flags, trace levels, and four one-argument callback
 * delegate types that report changes to a value, unit, validity or list of valid enums.
 */
using System;
namespace CyleNor
{
    [Flags]
    public enum TRACE_MODULE
    {
        CMS_UNDEFINED = 0x0000000,
        FDT = 0x0000001,
        SDK = 0x0000002,
        COMMUNICATION = 0x0000004,
        GENERICBASE = 0x0000008,
        JOB = 0x00000010,
        CHANNEL = 0x00000020,
        /// <summary>
        /// DTM modules take bits 16 to 19, apart from the core modules in bits 0 to 5.
        /// </summary>
        DTM1 = 0x00010000,
        DTM2 = 0x00020000,
        DTM3 = 0x00040000,
        DTM4 = 0x00080000
    }
    [Flags]
    public enum TRACE_LEVEL
    {
        /// <summary>
        /// Values are implicit, 0 for OFF up to 4 for RARELY, so inserting a member renumbers the
        /// ones after it.
        /// </summary>
        OFF,
        ALWAYS,
        FREQUENTLY,
        AVERAGED,
        RARELY
    }
    public delegate void ValueChanged(Object Changed);
    public delegate void UnitChanged(string Changed);
    public delegate void ValidityChanged(bool Changed);
    public delegate void ValidEnumsChanged(int[] Changed);

}
