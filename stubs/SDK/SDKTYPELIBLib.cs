// Stand-in for the outside SDK type library (SDKTYPELIBLib): the enums and interfaces through
// which the views, the label module and the SDK manager talk. Plain .NET types.
namespace SDKTYPELIBLib
{
    /// <summary>Access a variable is observed or written with; the stand-in passes it on and refuses nothing by it.</summary>
    public enum enumSDKAccessType
    {
        /// <summary>Inherit: take the container's access type.</summary>
        SDKACCESSTYPE_UNDEFINED = 0,

        /// <summary>Read and write.</summary>
        SDKACCESSTYPE_APPL = 1,

        /// <summary>Read.</summary>
        SDKACCESSTYPE_READ = 2
    }

    /// <summary>The attributes of a variable an observer reports.</summary>
    public enum enumSDKStdAttributeObserver
    {
        /// <summary>The value.</summary>
        SDKSTDATTROBSERVER_VALUE = 0,

        /// <summary>Read-only state: Int32 1 read-only, 0 writable.</summary>
        SDKSTDATTROBSERVER_READONLYSTATE = 1,

        /// <summary>Validity: Boolean; false hides a control that uses validity.</summary>
        SDKSTDATTROBSERVER_STATE = 2,

        /// <summary>Write status: enumSDKObserverStatusType.</summary>
        SDKSTDATTROBSERVER_TOBEWRITTEN = 3,

        /// <summary>Label text of the variable.</summary>
        SDKSTDATTROBSERVER_LABEL = 4,

        SDKSTDATTROBSERVER_TEXT = 5,

        /// <summary>Unit text.</summary>
        SDKSTDATTROBSERVER_UNIT = 6,

        SDKSTDATTROBSERVER_SELECTIONLIST = 7,

        /// <summary>DD string selecting a conditional label.</summary>
        SDK_ATT_LABEL = 8,

        /// <summary>Array of "index:ddstring" strings.</summary>
        SDK_ATT_VALID_ENUM_ITEM_INDICES = 9,

        /// <summary>Array of int.</summary>
        SDK_ATT_VALID_ENUM_INDICES = 10
    }

    public enum enumSDKObserverStatusType
    {
        /// <summary>The value is the device's.</summary>
        SDKATTROBSERVERSTATUS_AVAILABLE = 0,

        /// <summary>Written, not yet confirmed by the device.</summary>
        SDKATTROBSERVERSTATUS_TOBEWRITTEN = 1
    }

    public enum enumSDKReadonlyStatusType
    {
        SDKREADONLYSTATUS_READWRITE = 0,
        SDKREADONLYSTATUS_READONLY = 1
    }

    public enum enumSDKAsyncStatus
    {
        SDKASYNCSTATUS_RUNNING,
        SDKASYNCSTATUS_FINISHED,
        SDKASYNCSTATUS_FAILED
    }

    public enum enumSDKConnectionState
    {
        eSDKConnectionState_Connected,
        eSDKConnectionState_Disconnected
    }

    /// <summary>Handle of a variable, method or display known to the SDK manager.</summary>
    public interface ISDKDDObjectID
    {
    }

    /// <summary>Progress and result of an asynchronous SDK call, written by the SDK.</summary>
    public interface ISDKAsyncStatus
    {
        object WorkerData { get; set; }
        object Result { get; set; }
        object OwnerData { get; set; }
        string ErrorInformation { get; set; }
        enumSDKAsyncStatus Status { get; set; }
    }

    public interface ISDKObserverCallback
    {
        /// <summary>hObserver is the cookie given to Attach.</summary>
        void Update(int hObserver, object varNewValue);
    }

    /// <summary>Observer of one attribute of one variable.</summary>
    public interface ISDKObserver
    {
        /// <summary>Registers the callback; returns the registration handle.</summary>
        int Attach(int hObserver, ISDKObserverCallback pCallback);

        /// <summary>Delivers the current value at once, then every change.</summary>
        void Enable(int hRegistration);

        void Disable(int hRegistration);

        void Detach(int hRegistration);
    }

    public interface ISDKObjectObserver
    {
        /// <summary>The observer of that attribute, or null where the variable has none.</summary>
        ISDKObserver GetStdAttributeObserver(enumSDKStdAttributeObserver e);
    }

