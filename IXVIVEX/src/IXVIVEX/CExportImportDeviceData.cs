/*
 * Writes the device's writable parameter values to a semicolon-separated text file chosen by the
 * user, and reads such a file back into the business object. Both directions take the parameter
 * list from the communication module's GetUploadCmds. Each PARNAME is mapped by name onto the
 * DTMBO.VAR member, so the two enums must share names. An exported file starts with a #DEVICE#
 * line and a #TIME# line, which import skips. These are followed by one "name;value" line per
 * non-empty parameter.
 */
namespace IXVIVEX
{
    using System.Collections;
    using System;
    using System.Windows.Forms;
    using System.IO;
    using CyleNor;
    using CWGuiControls;
    using System.Runtime.InteropServices;
    using CWIoLinkCommunication;
    using FSDatasetValidator;
    using DTMCommon;

    [ComVisibleAttribute(false)]
    internal class CExportImportDeviceData : DTMBaseClass
    {
        #region Constant

        // Ressource fields
        const string CLNG_SCOPE = "frmExport";
        const string CLNG_FILTERCSV = "FilterCsv";
        const string CLNG_FILTERTXT = "FilterTxt";
        
        // Device properties
        const string CDEVICE = "#DEVICE#";
        const string CTIME = "#TIME#";

        #endregion


        #region Life cycle

        public CExportImportDeviceData(CWTracer tracer, ModDtmMain dtm) : base(tracer)
        {
            m_Dtm = dtm;
        }

        #endregion


        #region Dispose

        /// <summary>
        /// Only the reference to the main module is dropped; nothing else is owned here.
        /// </summary>
        protected override bool Dispose(bool disposing)
        {
            bool done = false;

            if (disposing)
            {
                try
                {
                    
                    done = true;
                }
                catch
                {
                    //
                }
            }
            else
            {
                done = true;
            }

            if (done)
            {
                m_Dtm = null;
            }

            return done;
        }

        #endregion


        #region Public interface

        /// <summary>
        /// Returns false when the dialog is cancelled or the chosen stream cannot be written, and
        /// true once the file has been written.
        /// </summary>
        internal bool ExportToFile()
        {
            bool retValue = false;
            Tracer.TraceIn();
            
            SaveFileDialog dlgSave = new SaveFileDialog();
            // Builds a two-entry filter of the form "label(*.csv)|*.csv|label(*.txt)|*.txt". The
            // labels are looked up in the resource scope frmExport, with "CSV Files" and "Text
            // Files" passed as default texts.
            dlgSave.Filter = CToolFunctions.GetLabel(m_Dtm.Resource, CLNG_SCOPE, CLNG_FILTERCSV, "CSV Files", "", false) + "(*.csv)|*.csv|" + CToolFunctions.GetLabel(m_Dtm.Resource, CLNG_SCOPE, CLNG_FILTERTXT, "Text Files", "", false) + "(*.txt)|*.txt";
            // FilterIndex is one-based, so the CSV entry is preselected.
            dlgSave.FilterIndex = 1;
            dlgSave.DefaultExt = "csv";
            dlgSave.OverwritePrompt = true;
            dlgSave.ValidateNames = true;
            dlgSave.RestoreDirectory = true;
            retValue = (dlgSave.ShowDialog() == DialogResult.OK);
            
            if (retValue)
            {
                Stream file = dlgSave.OpenFile();

                if (file.CanWrite)
                {   
                    StreamWriter sw = new StreamWriter(file);

                    DTMBO devBO = (DTMBO)m_Dtm.BOModule;
                    
                    // Write device info
                    sw.WriteLine(CDEVICE + ";" + m_Dtm.DtmDeviceName);
                    // In a custom format string, "/" and ":" stand for the current culture's date
                    // and time separators, so the exact characters depend on the machine.
                    sw.WriteLine(CTIME + ";" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

                    PARNAME paraID;
                    int index;
                    string data = "";
                    ArrayList writeableParameters = ((DTMComm)m_Dtm.CommModule).GetUploadCmds();

                    // Write parameter values
                    for (index = 0; index < writeableParameters.Count; index++)
                    {
                        paraID = (PARNAME)writeableParameters[index];
                        // The PARNAME's name is parsed case-insensitively into DTMBO.VAR, and a
                        // name with no match makes Enum.Parse throw. The value read is the string
                        // form of the RW dataset entry.
                        data = devBO.GetObject(CWBaseDefinitions.DATASET.DATASET_RW, (int)Enum.Parse(typeof(DTMBO.VAR), paraID.ToString(), true)).String;
                        // Empty values are not written, so a later import leaves those parameters
                        // unchanged.
                        if (data != "")
                        {
                            sw.WriteLine(paraID.ToString() + ";" + data);
                        }
                    }

                    sw.Close();
                }
                else
                {
                    retValue = false;
                }

                file.Close();
            }

            Tracer.TraceOut();
            return retValue;
        }
        
        /// <summary>
        /// Returns false only when the file does not exist. Otherwise it returns true after all
        /// lines are read, even if none matched a parameter.
        /// </summary>
        internal bool ImportFromFile(string filename)
        {
            bool retValue = false;
            Tracer.TraceIn();

            retValue = File.Exists(filename);

            if (retValue)
            {
                DTMBO devBO = (DTMBO)m_Dtm.BOModule;
                string line, file_data;
                string column;
                int index, count;
                ArrayList writeableParameters = null;
                retValue = false;

                // Get list of writable item data parameters for paraid string determination
                writeableParameters = ((DTMComm)m_Dtm.CommModule).GetUploadCmds();

                using(StreamReader sr = new StreamReader(filename))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        file_data = line;
                        // NextString yields the text before the first ";" as the column; whatever
                        // it leaves in file_data is passed on as the value.
                        column = CToolFunctions.NextString(ref file_data, ";");

                        if (column != CTIME  &&  column != CDEVICE)
                        {
                            for (count = 0; count < writeableParameters.Count; count++)
                            {
                                // Check parameter
                                PARNAME paraID;
                                paraID = (PARNAME)writeableParameters[count];

                                // The first column must equal a listed parameter's name exactly;
                                // lines naming anything else are ignored.
                                if (paraID.ToString() == column)
                                {
                                    devBO.FillBoValue((DTMBO.VAR)Enum.Parse(typeof(DTMBO.VAR), column, true), true, file_data);
                                    break;
                                }
                            }
                        }
                    }
                }

                retValue = true;
            }

            Tracer.TraceOut();
            return retValue;
        }

        #endregion


        #region member variables

        ModDtmMain m_Dtm = null;

        #endregion
    }
}
