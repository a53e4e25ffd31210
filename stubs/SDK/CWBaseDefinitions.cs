// Stand-in for the outside CWBaseDefinitions library: the enums shared by the DTM framework
// (CyleNor), the validator and the DTM. Only the members the code uses; values are this
// stand-in's own, chosen where a caller relies on one (see the comments).
namespace CWBaseDefinitions
{
    public enum FDT_STATE
    {
        UNDEFINED,
        INITIALIZED,
        COMMUNICATION,
        CONNECTED,
        DISCONNECTED,
        ALL_COMM_CLOSED
    }

    /// <summary>All data sets reach the one object store of a business object.</summary>
    public enum DATASET
    {
        NORMAL,
        DATASET_RW,
        BOSPECIALVALIDATION
    }

    public enum TBLOCK_STATE
    {
        STATE_EXECUTION_DONE,
        STATE_IGNORED,
        STATE_FAILED
    }

    /// <summary>SINGLE and CONNECT blocks never reach a block-state callback.</summary>
    public enum TRANSACTION_TYPE
    {
        SINGLE,
        CONNECT,
        ONLINE,
        BACKGROUND
    }

    /// <summary>NORMAL requests are sent before LOW ones.</summary>
    public enum TRANSACTION_PRIORITY
    {
        NORMAL,
        LOW
    }

    /// <summary>NONE is 0, so a default value means no error.</summary>
    public enum COMMUNICATION_ERROR
    {
        NONE = 0,
        TransmissionFailed
    }

    public enum HANDLING
    {
        OBJECT_READWRITE,
        OBJECT_READONLY
    }

    public enum PERSISTENT
    {
        PERSISTENT_NONE,
        PERSISTENT_ALL
    }

    /// <summary>AVAILABLE: the value is the device's; the others: written here, not yet in the device.</summary>
    public enum OBJECT_STATUS
    {
        STATUS_VALUE_AVAILABLE,
        MODIFIED,
        STATUS_VALUE_DEFAULTED
    }

    /// <summary>FILE (the default) offers the export function; NONE leaves it out.</summary>
    public enum EXPORT
    {
        FILE = 0,
        NONE = 1
    }

    /// <summary>The value is the function id the frame sees for the view.</summary>
    public enum APPLIDS
    {
        PARAMCONTROL = 105,
        TRENDCONTROL = 125,
        DIAGCONTROL = 130
    }

    public enum FUNCTIONID
    {
        OBJECTPROPERTIES,
        TRENDVIEW,
        DIAGNOSTICS
    }

    public enum LEVEL
    {
        CUSTOM
    }

    /// <summary>0 is no restriction; ONLINE offers the function only while connected.</summary>
    public enum FEATURE
    {
        NONE = 0,
        ONLINE = 1
    }

    /// <summary>Values are LCIDs; English is the neutral language.</summary>
    public enum LANGUAGE_ID
    {
        EN = 1033,
        DE = 1031,
        Neutral = EN,
        German = DE
    }

    /// <summary>SERIAL is 0, the default.</summary>
    public enum COMMTYPE
    {
        SERIAL = 0
    }

    public enum DTMACCESS
    {
        READWRITE
    }

    public enum TRACE_MODULE
    {
        BO = 0x00000100
    }
}
