/*
 * Tests for function views, each run against a frame host that talks to a simulated device. The
 * base constructor starts the frame and connects before any test body runs, and Dispose quits it;
 * xUnit builds a new instance per test, so each test gets its own frame. Tests open views by
 * function id, find controls by name, simulate keys, clicks and dialog answers, and pump the
 * message loop so the frame can process them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CWGuiControls.GenericControl;
using FrameStandIn;
using Xunit;

namespace IXVIVEX.Tests
{
    /// <summary>
    /// A frame with the DTM connected to the simulated device, opening function views.
    /// </summary>
    public abstract class ViewTestBase : IDisposable
    {
        /// <summary>
        /// Collects everything the frame writes, so a test can check afterwards that no exception
        /// text appeared.
        /// </summary>
        protected readonly StringWriter m_Output = new StringWriter();
        protected readonly FrameHost m_Frame;

        protected ViewTestBase()
        {
            m_Frame = new FrameHost(new SimulatedDevice(SimulatedDevice.IXVIVEX_DEVICE_ID), m_Output);
            m_Frame.Start();
            m_Frame.Execute("connect");
        }

        public void Dispose()
        {
            m_Frame.Quit();
        }

        protected Control Open(int functionId)
        {
            m_Frame.Execute("open " + functionId);
            // The predicate is never true, so this always waits the full 500 ms for the view to
            // build.
            FrameHost.Wait(delegate { return false; }, 500);
            // Assumes the newly opened view is the last in the list; its first control is the
            // view's root.
            return m_Frame.Views[m_Frame.Views.Count - 1].Controls[0];
        }

        protected static Control Find(Control root, string name)
        {
            // Searches all nested controls; a missing name yields null, so the following assertion
            // throws rather than fails cleanly.
            Control[] found = root.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>The key as the user presses it on the control.</summary>
        protected static void Press(Control control, Keys key)
        {
            // OnKeyDown is protected, so reflection calls it directly and the control's key
            // handling runs without real keyboard focus.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Answers the next file dialog as the user would: types the file name and presses the
        /// button with that text ("Save", "Open" or "Cancel").
        /// </summary>
        protected static void AnswerFileDialog(string file, string button)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps polling every 200 ms while
            // a modal dialog blocks the caller.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "DialogForm")
                    {
                        // Disposing on the first match means only one dialog is ever answered.
                        timer.Dispose();
                        foreach (Control c in form.Controls)
                        {
                            // The editable combo box is taken as the file name field.
                            if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                            {
                                c.Text = file;
                            }
                        }
                        foreach (Control c in form.Controls)
                        {
                            // The button text must match exactly, including case.
                            if (c is Button && c.Text == button)
                            {
                                ((Button)c).PerformClick();
                            }
                        }
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Lets the message loop run: monitoring, transactions and their responses.</summary>
        protected static void Pump(int milliseconds)
        {
            FrameHost.Wait(delegate { return false; }, milliseconds);
        }
    }

    /// <summary>
    /// The function views as the frame opens them: in the DTM's GUI container, bound through the
    /// SDK manager, with the label module's texts and the connected device's values.
    /// </summary>
    public class ViewTests : ViewTestBase
    {
        [Fact]
        public void EachViewOpensWithItsLabelsAndTheDevicesValues()
        {
            // Lets the frame handle the connection's traffic before the first view opens.
            Pump(500);
            Control parameters = Open(105);
            Assert.Equal("Vendor", Find(parameters, "lblCVendor").Text);
            Assert.Equal("DORDEVEL+QUADALIO GmbH", Find(parameters, "txtVendor").Text);
            Assert.Equal("Close", Find(parameters, "btClose").Text);
            Assert.Equal("Firmware", Find(Open(160), "lblCFirmwareVersion").Text);
            Assert.Equal("Device is OK", Find(Open(130), "lblDeviceStatus").Text);
            Assert.Equal("Measuring cycle", Find(Open(125), "lblCMeasureCyle").Text);
            Assert.Equal("DTM information", Find(Open(110), "lblMenuDtmInformation").Text);

            // Each Open adds a view and none is closed, so five calls give five views.
            Assert.Equal(5, m_Frame.Views.Count);
            Assert.DoesNotContain("exception", m_Output.ToString());
        }

        [Fact]
        public void TreeSwitchesThePages()
        {
            Control view = Open(105);
            Control tree = Find(view, "treeData");
            Assert.True(Find(view, "dispIdentification").Visible);

            // End on the tree moves to its last node, which should show the about page.
            Press(tree, Keys.End);

            Assert.True(Find(view, "dispAbout").Visible);
            Assert.False(Find(view, "dispIdentification").Visible);
        }

        [Fact]
        public void CloseButtonEndsTheViewAndTellsTheDtm()
        {
            List<string> changes = new List<string>();
            // Records each open or close notice as "opened functionId n".
            m_Frame.Dtm.ActiveX.AddDelegate(delegate(bool opened, int functionId, string instanceId, int n)
            {
                changes.Add(opened + " " + functionId + " " + n);
            });
            Control view = Open(105);

            ((Button)Find(view, "btClose")).PerformClick();
            // Waits until the frame has removed the closed view.
            FrameHost.Wait(delegate { return m_Frame.Views.Count == 0; });

            Assert.Equal(new[] { "True 105 1", "False 105 0" }, changes);
            Assert.True(view.IsDisposed);
        }
    }
}
