/*
 * Hooks a container calls on bound controls: InitializeControl hands over managers and writer,
 * then Lock and Unlock toggle editing.
 */
using SDKTYPELIBLib;
using CWGenericSDKModule;

namespace CWGuiControls
{
    /// <summary>
    /// Zusammenfassung für IBaseVariableManager.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBaseVariableManager
	{
        void InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager, IBaseVariableWriter variablewriter);

        void Lock();

        void Unlock();
	}
}
