/*
 * Tests for the window editing of both editors: each test opens an editor through Editors.Open,
 * drives its handlers by name through Editors.Click, Ui.Invoke and the window's own mouse
 * handlers, then checks the window controls, the selected port's CWIN_Parameter list and, after
 * closing, the saved working file. The Mouse and Add helpers replay the input sequences the editor
 * expects, such as hovering before pressing and a panel down before its up. Static CConstant flags
 * are reset in the constructor and Ui.Cleanup runs after each test, because the lock and numbering
 * modes outlive an editor.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 14 in both editors: windows (cabinet groups) added, selected, moved, rotated and
    /// connected; numbering by hand, undo, delete, clear, lock, auto-link, zoom and scroll.
    /// </summary>
    public class EditorWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public EditorWindowTests()
        {
            // The by-hand numbering test switches this static flag through pbManu_Click; without
            // the reset, a later test's patterns would not number the windows.
            CConstant.Manual = false;
            // The lock test saves a locked screen, and this static flag would otherwise keep the
            // next editor from adding or dragging windows.
            CConstant.ScreenConnectLock = false;
        }

        public void Dispose()
        {
            Ui.Cleanup();
        }

        /// <summary>A mouse event on a window, handled as the window's own mouse handlers do.</summary>
        static void Mouse(Control window, string handler, MouseButtons button, int x, int y)
        {
            // Finds the non-public handler on the window's own type and passes the window as the
            // sender; a move with no button reports 0 clicks, a press reports 1, and the wheel
            // delta is 0.
            window.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(window, new object[] { window, new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, x, y, 0) });
            // Lets the work the handler posted run before the caller asserts.
            Application.DoEvents();
        }

        /// <summary>Add window, then a click on the panel at (x, y); returns the new window's data (on the selected port).</summary>
        static CWIN_Parameter Add(Form editor, int x, int y)
        {
            // The add button arms adding; the panel's down then up at (x, y) place the window
            // there with the current width, height and rotation.
            Editors.Click(editor, "pbAdd_MouseDown");
            Editors.Click(editor, "plWindow_MouseDown", null, MouseButtons.Left, x, y);
            Editors.Click(editor, "plWindow_MouseUp", null, MouseButtons.Left, x, y);
            // mainPort is zero-based (pbPort2 selects 1), and the new window is read as the last
            // entry of that port's list.
            return Editors.Port(editor, Ui.Field<int>(editor, "mainPort")).GetParameter().Last();
        }

        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void Job14WindowIsAddedRotatedMovedAndConnectedAndTheProjectKeepsIt(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                // IndexOrder is the next number the port hands out, so the six new cabinets are
                // expected to take before to before + 5.
                int before = Editors.Port(editor, 0).IndexOrder;
                // Clicks with tsmItem90 as the sender, so the shared rotation handler picks 90°.
                Editors.Click(editor, "tsmItem0_Click", "tsmItem90");
                Ui.Field<NumericUpDown>(editor, "numWidth_number").Value = 3;
                Ui.Field<NumericUpDown>(editor, "numHeight_number").Value = 2;
                CWIN_Parameter win = Add(editor, 600, 300);
                Control window = Editors.Windows(editor, 0).Last();

                // 90° swaps the cabinet's sides: 3 x 2 cabinets of 32 x 32 (colour) or 32 x 128 (micro)
                Assert.Equal("90°", Ui.Field<Label>(editor, "lblRotation").Text);
                Assert.Equal(1, win.Rotation);
                // Three cabinets across at 32 px give 96; two down give 64 at 32 px (colour) or
                // 256 at 128 px (micro).
                Assert.Equal(type == Editors.Micro ? new Size(96, 256) : new Size(96, 64), window.Size);
                Assert.Equal(new Point(600, 300), win.Location);

                // start X / Y, then a drag of 40 px to the right
                Ui.Field<NumericUpDown>(editor, "numStart_X").Value = 512;
                Ui.Field<NumericUpDown>(editor, "numStart_Y").Value = 256;
                // Setting the start boxes moves the control itself, not only the data.
                Assert.Equal(new Point(512, 256), window.Location);
                // The window is hovered with no button first, as a real pointer is before it
                // presses.
                Mouse(window, "MyMouseMove", MouseButtons.None, 5, 5);
                Mouse(window, "MyMouseDown", MouseButtons.Left, 5, 5);
                Mouse(window, "MyMouseMove", MouseButtons.Left, 45, 5);
                Mouse(window, "MyMouseUp", MouseButtons.Left, 45, 5);
                // The drag runs from x 5 to x 45 at the same y, so 512 + 40 = 552 and Y stays 256.
                Assert.Equal(new Point(552, 256), win.Location);
                // The drag is fed back into the start box as well.
                Assert.Equal(552m, Ui.Field<NumericUpDown>(editor, "numStart_X").Value);

                // pattern 2 (vertical S) numbers the six cabinets column by column after the port's others
                Editors.Click(editor, "pBoxConnect_MouseDown", "pBoxConnect2");
                Assert.Equal(new C_CaculateForWindow().ConnectMode2AddressArray(3, 2, 1), win.ViewAddress);
                // Vertical S runs down the first column, (0,0) then (0,1), and back up the next,
                // starting at (1,1).
                Assert.Equal(new[] { new Point(0, 0), new Point(0, 1), new Point(1, 1) }, win.ViewAddress.Take(3));
                Assert.Equal(Enumerable.Range(before, 6), win.PhyAddress);
                // Closing writes the working file that the asserts below read back.
                editor.Close();
            }
            // ScreenPara[0] is port 1, and the window added last is its last entry.
            CWIN_Parameter saved = Editors.Saved(Editors.Device).ScreenPara[0].GetParameter().Last();
            Assert.Equal(new Point(552, 256), saved.Location);
            Assert.Equal(1, saved.Rotation);
            Assert.Equal(new C_CaculateForWindow().ConnectMode2AddressArray(3, 2, 1), saved.ViewAddress);
        }

        /// <summary>By hand each clicked cabinet takes the next number; undo takes the last back, clear connection all.</summary>
        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void ManualNumbersAreUndoneOneByOneAndClearedWithTheConnection(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                Editors.Click(editor, "pbManu_Click");
                CWIN_Parameter win = Add(editor, 600, 300);
                Control window = Editors.Windows(editor, 0).Last();
                // The first cabinet clicked should take this number and the second the one after.
                int next = Editors.Port(editor, 0).IndexOrder;
                // The default window is two cabinets wide, so x = cell + 5 lands in the right
                // cabinet and x = 5 in the left.
                int cell = window.Width / 2;
                foreach (int x in new[] { cell + 5, 5 })
                {
                    Mouse(window, "MyMouseMove", MouseButtons.None, x, 5);
                    Mouse(window, "MyMouseDown", MouseButtons.Left, x, 5);
                }
                // The addresses follow the click order, not the layout.
                Assert.Equal(new[] { new Point(1, 0), new Point(0, 0) }, win.ViewAddress);
                Assert.Equal(new[] { next, next + 1 }, win.PhyAddress);

                Editors.Click(editor, "pbUndo_MouseDown");
                Assert.Equal(new[] { new Point(1, 0) }, win.ViewAddress);
                // Undo returns the number it took, so the next click would reuse next + 1.
                Assert.Equal(next + 1, Editors.Port(editor, 0).IndexOrder);

                Editors.Click(editor, "tsmClearConnect_Click");
                // Clearing the connection drops every window's addresses on the port and restarts
                // its numbering at 0.
                Assert.All(Editors.Port(editor, 0).GetParameter(), w => Assert.Null(w.ViewAddress));
                Assert.Equal(0, Editors.Port(editor, 0).IndexOrder);
            }
        }

        /// <summary>
        /// Undo after a pattern takes its cabinets back one by one from the last; in the micro
        /// editor each frees its distributor port, which the next numbering takes again.
        /// </summary>
        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void UndoAfterAPatternFreesTheLastCabinets(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                // Port 2 has no windows, so the pattern numbers start at 0.
                Editors.Click(editor, "pbPort1_Click", "pbPort2");
                CWIN_Parameter win = Add(editor, 600, 300);
                Editors.Click(editor, "pBoxConnect_MouseDown", "pBoxConnect1");
                // The default 2 x 2 window has four cabinets, numbered 0 to 3.
                Assert.Equal(new[] { 0, 1, 2, 3 }, win.PhyAddress);
                Editors.Click(editor, "pbUndo_MouseDown");
                Assert.Equal(new[] { 0, 1, 2 }, win.PhyAddress);
                Assert.Equal(3, Editors.Port(editor, 1).IndexOrder);
                if (type == Editors.Micro)
                {
                    // In the micro editor the port's first distributor loses distributor port 3
                    // along with the cabinet.
                    Assert.Equal(new[] { 0, 1, 2 }, Editors.Port(editor, 1).m_pDisInfo[0].DisPortList);
                    Assert.Equal(new[] { 0, 1, 2 }, win.m_nDisPort);
                }
                for (int i = 0; i < 3; i++)
                {
                    Editors.Click(editor, "pbUndo_MouseDown");
                }
                // After all four undos the window has no addresses left.
                Assert.Null(win.ViewAddress);
                Editors.Click(editor, "pBoxConnect_MouseDown", "pBoxConnect1");
                // Numbering again reuses the freed numbers and distributor ports rather than
                // counting on from 4.
                Assert.Equal(new[] { 0, 1, 2, 3 }, win.PhyAddress);
                if (type == Editors.Micro)
                {
                    Assert.Equal(new[] { 0, 1, 2, 3 }, win.m_nDisPort);
                }
            }
        }

        /// <summary>Delete takes the selected window away and renumbers the rest; clear empties the port.</summary>
        [Theory]
        [InlineData(Editors.Colour, "tsmiDeleteWin_Click")]
        [InlineData(Editors.Micro, "tsmiDeleteWin_Click")]
        public void DeleteRemovesTheSelectedWindowAndClearEmptiesThePort(int type, string delete)
        {
            using (Form editor = Editors.Open(type))
            {
                // Indices are zero-based, so the first window added below gets index windows and
                // the second windows + 1.
                int windows = Editors.Windows(editor, 0).Length;
                Add(editor, 600, 300);
                CWIN_Parameter last = Add(editor, 600, 500);
                ((I_WindowInterface)editor).SetSelect(windows, 0);
                Editors.Click(editor, delete);

                Assert.Equal(windows + 1, Editors.Windows(editor, 0).Length);
                // The remaining window moves up into the deleted one's slot.
                Assert.Same(last, Editors.Port(editor, 0).GetParameter()[windows]);
                // The window control's own index is renumbered to match its new slot.
                Assert.Equal(windows, Editors.Windows(editor, 0).Last().GetType().GetMethod("GetIndex").Invoke(Editors.Windows(editor, 0).Last(), null));

                Editors.Click(editor, "tsmClearWin_Click");
                Assert.Empty(Editors.Windows(editor, 0));
                Assert.Empty(Editors.Port(editor, 0).GetParameter());
                // An empty port shows no load on its band label.
                Assert.Equal("0 * 0", Ui.Field<Label>(editor, "lblPort1Band").Text);
            }
        }

        /// <summary>Selecting a window shows its cabinet counts within the limits its own cabinets leave.</summary>
        [Fact]
        public void SelectingAWindowAfterOneOfWiderCabinetsShowsItsCounts()
        {
            using (Form editor = Editors.Open(Editors.Colour))
            {
                int windows = Editors.Windows(editor, 0).Length;
                Ui.Field<NumericUpDown>(editor, "numWidth_number").Value = 10;
                Add(editor, 600, 300);
                Ui.Field<NumericUpDown>(editor, "numWidth_number").Value = 3;
                // a product of 960-wide cabinets: four fit across the screen
                Add(editor, 600, 500).Size_X = 960;
                ((I_WindowInterface)editor).SetSelect(windows + 1, 0);
                ((I_WindowInterface)editor).SetSelect(windows, 0);

                // Selecting the first window again shows its own count of 10, not the 3 set for
                // the second.
                Assert.Equal(10m, Ui.Field<NumericUpDown>(editor, "numWidth_number").Value);
                // The maximum comes from the first window's 32-px cabinets, not from the 960-px
                // ones of the window selected before it.
                Assert.Equal(120m, Ui.Field<NumericUpDown>(editor, "numWidth_number").Maximum);
            }
        }

        /// <summary>While the screen is locked nothing can be added, selected or dragged; the lock is saved.</summary>
        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void LockedScreenKeepsItsWindows(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                Control window = Editors.Windows(editor, 0)[0];
                Point at = window.Location;
                // Turns the lock on; the add button is disabled with it.
                Editors.Click(editor, "tsmilock_Click");
                Assert.False(Ui.Field<PictureBox>(editor, "pbAdd").Enabled);
                Mouse(window, "MyMouseMove", MouseButtons.None, 5, 5);
                Mouse(window, "MyMouseDown", MouseButtons.Left, 5, 5);
                // A 295-px drag that would move an unlocked window.
                Mouse(window, "MyMouseMove", MouseButtons.Left, 300, 5);
                // -1 means the press selected nothing.
                Assert.Equal(-1, Ui.Field<int>(editor, "inSelectWin"));
                Assert.Equal(at, window.Location);
                // Closing saves the lock into the working file.
                editor.Close();
            }
            Assert.True(Editors.Saved(Editors.Device).ScreenConnectLock);
            // A new editor of the same type reads the working file and starts locked.
            using (Form editor = type == Editors.Micro ? (Form)new FrmContainerM() : new FrmContainerC())
            {
                editor.Show();
                Assert.False(Ui.Field<PictureBox>(editor, "pbAdd").Enabled);
                // The same menu item turns the lock back off.
                Editors.Click(editor, "tsmilock_Click");
                Assert.True(Ui.Field<PictureBox>(editor, "pbAdd").Enabled);
            }
        }

        /// <summary>With auto-link a window placed within 10 px of another snaps to its edge; without it stays.</summary>
        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void AutoLinkSnapsANewWindowToItsNeighbour(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                Control first = Editors.Windows(editor, 0)[0];
                // Auto-link is on by default: a window placed 6 px right of the first one's right
                // edge at y 4 snaps to (Right, 0).
                Assert.Equal(new Point(first.Right, 0), Add(editor, first.Right + 6, 4).Location);
                // The same item toggles auto-link off.
                Editors.Click(editor, "tsmiAutoLink_Click");
                Assert.False(Ui.Field<ToolStripMenuItem>(editor, "tsmiAutoLink").Checked);
                // Without auto-link the window stays where it was placed.
                Assert.Equal(new Point(first.Right + 6, 300), Add(editor, first.Right + 6, 300).Location);
            }
        }

        /// <summary>The wheel over the screen area scrolls it; the zoom button puts it back at 100% and the top.</summary>
        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void WheelScrollsTheScreenAndResizeResetsIt(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                Panel parent = Ui.Field<Panel>(editor, "plParent");
                Panel screen = Ui.Field<Panel>(editor, "plWindow");
                // The pointer is put over the middle of the screen area so the wheel handler
                // scrolls it.
                Cursor.Position = parent.PointToScreen(new Point(parent.Width / 2, parent.Height / 2));
                Application.DoEvents();
                // A delta of -120 is one notch downward.
                Ui.Invoke(editor, "Uc_Child_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Ui.Invoke(editor, "Uc_Child_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));

                // Two notches give 20, so each notch moves the scroll bar by 10.
                Assert.Equal(20, Ui.Field<ScrollBar>(editor, "vScrollBarEx1").Value);
                // The panel's top follows the bar through integer steps of the overflow: with an
                // overflow of 900 px, 900 / 90 * 20 = 200, so Top is -200.
                Assert.Equal(-(screen.Height - parent.Height) / 90 * 20, screen.Top);

                Editors.Click(editor, "pBoxResize_MouseUp");
                // Resizing returns the panel to the full screen size and the scale to 100%.
                Assert.Equal(new Size(CConstant.WholeWidth, CConstant.WholeHight), screen.Size);
                Assert.Equal(100, Ui.Field<int>(editor, "m_nPlWindow_Scale"));
            }
        }
    }
}
