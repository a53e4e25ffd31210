/*
 * Pairs a variable name with a value control and a label control. The name is fixed by the
 * constructor, while either control can be replaced later through its property; no argument is
 * checked, so any of them may be null.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace CWGuiControls.GenericControl
{
    /// <summary>
    /// Zusammenfassung für SDKComponentDesc.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SDKComponentDesc
	{
		public Control ValueControl
		{
			set
			{
				this.m_ValueControl = value;
			}
			get
			{
				return this.m_ValueControl;
			}
		}

		public Control LabelControl
		{
			set
			{
				this.m_LabelControl = value;
			}
			get
			{
				return this.m_LabelControl;
			}
		}

		public string VariableName
		{
			get
			{
				return this.m_VariableName;
			}
		}

		public SDKComponentDesc(string variablename,Control valuectrl,Control labelctrl)
		{
			this.m_VariableName = variablename;
			this.m_ValueControl = valuectrl;
			this.m_LabelControl = labelctrl;
		}

		private string m_VariableName;
		private Control m_ValueControl;
		private Control m_LabelControl;
	}
}