    public interface ISDKDDProcessing
    {
        /// <summary>Runs the method element in the context of the display menu; reports through status.</summary>
        void ExecuteMenuObject(ISDKDDObjectID menu, ISDKDDObjectID element, object arg, ISDKAsyncStatus status);
    }

    public interface ISDKDDInformation
    {
        /// <summary>Folder of the device data files.</summary>
        string DataPath { get; }
    }

    /// <summary>The SDK manager: serves the DTM's variables by name to the modules.</summary>
    public interface ISDKManager
    {
        /// <summary>The variable, method or display of that name, or null.</summary>
        ISDKDDObjectID GetObjectID(enumSDKAccessType accessType, string name);

        ISDKObjectObserver GetObjectObserver(ISDKDDObjectID id);

        /// <summary>Closes and releases the module with that id.</summary>
        void DestroyModule(string moduleId);

        ISDKDDProcessing DDProcessing { get; }

        ISDKDDInformation DDInformation { get; }

        /// <summary>Writes a value to the variable of that name; true when accepted.</summary>
        bool WriteValue(enumSDKAccessType accessType, string displayName, string variableName, object value);

        /// <summary>The label module the manager started, or null.</summary>
        ISDKLabelModule2 LabelModule { get; }
    }

    /// <summary>A label-module client's callback.</summary>
    public interface ISDKLabelModuleCB
    {
        /// <summary>lHandle is the client's cookie from Start*; varValue a string.</summary>
        void Update(int lHandle, object varValue);

        void ReleaseLabelModule();
    }

    /// <summary>
    /// The label module: labels, tooltips, help topics and enumeration texts per language.
    /// Start* return 0 (started), -1 (unknown module or no parameter) or -2 (unknown parameter).
    /// </summary>
    public interface ISDKLabelModule2
    {
        int Attach(ISDKLabelModuleCB pLabelModuleCB, string bstrModuleName);
        void Detach(int hModuleHandle);
        int StartLabelObservation(int hModuleHandle, enumSDKAccessType enAccessType, string bstrParameter, string bstrLanguageId, string bstrScope, int lHandle, out int lObservationHandle);
        int StartTooltipObservation(int hModuleHandle, enumSDKAccessType enAccessType, string bstrParameter, string bstrLanguageId, string bstrScope, int lHandle, out int lObservationHandle);
        int StartEnumListObservation(int hModuleHandle, enumSDKAccessType enAccessType, string bstrParameter, string bstrLanguageId, string bstrScope, int lHandle, out int lObservationHandle);
        int StartEnumItemObservation(int hModuleHandle, enumSDKAccessType enAccessType, string bstrParameter, int iItemIndex, string bstrLanguageId, string bstrScope, int lHandle, out int lObservationHandle);
        void StopObservation(int lObservationHandle);
        int StartHelpTopicObservation(int hModuleHandle, enumSDKAccessType enAccessType, string bstrParameter, string bstrLanguageId, string bstrScope, int lHandle, out int lObservationHandle);
        int StartValidEnumListObservation(int hModuleHandle, enumSDKAccessType enAccessType, string bstrParameter, string bstrLanguageId, string bstrScope, bool bUseLegends, int lHandle, out int lObservationHandle);
        int StartHelpFileObservation(int hModuleHandle, string bstrLanguageId, int lHandle, out int lObservationHandle);
        int StartCurrentEnumItemObservation(int hModuleHandle, enumSDKAccessType enAccessType, string bstrParameter, string bstrLanguageId, string bstrScope, bool bUseLegends, int lHandle, out int lObservationHandle);
    }

    /// <summary>Synchronous text lookup.</summary>
    public interface ISDKResource
    {
        string GetLabelResource(int hModuleHandle, string bstrScope, string bstrParameter);
        string GetTooltipResource(int hModuleHandle, string bstrScope, string bstrParameter);
        string GetEnumItemResource(int hModuleHandle, string bstrScope, string bstrParameter, int iIndex);
        object GetMenuElements(int hModuleHandle, string bstrScope, string bstrMenuName);
        object GetRootMenus(int hModuleHandle, string bstrScope);
    }
}
