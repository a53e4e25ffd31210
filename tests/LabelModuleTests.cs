/*
 * Exercises the label module end to end: the constructor points the stub SDK manager at the test's
 * Data folder, gives it an OutputPolarity variable, attaches the module in English and registers
 * this class as its callback client. Every observation is started with a cookie, and the module's
 * Update calls store each delivered text in m_Texts under that cookie. The facts then read m_Texts
 * to check the first texts, and the texts that follow a language change, a variable change or a
 * detach.
 */
using System.Collections.Generic;
using System.IO;
using PFUSDKLabelModule;
using SDKTYPELIBLib;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>
    /// The label module (part 003) as the DTM starts it, reading the DTM's DianavLoc.xml, with a
    /// client attached through ISDKLabelModule2.
    /// </summary>
    public class LabelModuleTests : ISDKLabelModuleCB
    {
        /// <summary>
        /// Stub manager; the module resolves parameter names and data files through it, so DataPath
        /// and variables must be set before AttachModule runs.
        /// </summary>
        private readonly TestSdkManager m_Sdk = new TestSdkManager();
        private readonly PFULabelModule m_Module = new PFULabelModule();
        /// <summary>
        /// Same object as m_Module, seen through the client interface that hands out handles and
        /// observations.
        /// </summary>
        private readonly ISDKLabelModule2 m_Labels;
        private readonly int m_Handle;
        /// <summary>
        /// Texts delivered through Update, keyed by the value passed back as lHandle, which the
        /// assertions use as the cookie given to the Start call.
        /// </summary>
        private readonly Dictionary<int, string> m_Texts = new Dictionary<int, string>();

        public LabelModuleTests()
        {
            // The module looks for DianavLoc.xml under DataPath, so the Data folder is expected
            // beside the test assembly.
            m_Sdk.DataPath = Path.Combine(Path.GetDirectoryName(typeof(LabelModuleTests).Assembly.Location), "Data");
            // Value 1 makes the current enum item come out as "Inverted" in the enum test.
            m_Sdk.Add("OutputPolarity", 1);
            m_Module.AttachModule(m_Sdk, "LabelModule", "", "en", false);
            m_Labels = m_Module;
            // The handle returned here identifies this client in every later call, including
            // Detach.
            m_Handle = m_Labels.Attach(this, "test");
        }

        void ISDKLabelModuleCB.Update(int lHandle, object varValue)
        {
            // Overwrites the earlier text for the same cookie, so after a language change the
            // entry holds only the newest text.
            m_Texts[lHandle] = (string)varValue;
        }

        void ISDKLabelModuleCB.ReleaseLabelModule()
        {
        }

        private int Start(string parameter, int cookie)
        {
            int observation;
            // A return of 0 marks a started observation; the assertion stops the test here if the
            // module refuses the parameter.
            Assert.Equal(0, m_Labels.StartLabelObservation(m_Handle, enumSDKAccessType.SDKACCESSTYPE_APPL, parameter, "", "GLOBAL", cookie, out observation));
            return observation;
        }

        [Fact]
        public void LabelAndTooltipFollowTheLanguage()
        {
            int observation;
            Start("OutputPolarity", 1);
            // Tooltips are looked up without a scope, unlike the labels started through Start.
            m_Labels.StartTooltipObservation(m_Handle, enumSDKAccessType.SDKACCESSTYPE_APPL, "TrendOUT", "", "", 2, out observation);
            Assert.Equal("Output polarity", m_Texts[1]);
            Assert.Equal("Show the switching output OUT", m_Texts[2]);

            // Switching the language must push new texts to observations already running, without
            // restarting them.
            m_Module.ChangeLanguage("de");

            Assert.Equal("Ausgangspolarität", m_Texts[1]);
            Assert.Equal("Schaltausgang OUT anzeigen", m_Texts[2]);
        }

        [Fact]
        public void EnumListAndCurrentItemComeAsTexts()
        {
            int observation;
            m_Labels.StartEnumListObservation(m_Handle, enumSDKAccessType.SDKACCESSTYPE_APPL, "OutputPolarity", "", "GLOBAL", 1, out observation);
            m_Labels.StartCurrentEnumItemObservation(m_Handle, enumSDKAccessType.SDKACCESSTYPE_APPL, "OutputPolarity", "", "GLOBAL", false, 2, out observation);

            // The enum list arrives as one string of value=text pairs joined by '|'.
            Assert.Equal("0=Normal|1=Inverted", m_Texts[1]);
            Assert.Equal("Inverted", m_Texts[2]);
            // Changing the stub's value notifies the module's observer, which must resend the
            // current item text.
            m_Sdk.Variables["OutputPolarity"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, 0);
            Assert.Equal("Normal", m_Texts[2]);
        }

        [Fact]
        public void UnknownParameterIsRefused()
        {
            int observation;

            // An unknown parameter name yields -2 and leaves observation at -1; an unknown client
            // handle (99) yields -1.
            Assert.Equal(-2, m_Labels.StartLabelObservation(m_Handle, enumSDKAccessType.SDKACCESSTYPE_APPL, "NoSuchVariable", "", "GLOBAL", 1, out observation));
            Assert.Equal(-1, observation);
            Assert.Equal(-1, m_Labels.StartLabelObservation(99, enumSDKAccessType.SDKACCESSTYPE_APPL, "Tag", "", "GLOBAL", 1, out observation));
        }

        [Fact]
        public void AdditionalFileWithItsOwnHelpFileAddsALabelThatTurnsConditional()
        {
            // A fresh folder per run, since the module reads every file it needs from DataPath.
            string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(data);
            foreach (string file in new[] { "DianavLoc.xml", "Dianavloc_schema.xsd" })
            {
                // The main file and its schema are copied beside Extra.xml so the module still
                // finds its base texts.
                File.Copy(Path.Combine(m_Sdk.DataPath, file), Path.Combine(data, file));
            }
            // Extra.xml names its own help file for English and gives German two labels, chosen by
            // DDSTRING, for the same Mode parameter.
            File.WriteAllText(Path.Combine(data, "Extra.xml"), "<DIANAVLOC xmlns=\"http://www.zenbefen.biz/2003/dianavloc\">"
                + "<LANG ID=\"en\"><HELPFILE FREF=\"Extra.pdf\" ANCHORS=\"NO\"/><SCOPE ID=\"GLOBAL\"><ID NAME=\"Mode\"><LABEL>Mode</LABEL></ID></SCOPE></LANG>"
                + "<LANG ID=\"de\"><SCOPE ID=\"GLOBAL\"><ID NAME=\"Mode\"><LABEL DDSTRING=\"A\">Modus A</LABEL><LABEL DDSTRING=\"B\">Modus B</LABEL></ID></SCOPE></LANG>"
                + "</DIANAVLOC>");
            m_Sdk.DataPath = data;
            // Label attribute "B" is what should pick the DDSTRING="B" label once the language is
            // German.
            m_Sdk.Add("Mode", 0).Attributes[enumSDKStdAttributeObserver.SDK_ATT_LABEL] = "B";
            PFULabelModule module = new PFULabelModule();
            module.AttachModule(m_Sdk, "LabelModule", "AdditionalFiles=Extra.xml", "en", false);
            ISDKLabelModule2 labels = module;
            int observation;
            // A second module, so the extra file is read at attach time; its handle comes straight
            // from Attach.
            labels.StartLabelObservation(labels.Attach(this, "test"), enumSDKAccessType.SDKACCESSTYPE_APPL, "Mode", "", "GLOBAL", 1, out observation);
            Assert.Equal("Mode", m_Texts[1]);

            module.ChangeLanguage("de");

            Assert.Equal("Modus B", m_Texts[1]);
        }

        [Fact]
        public void DetachedClientGetsNoMoreTexts()
        {
            Start("OutputPolarity", 1);

            m_Labels.Detach(m_Handle);
            m_Module.ChangeLanguage("de");

            // The text is still English because the detached client received no Update for the
            // language change.
            Assert.Equal("Output polarity", m_Texts[1]);
        }
    }
}
