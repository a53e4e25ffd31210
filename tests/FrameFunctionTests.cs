/*
 * Runs the functions the DTM offers the frame through the frame host from ViewTestBase: About,
 * help, export, documentation, the language switch and the information documents. Each test checks
 * open controls, the printed output or the files written. Open, Find, Pump, AnswerFileDialog,
 * m_Frame and m_Output come from the base class. TagDocument is shared with DtmTests for feeding
 * setparameters.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CWGuiControls.GenericControl;
using FrameStandIn;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>The functions the DTM offers the frame, run through the frame stand-in.</summary>
    public class FrameFunctionTests : ViewTestBase
    {
        [Fact]
        public void AboutShowsTheDtmsValues()
        {
            // Function 110 opens About; its labels carry the device group, the DTM version and the
            // build date, the date in the current culture's short format.
            Control about = Open(110);

            Assert.Equal("DK12/IO Series", Find(about, "lblDevice").Text);
            Assert.Equal("1.0.0", Find(about, "lblDtmVersion").Text);
            Assert.Equal(new DateTime(2004, 1, 1).ToShortDateString(), Find(about, "lblBuildDate").Text);
        }

        [Fact]
        public void HelpOpensTheFileOfTheLanguageOrTheDefault()
        {
            // VIEWER_LOG names a file that gets a line for each opened help file; help opens
            // outside the command, so the test waits for each line before switching language
            // again.
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("VIEWER_LOG", log);

            // 1031 is 0x407, so German opens the _407 file; 1036 falls back to the default _409
            // file, 0x409 being 1033.
            m_Frame.Execute("language 1031");
            m_Frame.Execute("invoke 190");
            FrameHost.Wait(delegate { return File.ReadAllLines(log).Length == 1; });
            m_Frame.Execute("language 1036");
            m_Frame.Execute("invoke 190");
            FrameHost.Wait(delegate { return File.ReadAllLines(log).Length == 2; });

            string[] opened = File.ReadAllLines(log);
            Assert.EndsWith("/Data/IXVIVEX_407.html (found)", opened[0]);
            Assert.EndsWith("/Data/IXVIVEX_409.html (found)", opened[1]);
            Assert.Contains("invoke 190: True", m_Output.ToString());
        }

        [Fact]
        public void ExportWritesTheParametersAndTheDefaultsFileTakesThemBack()
        {
            // The export goes to a temporary .csv chosen through the answered Save dialog; the
            // defaults file in the DTM data folder is read first so the finally block can restore
            // it whatever fails.
            string file = Path.GetTempFileName() + ".csv";
            string defaults = Path.Combine(m_Frame.Dtm.DtmDataPath, "IXVIVEX_DEF.csv");
            string original = File.ReadAllText(defaults);
            m_Frame.Execute("setparameters " + TagDocument("Exported-7"));

            AnswerFileDialog(file, "Save");
            m_Frame.Execute("invoke 140");

            string[] lines = File.ReadAllLines(file);
            // The export starts with a device line and a time line, then the parameters, with the
            // tag set through setparameters first.
            Assert.Equal("#DEVICE#;IXVIVEX", lines[0]);
            Assert.StartsWith("#TIME#;", lines[1]);
            Assert.Equal("TAG;Exported-7", lines[2]);
            Assert.Contains("function invoke1 finished: True", m_Output.ToString());
            try
            {
                // Copying the export over the defaults file shows that a fresh instance starts
                // from those values, since its object 24 holds the exported tag.
                File.Copy(file, defaults, true);
                FrameHost fresh = new FrameHost(new SimulatedDevice(SimulatedDevice.IXVIVEX_DEVICE_ID), new StringWriter());
                fresh.Start();
                Assert.Equal("Exported-7", fresh.Dtm.BOModule.GetObject(CWBaseDefinitions.DATASET.NORMAL, 24).Value);
                fresh.Quit();
            }
            finally
            {
                File.WriteAllText(defaults, original);
            }
        }

        [Fact]
        public void CancelledExportReportsFalse()
        {
            // Cancelling the dialog makes invoke 140 report false, and the function finishes with
            // false.
            AnswerFileDialog("", "Cancel");
            m_Frame.Execute("invoke 140");

            Assert.Contains("invoke 140: False", m_Output.ToString());
            Assert.Contains("function invoke1 finished: False", m_Output.ToString());
        }

        [Fact]
        public void DocumentationListsTheDataSetOnlyForFunction105()
        {
            // Only function 105 answers a documentation request, listing each variable with id,
            // name, value and unit; 106 gets false.
            m_Frame.Execute("documentation 105");
            m_Frame.Execute("documentation 106");

            Assert.Contains("<Variable Id=\"24\" Name=\"Tag\" Value=\"IXVIVEX\" Unit=\"\" />", m_Output.ToString());
            Assert.Contains("documentation 106: false", m_Output.ToString());
        }

        [Fact]
        public void LanguageSwitchTranslatesMenusAndLabels()
        {
            Control view = Open(105);

            m_Frame.Execute("language 1031");
            // The language change reaches the view later, so messages are pumped before the labels
            // are read; switching back to 1033 restores the English text.
            Pump(300);
            Assert.Equal("Hersteller", Find(view, "lblCVendor").Text);
            Assert.Contains("Text=\"Hilfe...\"", m_Output.ToString());

            m_Frame.Execute("language 1033");
            Pump(300);
            Assert.Equal("Vendor", Find(view, "lblCVendor").Text);
        }

        [Fact]
        public void InformationAndParametersDescribeTheDtmAndTheInstance()
        {
            // "information" describes the DTM and its device type; "parameters" describes the
            // instance with its tag, the languages 1033 and 1031 and the IO-Link bus category.
            m_Frame.Execute("information");
            m_Frame.Execute("parameters");

            string output = m_Output.ToString();
            Assert.Contains("<DtmInformation Name=\"DK12\" Vendor=\"Sample Instruments GmbH\"", output);
            Assert.Contains("<DtmDeviceType Name=\"IXVIVEX\"", output);
            Assert.Contains("<DtmParameter Name=\"IXVIVEX\"", output);
            Assert.Contains("Tag=\"IXVIVEX\"><Language LCID=\"1033\" /><Language LCID=\"1031\" /><BusCategory Guid=\"2C4CD8B8-D509-4ECB-94A7-019F12569C8B\" Name=\"IO-LINK\"", output);
        }

        /// <summary>An FDT parameter document that names the instance's tag, in a file.</summary>
        internal static string TagDocument(string tag)
        {
            // Writes the document to a temporary file and returns its path, which setparameters
            // takes as its argument.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<FDT xmlns=\"x-schema:DTMParameterSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><DtmDevice fdt:tag=\"" + tag + "\"/></FDT>");
            return file;
        }
    }
}
