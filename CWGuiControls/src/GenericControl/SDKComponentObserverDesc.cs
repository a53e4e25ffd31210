using CWGenericSDKModule;

namespace CWGuiControls.GenericControl
{
    /// <summary>
    /// Zusammenfassung für SDKComponentObserverDesc.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SDKComponentObserverDesc
	{
        /// <summary>
        /// One counter shared by GetNextId and the constructor, so ids are unique across both.
        /// Access is not synchronized.
        /// It starts at 1, because the controls take 0 for "none".
        /// </summary>
        static private int  IdCount = 1;

        static public int GetNextId()
        {
            return SDKComponentObserverDesc.IdCount++;
        }

        public BaseControl.OnLabelUpdateDelegate LabelObserverDlgt
        {
            get
            {
                return this.m_LabelObserveDlgt;
            }
        }
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

		public string VariableName
		{
			get
			{
				return this.m_VariableName;
			}
		}

		/// <summary>
		/// Takes a fresh id from the shared counter.
		/// </summary>
		public SDKComponentObserverDesc(string variablename, BaseControl.OnLabelUpdateDelegate labelobserverdlgt)
		{
			this.m_VariableName = variablename;
			this.m_Id = SDKComponentObserverDesc.IdCount++;
			this.m_LabelObserveDlgt = labelobserverdlgt;
		}

		private string                          m_VariableName;
		private int								m_Id;
		private BaseControl.OnLabelUpdateDelegate	m_LabelObserveDlgt;
	}
}
