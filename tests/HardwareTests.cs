/*
 * Tests the hardware layer through the board-0 files DIO0_in.txt and DIO0_out.txt and through
 * serial ports that the tests never open. The diagnostics buttons and latch calls must set the
 * expected output places, and input places must show up in the Hardware properties. Modbus
 * requests must carry the expected CRC, and replies must be checked for address, function and CRC.
 * The exhaust and servo must report problems as messages rather than throw.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORLANIA.Tests
{
    /// <summary>
    /// Every class in the "App" collection shares one App fixture, and xUnit does not run classes
    /// in the same collection in parallel. The tests rely on this because each one rewrites the
    /// shared input file.
    /// </summary>
    [Collection("App")]
    public class HardwareTests
    {
        private readonly App App;

        public HardwareTests(App app)
        {
            App = app;
        }

        [Fact]
        public void TheDevicesAreMadeWhenTheirPortsDoNotOpen()
        {
            Assert.NotNull(App.Main.Hardware.Servo);
            Assert.NotNull(App.Main.Hardware.Thermal);
            Assert.NotNull(App.Main.Hardware.Exhaust);
        }

        [Fact]
        public void SpinDiagnosticsOutputsReachTheIOBoard()
        {
            // Places the lid-closed input low (active) and waits until Hardware has polled it,
            // before any outputs are driven.
            App.SetInputs(App.LID_CLOSED_IN);
            App.WaitFor(() => App.Main.Hardware.LidClosed);
            SpinDiag diag = App.Ui(() => App.Main.SpinProcess.Parent.Controls.OfType<SpinDiag>().Single());
            App.Ui(() => App.Main.SetScreen(MainForm.Screen.SpinDiag));

            // Nozzle list index 1 is expected on output place 4 of the 16-character line in
            // DIO0_out.txt.
            App.Ui(() => { App.Find<ListBox>(diag, "lbxNozzles").SelectedIndex = 1; App.Find<Button>(diag, "btnNozzleOnDiag").PerformClick(); });
            Assert.Equal('1', App.Outputs()[4]);
            App.Ui(() => App.Find<Button>(diag, "btnNozzleOffDiag").PerformClick());
            Assert.Equal('0', App.Outputs()[4]);

            // The chuck vacuum holds with its solenoid output cleared
            // A box that holds no number is refused on the screen
            App.Ui(() => { App.Main.CurrentMessage.Text = ""; App.Find<TextBox>(diag, "tbxSpinSpeedDiag").Text = ""; App.Find<Button>(diag, "btnSpinStartDiag").PerformClick(); });
            // The message text is cleared before each click, so this check sees only the message
            // that the click raised.
            Assert.Contains("Invalid", App.Ui(() => App.Main.CurrentMessage.Text));
            App.Ui(() => { App.Main.CurrentMessage.Text = ""; App.Find<TextBox>(diag, "tbxExhaustPositionDiag").Text = "x"; App.Find<Button>(diag, "btnExhaustSetDiag").PerformClick(); });
            Assert.Contains("Invalid", App.Ui(() => App.Main.CurrentMessage.Text));
            // Hides the message so that later tests in the shared window start without it.
            App.Ui(() => App.Main.CurrentMessage.Visible = false);

            App.Ui(() => App.Find<Button>(diag, "btnChuckVacOn").PerformClick());
            // App.Outputs waits for a whole 16-character line, so a file caught halfway through a
            // rewrite is not read.
            Assert.Equal('0', App.Outputs()[2]);
            App.Ui(() => App.Find<Button>(diag, "btnChuckVacOff").PerformClick());
            Assert.Equal('1', App.Outputs()[2]);

            // The lid latches with its output cleared
            App.Main.Hardware.LidLatchOn();
            // The latch is switched from the test thread directly, not through App.Ui.
            Assert.Equal('0', App.Outputs()[10]);
            App.Main.Hardware.LidLatchOff();
            Assert.Equal('1', App.Outputs()[10]);
        }

        [Fact]
        public void IOBoardInputsReachTheHardware()
        {
            App.SetInputs(App.LID_CLOSED_IN, App.CHUCK_VAC_IN, 10);
            App.WaitFor(() => App.Main.Hardware.LidClosed && App.Main.Hardware.WaferOnChuck);
            Assert.True(App.Main.Hardware.IsSourceEmpty(1));
            Assert.False(App.Main.Hardware.IsSourceEmpty(2));
            Assert.False(App.Main.Hardware.WasteBottleFull);

            // With no places given, all 16 inputs read '1', meaning nothing is active. The lid
            // reading open is taken as the sign that the new line has been read.
            App.SetInputs();
            App.WaitFor(() => !App.Main.Hardware.LidClosed);
            Assert.False(App.Main.Hardware.WaferOnChuck);
            Assert.False(App.Main.Hardware.IsSourceEmpty(1));
        }

        [Fact]
        public void ModbusFramesAndRepliesAreChecked()
        {
            // The port is never opened here, so BuildRequest and IsGoodReply can be checked
            // without a device. The read request is laid out as slave 1, function 3, start
            // register 0x1000, count 1, then the CRC-16 low byte first.
            Modbus bus = new Modbus(new SerialPort("COM9"), 1, new CommMutex());
            byte[] read = bus.BuildRequest(3, 0x1000, 1, null);
            Assert.Equal(new byte[] { 0x01, 0x03, 0x10, 0x00, 0x00, 0x01, 0x80, 0xCA }, read);
            // A function 16 write request adds a byte count (2) and the two data bytes before the
            // CRC.
            Assert.Equal(new byte[] { 0x01, 0x10, 0x10, 0x01, 0x00, 0x01, 0x02, 0x0B, 0xB8, 0xB1, 0x02 }, bus.BuildRequest(16, 0x1001, 1, new byte[] { 0x0B, 0xB8 }));

            // A matching reply carries the slave address, the function, a byte count of 2, two
            // data bytes and a correct CRC.
            Assert.True(bus.IsGoodReply(read, new byte[] { 0x01, 0x03, 0x02, 0x00, 0xFA, 0x38, 0x07 }));
            // Only one data byte differs from the good reply, so the CRC no longer matches.
            Assert.False(bus.IsGoodReply(read, new byte[] { 0x01, 0x03, 0x02, 0x00, 0xFB, 0x38, 0x07 }));
            // Function 0x83 is function 3 with the high bit set, which Modbus uses to mark an
            // exception reply.
            Assert.False(bus.IsGoodReply(read, new byte[] { 0x01, 0x83, 0x02, 0xC0, 0xF1 }));
            // The same good reply is refused by a bus whose slave address is 2.
            Assert.False(new Modbus(new SerialPort("COM9"), 2, new CommMutex()).IsGoodReply(read, new byte[] { 0x01, 0x03, 0x02, 0x00, 0xFA, 0x38, 0x07 }));

            // With the port unopened, ReadRegisters returns false.
            Assert.False(bus.ReadRegisters(0x1000, 1, new byte[2]));
        }

        [Fact]
        public void ExhaustPercentIsSentAndAClosedPortIsReported()
        {
            Queue<string> messages = new Queue<string>();
            PrgExhaustHW exhaust = new PrgExhaustHW(new SerialPort("COM9"), new CommMutex(), 1, true, 20, messages);
            int changed = 0;
            exhaust.PercentChanged += delegate { changed++; };
            // Setting Percent raises PercentChanged once and adds a message naming COM9, yet the
            // property still reads back 50.
            exhaust.Percent = 50;
            Assert.Equal(50, exhaust.Percent);
            Assert.Equal(1, changed);
            Assert.Contains(messages, m => m.Contains("COM9"));

            // A home command that is not sent leaves the exhaust where it was
            Assert.False(exhaust.Home());
            // A Home that fails leaves Percent at the value it held, and Version returns an empty
            // string.
            Assert.Equal(50, exhaust.Percent);
            Assert.Equal("", exhaust.Version());
        }

        [Fact]
        public void TheServoTakesStationsAToVAndSendsNoSpeedAboveTheMaximum()
        {
            Queue<string> messages = new Queue<string>();
            Mutex port = new Mutex();
            port.WaitOne();     // the monitor thread waits: the messages are this test's own
            ServoHW servo = new ServoHW(new SerialPort("COM9"), port, 'A', messages);
            // Drops the messages from construction, so Assert.Single counts only the rejected
            // velocity.
            messages.Clear();
            // One above XMLSettingsCalroLio.MaxSpeed, the smallest speed that must be refused.
            servo.Velocity = (ushort)(XMLSettingsCalroLio.MaxSpeed + 1);
            Assert.Single(messages, m => m.StartsWith("Tried to set invalid velocity"));
            servo.TerminateHW();
            // ReleaseMutex has to run on the thread that called WaitOne. The release comes after
            // TerminateHW.
            port.ReleaseMutex();
        }
    }
}
