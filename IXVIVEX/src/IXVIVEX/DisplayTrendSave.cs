using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace IXVIVEX
{
	/// <summary>
	/// Saving the trend: the plotted samples are kept in the line format btOpen_Click reads
	/// ("dd/MM/yyyy HH:mm:ss.fff:SET=value"), and btSave writes them to a trend file.
	/// </summary>
	public partial class DisplayTrend
	{
		private ArrayList m_Samples = new ArrayList();

		private void KeepSample(DateTime timeStamp, string trendSet, string value)
		{
			m_Samples.Add(timeStamp.ToString("dd/MM/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture) + ":" + trendSet + "=" + value);
		}

		private void btSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDlg = new SaveFileDialog();
			saveFileDlg.Filter = "Ultra Trend Files (*.utrend)|*.utrend";
			saveFileDlg.FilterIndex = 1;
			saveFileDlg.DefaultExt = "utrend";
			saveFileDlg.OverwritePrompt = true;
			saveFileDlg.RestoreDirectory = true;

			if (saveFileDlg.ShowDialog() == DialogResult.OK)
			{
				using (StreamWriter writer = new StreamWriter(saveFileDlg.OpenFile()))
				{
					foreach (string sample in m_Samples)
					{
						writer.WriteLine(sample);
					}
				}
			}
		}
	}
}
