/*
 * Tests the range validator with a stub DTM whose business object holds four variables and whose
 * error messages are collected. Each test writes a small range file, loads it into a
 * CValidationParameterList and checks what ValidateValue returns and which messages arrive.
 * Assertions compare boxed results, so a passing value keeps its int type while a corrected value
 * comes back as a floating-point number.
 */
using System.Collections.Generic;
using System.IO;
using CWBaseDefinitions;
using CyleNor;
using FSDatasetValidator;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>
    /// The range validator (part 004) on a DTM whose business object holds a few variables,
    /// with the range file and resource texts in the formats the DTM ships.
    /// </summary>
    public class ValidatorTests
    {
        /// <summary>
        /// Business object with a fresh dataset, so variables can be added by id without any device
        /// data.
        /// </summary>
        private class Bo : CWCustomBusinessObject
        {
            public Bo()
            {
                SetDataSet(null, new CWBaseDataSet());
            }

            public void Add(int id, string name, object value)
            {
                // PERSISTENT_NONE keeps these variables out of any stored dataset.
                AddObject(id, new CWGenericDataType(name, value, "", PERSISTENT.PERSISTENT_NONE), null);
            }
        }

        /// <summary>
        /// Collects the validator's reports through OnErrorMessage; the other event handlers are
        /// left empty.
        /// </summary>
        private class Dtm : CWDeviceDTM, IDtmEvents
        {
            public readonly List<string> Messages = new List<string>();
            public readonly Bo Objects = new Bo();

            public Dtm()
            {
                InitializeComponents(new CWBaseDeviceComm(false), Objects);
                Environment("test", this);
            }

            public void OnErrorMessage(string text) { Messages.Add(text); }
            public void OnInvokedFunctionFinished(string invokeId, bool result) { }
            public void OnParameterChanged(string tag) { }
            public void OnFunctionChanged() { }
            public void OnStateChanged(FDT_STATE state) { }
            public void OnUploadFinished(bool success) { }
            public void OnDownloadFinished(bool success) { }
        }

        private readonly Dtm m_Dtm = new Dtm();

        public ValidatorTests()
        {
            // Ids 26, 30, 31 and 32 are the ones the range rules and ValidateValue calls refer to;
            // Reference 10 and Switch 1 feed the comparison and switch rules.
            m_Dtm.Objects.Add(26, "UserCode2", 0);
            m_Dtm.Objects.Add(30, "Reference", 10);
            m_Dtm.Objects.Add(31, "Switch", 1);
            m_Dtm.Objects.Add(32, "Checked", 0);
        }

        private CValidationParameterList Load(string variables)
        {
            string file = Path.GetTempFileName();
            // Wraps the variable rules in the root elements the validator expects, in a fresh
            // temporary file per call.
            File.WriteAllText(file, "<VALIDATION><VARIABLES>" + variables + "</VARIABLES></VALIDATION>");
            return new CValidationParameterList(m_Dtm.Tracer, m_Dtm, file);
        }

        [Fact]
        public void ValueInRangePassesUnchanged()
        {
            CValidationParameterList list = Load("<VARIABLE Name=\"UserCode2\"><RANGE Message=\"MsgValueOutOfRange\"><RANGEENTRY Min=\"0\" Max=\"65535\"/></RANGE></VARIABLE>");

            // 500 is inside 0 to 65535, so the same int comes back and nothing is reported.
            Assert.Equal(500, list.ValidateValue(26, 500, true, null));
            Assert.Empty(m_Dtm.Messages);
        }

        [Fact]
        public void ValueOutOfRangeIsCorrectedAndReported()
        {
            CValidationParameterList list = Load("<VARIABLE Name=\"UserCode2\"><RANGE Message=\"MsgValueOutOfRange\"><RANGEENTRY Min=\"0\" Max=\"65535\"/></RANGE></VARIABLE>");

            // 70000 is clamped to the maximum, returned as a double, and the Message key becomes
            // the resource text naming the variable.
            Assert.Equal(65535.0, list.ValidateValue(26, 70000, true, null));
            Assert.Equal(new[] { "Value 70000 for User code 2 is out of range" }, m_Dtm.Messages);
        }

        [Fact]
        public void ValueBetweenTwoRangesGetsTheOverallMinimum()
        {
            CValidationParameterList list = Load("<VARIABLE Name=\"UserCode2\"><RANGE><RANGEENTRY Min=\"0\" Max=\"10\"/><RANGEENTRY Min=\"20\" Max=\"30\"/></RANGE></VARIABLE>");

            // 25 lies inside the second entry, 15 between the entries falls to the overall minimum
            // 0, and 31 above both is clamped to 30; with no Message attribute nothing is
            // reported.
            Assert.Equal(25, list.ValidateValue(26, 25, true, null));
            Assert.Equal(0.0, list.ValidateValue(26, 15, true, null));
            Assert.Equal(30.0, list.ValidateValue(26, 31, true, null));
            Assert.Empty(m_Dtm.Messages);
        }

        [Fact]
        public void CommentsInTheRangeFileAreSkipped()
        {
            CValidationParameterList list = Load("<!-- codes --><VARIABLE Name=\"UserCode2\"><!-- range --><RANGE><!-- entry --><RANGEENTRY Min=\"0\" Max=\"10\"/></RANGE></VARIABLE>");

            // XML comments at every level are ignored, so the entry still clamps 11 to 10.
            Assert.Equal(10.0, list.ValidateValue(26, 11, true, null));
        }

        [Fact]
        public void GreaterRaisesToTheReferencePlusOffsetUnlessDisabled()
        {
            CValidationParameterList list = Load("<VARIABLE Name=\"Checked\"><GREATER Name=\"Reference\" Offset=\"2\" Disable=\"0\"/></VARIABLE>");

            // Reference 10 plus offset 2 lifts 5 to 12; 0 equals Disable and passes, and 13
            // already exceeds 12.
            Assert.Equal(12, list.ValidateValue(32, 5, false, null));
            Assert.Equal(0, list.ValidateValue(32, 0, false, null));
            Assert.Equal(13, list.ValidateValue(32, 13, false, null));
        }

        [Fact]
        public void LesserHalfLowersBelowHalfTheReference()
        {
            CValidationParameterList list = Load("<VARIABLE Name=\"Checked\"><LESSER Name=\"Reference\" Offset=\"HALF\"/></VARIABLE>");

            // With HALF the limit is half of Reference, 5; 8 is lowered to 4.0f, below that limit,
            // while 4 already is and stays an int.
            Assert.Equal(4.0f, list.ValidateValue(32, 8, false, null));
            Assert.Equal(4, list.ValidateValue(32, 4, false, null));
        }

        [Fact]
        public void SwitchRuleAppliesOnlyAtItsSwitchValue()
        {
            CValidationParameterList list = Load("<VARIABLE Name=\"Checked\"><GREATERSWITCH SwitchName=\"Switch\" SwitchValue=\"1\" ValidationName=\"Reference\" Message=\"MsgValueOutOfRange\"/></VARIABLE>");

            // Switch is 1 here, matching SwitchValue, so 5 is checked against Reference and
            // reported.
            list.ValidateValue(32, 5, true, null);
            // Once Switch is 0 the rule no longer applies, so 6 raises no message.
            m_Dtm.Objects.GetObject(DATASET.NORMAL, 31).Value = 0;
            list.ValidateValue(32, 6, true, null);

            // Checked has no resource text, so the message shows its name between '#' marks.
            Assert.Equal(new[] { "Value 5 for #Checked# is out of range" }, m_Dtm.Messages);
        }

        [Fact]
        public void MissingRangeFileLetsEveryValuePass()
        {
            // A range file that does not exist gives a list with no rules, so even 70000 passes
            // unchanged.
            CValidationParameterList list = new CValidationParameterList(m_Dtm.Tracer, m_Dtm, "/nonexistent/range.xml");

            Assert.Equal(70000, list.ValidateValue(26, 70000, true, null));
        }
    }
}
