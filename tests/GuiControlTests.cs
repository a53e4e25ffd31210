/*
 * Builds a form holding a container with two display pages, then attaches the container to a
 * TestSdkManager that holds the bound variables. Page A has a text box bound to Tag, and page B
 * has a combo box bound to Polarity that takes its items from Items. The manager pushes attribute
 * changes through its observers and logs every write as "display/variable=value (type)" in Writes.
 * Tests either change attributes on the manager's side and read control state, or edit controls
 * and check that log. AutoWrite is off on the text box, so edits stay in the control until
 * WriteValues or DiscardUnsavedChanges.
 */
using System;
using System.Windows.Forms;
using CWGuiControls.GenericControl;
using SDKTYPELIBLib;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>
    /// The bound controls of part 001 in a container shown in a window, bound to the variables
    /// of a test SDK manager.
    /// </summary>
    public class GuiControlTests : IDisposable
    {
        private readonly TestSdkManager m_Sdk = new TestSdkManager();
        private readonly Form m_Form = new Form();
        private readonly BaseContainerControl m_View = new BaseContainerControl(true);
        private readonly BaseDisplayControl m_PageA = new BaseDisplayControl();
        private readonly BaseDisplayControl m_PageB = new BaseDisplayControl();
        private readonly BaseTextBox m_Tag = new BaseTextBox();
        private readonly BaseComboBox m_Polarity = new BaseComboBox();

        public GuiControlTests()
        {
            // Items holds "code=text" pairs separated by "|", so Polarity 1 selects Inverted;
            // Errors starts empty and later receives validation reports.
            m_Sdk.Add("Tag", "abc");
            m_Sdk.Add("Items", "0=Normal|1=Inverted");
            m_Sdk.Add("Polarity", 1);
            m_Sdk.Add("Errors", "");

            m_PageA.DisplayName = "A";
            m_PageB.DisplayName = "B";
            m_Tag.VariableName = "Tag";
            m_Tag.AutoWrite = false;
            m_Polarity.VariableName = "Polarity";
            m_Polarity.ShowEnumItems = enumSDKShowEnumItems.UseItemVariable;
            m_Polarity.ItemVariable = "Items";
            m_PageA.Controls.Add(m_Tag);
            m_PageB.Controls.Add(m_Polarity);
            m_View.Controls.Add(m_PageA);
            m_View.Controls.Add(m_PageB);
            m_View.DefaultDisplay = "A";
            m_Form.Controls.Add(m_View);
            // The form is shown and pending messages run before the first ShowDisplay, so every
            // test starts with page A as the active display.
            m_View.AttachModule(m_Sdk, "view", "", "en", true);
            m_Form.Show();
            Application.DoEvents();
            m_View.ShowDisplay("A");
        }

        public void Dispose()
        {
            m_Form.Dispose();
        }

        [Fact]
        public void ShowDisplayShowsOnlyTheNamedPage()
        {
            // An unknown name returns false and keeps the active page; an empty name returns true
            // and hides both pages.
            Assert.True(m_View.ShowDisplay("B"));
            Assert.True(m_PageB.Visible);
            Assert.False(m_PageA.Visible);
            Assert.Equal("B", m_View.ActiveDisplay);

            Assert.False(m_View.ShowDisplay("X"));
            Assert.Equal("A", m_View.ActiveDisplay);

            Assert.True(m_View.ShowDisplay(""));
            Assert.False(m_PageA.Visible || m_PageB.Visible);
        }

        [Fact]
        public void TextBoxShowsTheObservedValueAndWritesAnEditBack()
        {
            Assert.Equal("abc", m_Tag.Text);
            // Setting the value on the manager's side updates the box at once, without pumping
            // messages.
            m_Sdk.Variables["Tag"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, "def");
            Assert.Equal("def", m_Tag.Text);

            m_Tag.Text = "xyz";
            // With AutoWrite off, the edit is written only here, under display A, as a string.
            Assert.True(m_View.WriteValues());

            Assert.Equal(new[] { "A/Tag=xyz (String)" }, m_Sdk.Writes);
        }

        [Fact]
        public void TextBoxFollowsReadOnlyStateAndWriteStatus()
        {
            // Read-only state 1 makes the box read-only, and a pending write colours it blue;
            // state 0 and "available" undo both.
            m_Sdk.Variables["Tag"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE, 1);
            m_Sdk.Variables["Tag"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN, enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_TOBEWRITTEN);
            Assert.True(m_Tag.ReadOnly);
            Assert.Equal(System.Drawing.Color.Blue, m_Tag.ForeColor);

            m_Sdk.Variables["Tag"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_READONLYSTATE, 0);
            m_Sdk.Variables["Tag"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_TOBEWRITTEN, enumSDKObserverStatusType.SDKATTROBSERVERSTATUS_AVAILABLE);
            Assert.False(m_Tag.ReadOnly);
            Assert.NotEqual(System.Drawing.Color.Blue, m_Tag.ForeColor);
        }

        [Fact]
        public void DiscardRestoresTheObservedValueOnce()
        {
            m_Tag.Text = "xyz";

            // Discard returns true only while there is an edit to drop; once it has run, nothing
            // is left to write, so WriteValues logs nothing.
            Assert.True(m_View.DiscardUnsavedChanges());
            Assert.Equal("abc", m_Tag.Text);
            Assert.False(m_View.DiscardUnsavedChanges());
            Assert.True(m_View.WriteValues());
            Assert.Empty(m_Sdk.Writes);
        }

        [Fact]
        public void ValidationSucceedsOnlyOnAPlusReport()
        {
            // With a validation variable set, ValidateValues writes "VALIDATE:name=value" to it;
            // OnWrite answers by setting Errors to "Tag:" plus the answer, and only "+" counts as
            // success. Writes[0] is the first call's write.
            m_Tag.ValidationVariableName = "Validate";
            string answer = "+";
            m_Sdk.OnWrite = delegate(string name, object value)
            {
                if (name == "Validate")
                {
                    m_Sdk.Variables["Errors"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, "Tag:" + answer);
                }
            };

            Assert.True(m_View.ValidateValues("Errors"));
            answer = "too long";
            Assert.False(m_View.ValidateValues("Errors"));
            Assert.Equal("A/Validate=VALIDATE:Tag=abc (String)", m_Sdk.Writes[0]);
        }

        [Fact]
        public void ComboBoxListsTheEnumItemsAndWritesTheChosenCode()
        {
            // Item texts are the parts after each "="; choosing index 0 writes back its code 0,
            // typed Int64, under display B, where the combo box lives.
            Assert.Equal(new object[] { "Normal", "Inverted" }, new object[] { m_Polarity.Items[0], m_Polarity.Items[1] });
            Assert.Equal("Inverted", m_Polarity.SelectedItem);

            m_View.ShowDisplay("B");
            m_Polarity.SelectedIndex = 0;
            m_View.WriteValues();

            Assert.Equal(new[] { "B/Polarity=0 (Int64)" }, m_Sdk.Writes);
        }

        [Fact]
        public void ComboBoxSelectsAValueThatCameBeforeItsItems()
        {
            // With the items emptied, the value 0 has nothing to select; once the items arrive,
            // the stored value selects Normal.
            m_Sdk.Variables["Items"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, "");
            m_Sdk.Variables["Polarity"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, 0);
            Assert.Null(m_Polarity.SelectedItem);

            m_Sdk.Variables["Items"].Set(enumSDKStdAttributeObserver.SDKSTDATTROBSERVER_VALUE, "0=Normal|1=Inverted");

            Assert.Equal("Normal", m_Polarity.SelectedItem);
        }

        [Fact]
        public void TextBoxRemovesCharactersOutsideItsValidSet()
        {
            // Characters outside ValidCharacters are dropped from assigned text, so "12a3" becomes
            // "123".
            m_Tag.ValidCharacters = "0123456789";

            m_Tag.Text = "12a3";

            Assert.Equal("123", m_Tag.Text);
        }
    }
}
