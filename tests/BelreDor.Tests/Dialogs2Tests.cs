/*
 * Drives four editor dialogs without showing them. Get reads a private control field by name, and
 * Call runs a private click handler with a null sender. Each test sets controls as a user would,
 * then checks the data object the dialog fills. Two tests first set static state
 * (CConstant.m_nDisMaxPort and the stored IP list), and the IP test writes the stored list and
 * port back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.DAL.UI.UIClassData;
using SP.InternetPort;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// The editor dialogs of jobs 20, 21, 22 and 27, driven through their handlers (run under xvfb-run).
    /// </summary>
    public class Dialogs2Tests
    {
        static T Get<T>(object form, string name)
        {
            // An unknown name makes GetField return null and GetValue throw
            // NullReferenceException; a wrong type throws InvalidCastException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Call(object form, string name)
        {
            // Exceptions thrown inside the handler arrive wrapped in TargetInvocationException.
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void PowerTimeOffAddsSlotWithSwitchesAndStartFlag()
        {
            CPowerTimeOff data = new CPowerTimeOff() { Interval = 3 };
            FrmPowerTimeOff frm = new FrmPowerTimeOff(data, new CParaLow_Data(), null, data);
            Get<DateTimePicker>(frm, "dtpStart").Value = DateTime.Today.AddHours(8);
            Get<DateTimePicker>(frm, "dtpStop").Value = DateTime.Today.AddHours(18).AddMinutes(30);
            // Index 1 is the second switch.
            Get<CheckBox[]>(frm, "chkSwich")[1].Checked = false;
            Get<CheckBox>(frm, "chkStart").Checked = true;
            Call(frm, "btnAdd_Click");
            CPowerTimeOff result = frm.listViewData();
            Assert.True(result.ISstrart);
            Assert.Equal(3, result.Interval);
            CPowerTimeOff.PowerSwich slot = Assert.Single(result.listData);
            // Times are kept as hours and minutes: 8:00 becomes "08:00", and 18:30 becomes
            // "18:30".
            Assert.Equal("08:00", slot.StartTime);
            Assert.Equal("18:30", slot.StopTime);
            // Unchecked switch 2 is stored as "×", which the editor sends as bit 1.
            Assert.Equal(new[] { "√", "×", "√" }, new[] { slot.Swich1, slot.Swich2, slot.Swich3 });
        }

        [Fact]
        public void ExspandWinNumbersCellsAndWrapsDistributor()
        {
            // With two ports per distributor, the three clicked cells get ports 0, 1, 0 and
            // distributors 0, 0, 1: the third cell wraps to port 0 of the next distributor.
            CConstant.m_nDisMaxPort = 2;
            CWIN_Parameter param = new CWIN_Parameter() { Num_X = 3, Num_Y = 1 };
            FrmExspandWin frm = new FrmExspandWin(null, param, 0, 0, 0);
            MethodInfo click = typeof(FrmExspandWin).GetMethod("dgvUnit_CellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int x = 0; x < 3; x++)
                click.Invoke(frm, new object[] { null, new DataGridViewCellEventArgs(x, 0) });
            // A cell already numbered is left alone.
            click.Invoke(frm, new object[] { null, new DataGridViewCellEventArgs(1, 0) });
            Call(frm, "btnOK_Click");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(new[] { 0, 1, 2 }, param.PhyAddress);
            Assert.Equal(new[] { 0, 0, 1 }, param.m_DisIndex);
            Assert.Equal(new[] { 0, 1, 0 }, param.m_nDisPort);
            // Three cells were numbered, and the last distributor used was 1.
            Assert.Equal(3, frm.m_nConnectOrder);
            Assert.Equal(1, frm.m_nDisIndexOrder);
        }

        [Fact]
        public void DistrobutorModelAddsWiredModeAndKeepsListWhileWindowsExist()
        {
            CParaLow_Data para = new CParaLow_Data();
            para.portMode.Add(new CDistrobutorPortMode());
            // The flag is set before Load, which is expected to leave deleting and changing the
            // port count disabled.
            FrmDistrobutorModel frm = new FrmDistrobutorModel(para) { m_bWindowIsNull = false };
            Call(frm, "FrmDistrobutorModel_Load");
            Assert.False(Get<Button>(frm, "btnDel").Enabled);
            Assert.False(Get<ComboBox>(frm, "cboxDisPortNum").Enabled);
            // A 2 x 2 grid of 32 x 32 cells gives a 64 x 64 mode with physical addresses 0 to 3.
            Get<TextBox>(frm, "tboxName").Text = "32*32_2*2";
            Get<NumericUpDown>(frm, "numSizeX").Value = 32;
            Get<NumericUpDown>(frm, "numSizeY").Value = 32;
            Get<NumericUpDown>(frm, "numNumX").Value = 2;
            Get<NumericUpDown>(frm, "numNumY").Value = 2;
            Call(frm, "btnAdd_Click");
            Call(frm, "btnOK_Click");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(2, para.portMode.Count);
            // The new mode is appended after the one added above, so index 1 is the new mode and
            // it becomes selected.
            Assert.Equal(1, para.SelectIndex);
            CDistrobutorPortMode mode = para.portMode[1];
            Assert.Equal(new[] { 0, 1, 2, 3 }, mode.phyAddress);
            Assert.Equal(new Size(64, 64), mode.m_szModeSize);
            Assert.Equal(4, mode.viewAddress.Length);
            Assert.Equal(8, para.m_nDisPortNum);
        }

        [Fact]
        public void CommunicationSavesIpList()
        {
            // The stored list and port are read first so that the finally block can write them
            // back even when an assertion fails.
            List<string> old = NetDataLocal.ReadIPs();
            int oldPort = NetDataLocal.ReadPort();
            try
            {
                FrmCommunication frm = new FrmCommunication(0);
                // Emptying the list makes the typed address the only entry saved.
                Get<ListBox>(frm, "lboxIP").Items.Clear();
                // The surrounding spaces are expected to be trimmed before saving.
                Get<TextBox>(frm, "tboxIP").Text = " 127.0.0.1 ";
                Call(frm, "btnAdd_Click");
                // The second Add repeats the same address, yet only one entry is expected in the
                // saved list.
                Call(frm, "btnAdd_Click");
                Call(frm, "btnOK_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(1, frm._IsSerial);
                Assert.Equal(new[] { "127.0.0.1" }, NetDataLocal.ReadIPs());
            }
            finally
            {
                NetDataLocal.WriteData(old, oldPort);
            }
        }
    }
}
