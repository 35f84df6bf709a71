/*
 * Runs the real FormMain against a DeviceServer on a loopback port and drives it the way a user
 * would. Private controls are reached through reflection (Field, Click and method lookups with
 * Any), and private mouse handlers are called the same way. Each test opens the form with
 * StartConnected, which pumps the message loop until the automatic connect has finished. The tests
 * then check the lmModules singleton, the controls, and the bytes the server holds. The Singletons
 * collection keeps xUnit from running these tests in parallel with others that share the same
 * singletons.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DeviceStub;
using lmComm;
using lmCore;
using renbeRen;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using Xunit;
using static Program.Tests.Reach;

namespace Program.Tests
{
    /// <summary>
    /// The main window as the program starts it, against the device stand-in on a free loopback port.
    /// </summary>
    [Collection("Singletons")]
    public class MainTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own server, and
        /// Dispose stops it.
        /// </summary>
        private readonly DeviceServer device = new DeviceServer();
        /// <summary>
        /// This is a process-wide singleton, so a value a test writes here is still there in the
        /// next test unless it is reset.
        /// </summary>
        private readonly lmModules modules = lmModules.GetInstance();
        /// <summary>
        /// Stays null until StartConnected runs, and Dispose checks for that.
        /// </summary>
        private FormMain form;

        public MainTests()
        {
            // Port 0 lets the server take any free port. The port it reports is then passed to the
            // client.
            device.Start(0);
            // These static settings must be in place before FormMain is created, because the form
            // connects by itself as soon as it is shown.
            lmTCPClient.remoteIpAddress = IPAddress.Loopback;
            lmTCPClient.remotePort = device.port;
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
            }
            device.Stop();
        }

        /// <summary>
        /// Handles window messages in 10 ms steps while waiting, so the form's UI work can go on.
        /// The wait gives up after 15000 ms, and the final Assert then fails the test if the
        /// condition still does not hold.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 15000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>Opens the window and waits until the connect it starts by itself has ended.</summary>
        private void StartConnected()
        {
            form = new FormMain();
            form.Show();
            // Both must hold: the window has switched its buttons to the connected state, and the
            // service reports the device connected.
            PumpUntil(() => Field<MButton>(form, "btnDisconnect").Enabled && lmCommService.GetInstance().deviceIsConnected);
            // One more pass handles the messages queued while the connect finished.
            Application.DoEvents();
        }

        /// <summary>Drags a filter point of the graph to a frequency, as the mouse would.</summary>
        private static void DragFilter(lmEQPanel graph, int filter, double toFreq)
        {
            // Finds the filter's point on screen and the x position of the target frequency, using
            // the graph's own private mapping.
            PointF from = (PointF)typeof(lmEQPanel).GetMethod("FilterPointLocation", Any).Invoke(graph, new object[] { filter });
            int toX = (int)(float)typeof(lmEQPanel).GetMethod("FreqToX", Any).Invoke(graph, new object[] { toFreq });
            // Presses at the point, moves only along x at the same y, and releases there. Because
            // y never changes, only the filter's frequency should move.
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(graph, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)from.X, (int)from.Y, 0) });
            typeof(Control).GetMethod("OnMouseMove", Any).Invoke(graph, new object[] { new MouseEventArgs(MouseButtons.Left, 0, toX, (int)from.Y, 0) });
            typeof(Control).GetMethod("OnMouseUp", Any).Invoke(graph, new object[] { new MouseEventArgs(MouseButtons.Left, 1, toX, (int)from.Y, 0) });
        }

        [Fact]
        public void StartConnectsByItselfAndFillsThePagesFromTheDevice()
        {
            // Values unlike the defaults are set first, so the asserts below show that the connect
            // replaced them with the device's values.
            modules.music._hpfFreq = 77;
            modules.system._deviceId = new byte[] { 1 };

            StartConnected();

            // After the connect, the module holds the same value as a freshly built lmMusicModule,
            // not the 77 set above.
            Assert.Equal(new lmMusicModule()._hpfFreq, modules.music._hpfFreq);
            Assert.Equal(modules.music._hpfFreq, Field<MSliderParam>(Field<FormMusic>(form, "formMusic"), "sliderHpfFreq").v);
            Field<MNavigationBar>(form, "mNavigationBar").pageItem = PageItem.System;
            Application.DoEvents();
            // BitConverter writes the id as hex pairs joined by dashes, for example {1} becomes
            // "01". Dashes and spaces are stripped on both sides, so only the hex digits are
            // compared.
            Assert.Equal(BitConverter.ToString(device.deviceId).Replace("-", ""),
                Field<TextBox>(Field<FormSystem>(form, "formSystem"), "textBox6").Text.Replace("-", "").Replace(" ", ""));
        }

        [Fact]
        public void APageVisitedAgainShowsItsModule()
        {
            StartConnected();
            MNavigationBar navigation = Field<MNavigationBar>(form, "mNavigationBar");
            navigation.pageItem = PageItem.System;
            Application.DoEvents();
            // The module is changed behind the page's back, so only a refresh on the next visit
            // can bring 40 into the slider.
            modules.system._musicMaxVolume = 40;

            navigation.pageItem = PageItem.Music;
            Application.DoEvents();
            navigation.pageItem = PageItem.System;
            Application.DoEvents();

            lmVolMgt volumes = Field<lmVolMgt>(Field<FormSystem>(form, "formSystem"), "lmVolMgt1");
            Assert.Equal(40, Field<MHSlider>(volumes.sliderMusicLimit, "slider").v);
        }

        [Fact]
        public void AutoLocksTheMusicEQAndManualUnlocksIt()
        {
            StartConnected();
            EQModePanel modePanel = Field<EQModePanel>(form, "panelEQMode");
            EQResetAndPassPanel operatePanel = Field<EQResetAndPassPanel>(form, "panelEQOperate");
            Control musicEQs = Field<Control>(Field<FormMusic>(form, "formMusic"), "panelEQs");

            // Auto must lock the Music page's EQ panel, the Reset/Pass panel and the Sing/Disco
            // choice all at once.
            Click(Field<MRadioButton>(modePanel, "radioButtonAuto"));
            Assert.Equal(lmWorkMode.Auto, modules.music._workMode);
            Assert.False(musicEQs.Enabled);
            Assert.True(operatePanel.disabled);
            Assert.True(modePanel.disabledWorkSelect);

            // The graph's lock is the Music page's alone: the Mic page's high-pass point still drags.
            lmEQPanel graph = Field<lmEQPanel>(form, "EQPanel");
            MNavigationBar navigation = Field<MNavigationBar>(form, "mNavigationBar");
            navigation.pageItem = PageItem.Mic;
            Application.DoEvents();
            // The hpf value is taken before the drag, and the assert below expects the drag to 400
            // to change it.
            int hpf = modules.mic.hpf;
            DragFilter(graph, 0, 400);
            Assert.NotEqual(hpf, modules.mic.hpf);
            navigation.pageItem = PageItem.Music;
            Application.DoEvents();
            // Going back to Music shows the graph still in Auto, so the drag on the Mic page did
            // not clear the Music lock.
            Assert.True(graph.isAuto);

            Click(Field<MRadioButton>(modePanel, "radioButtonManual"));
            Assert.Equal(lmWorkMode.Manual, modules.music._workMode);
            Assert.True(musicEQs.Enabled);
            Assert.False(operatePanel.disabled);
            Assert.False(modePanel.disabledWorkSelect);
        }

        [Fact]
        public void EQResetReachesTheDeviceAndTheSelectedBandStaysAfterAVisit()
        {
            StartConnected();
            FormMusic music = Field<FormMusic>(form, "formMusic");
            lmEQ.lmEQ[] bands = modules.music.EQs;
            // Band 1's data is captured before any edit. It is the value band 1 is expected to
            // show on the device again after the reset.
            byte[] flat = lmCommData.BandData(bands[1]);
            // Reads band b's bytes for the Music module straight from the server.
            Func<int, byte[]> onDevice = b => device.GetValue((byte)lmModuleIndex.Music, lmCommData.BandParam(0, b));
            Field<MParam>(music.EQParams[0], "paramGain").v = bands[0].gainIndex + 12;
            Field<MParam>(music.EQParams[1], "paramGain").v = bands[1].gainIndex - 9;
            // The two gain edits are sent asynchronously, so the test waits until band 1 on the
            // device no longer matches the captured data.
            PumpUntil(() => !onDevice(1).SequenceEqual(flat));

            Click(Field<MButton>(Field<EQResetAndPassPanel>(form, "panelEQOperate"), "buttonEQReset"));
            // After the reset, band 0 on the device must match the module's band 0 and band 1 must
            // be back to the captured data.
            PumpUntil(() => onDevice(0).SequenceEqual(lmCommData.BandData(bands[0])) && onDevice(1).SequenceEqual(flat));

            // Editing band 2 makes it the active band, and the visit to Mic and back must not
            // change that.
            Field<MParam>(music.EQParams[2], "paramGain").v = bands[2].gainIndex + 3;
            MNavigationBar navigation = Field<MNavigationBar>(form, "mNavigationBar");
            navigation.pageItem = PageItem.Mic;
            Application.DoEvents();
            navigation.pageItem = PageItem.Music;
            Application.DoEvents();
            Assert.Equal(2, music.activeEQIndex);

            // An output page's graph shows its own last selection: its band at the first show, and
            // a band chosen after a filter edit when shown again.
            lmEQPanel graph = Field<lmEQPanel>(form, "EQPanel");
            navigation.pageItem = PageItem.MainOutput;
            Application.DoEvents();
            // The first show of MainOutput selects no filter (-1).
            Assert.Equal(-1, Field<int>(graph, "_activeFilterIndex"));
            FormOutput output = Field<FormOutput>(form, "formMainOutput");
            // A filter edit is made first and a band edit second, so the band chosen last is the
            // one kept.
            Field<MSliderParam>(output.lmOutputFilters, "sliderHpfFreq").v += 3;
            Field<MParam>(output.EQForm.EQParams[4], "paramGain").v += 6;
            navigation.pageItem = PageItem.Mic;
            Application.DoEvents();
            navigation.pageItem = PageItem.MainOutput;
            Application.DoEvents();
            Assert.Equal(-1, Field<int>(graph, "_activeFilterIndex"));
            Assert.Equal(4, Field<int>(graph, "_activeEQIndex"));
        }

        [Fact]
        public void AnOutputsAutoStaysOnTheDeviceAfterAReconnectAndTheBarShowsEachPagesOwnMode()
        {
            StartConnected();
            MNavigationBar navigation = Field<MNavigationBar>(form, "mNavigationBar");
            EQModePanel bar = Field<EQModePanel>(form, "panelEQMode");
            // Reads the first byte of one control parameter of a module from the server.
            Func<lmModuleIndex, ushort, int> onDevice = (m, p) => device.GetValue((byte)m, p)[0];
            navigation.pageItem = PageItem.SubOutput;
            Application.DoEvents();
            Click(Field<MRadioButton>(bar, "radioButtonAuto"));
            // The SubOutput page's Auto is written to the AUX1 module's output auto mode, so the
            // test waits until the server holds 1 there.
            PumpUntil(() => onDevice(lmModuleIndex.AUX1, (ushort)ModuleCtrlIndex.CtrlOutputAutoMode) == 1);
            // Only the Music EQ locks in Auto: EQ Reset and Pass stay usable on an output page.
            Assert.False(Field<EQResetAndPassPanel>(form, "panelEQOperate").disabled);

            // Disconnect and connect again, then wait for the same connected state StartConnected
            // waits for.
            Click(Field<MButton>(form, "btnDisconnect"));
            Click(Field<MButton>(form, "btnConnect"));
            PumpUntil(() => Field<MButton>(form, "btnDisconnect").Enabled && lmCommService.GetInstance().deviceIsConnected);
            Application.DoEvents();
            // After the reconnect, the bar still shows Auto for SubOutput, read back from the
            // device.
            Assert.Equal(lmWorkMode.Auto, bar.workMode);
            Assert.False(Field<EQResetAndPassPanel>(form, "panelEQOperate").disabled);

            navigation.pageItem = PageItem.Music;
            Application.DoEvents();
            // Showing the Music page switches the bar to that page's own mode, which is still
            // Manual.
            Assert.Equal(lmWorkMode.Manual, bar.workMode);
            // A click on the other radio writes; the writes go in order, so the Auto of the output
            // was not written back at the reconnect.
            Click(Field<MRadioButton>(bar, "radioButtonAuto"));
            PumpUntil(() => onDevice(lmModuleIndex.Music, (ushort)ModuleCtrlIndex.CtrlMusicWorkMode) == 1);
            Assert.Equal(1, onDevice(lmModuleIndex.AUX1, (ushort)ModuleCtrlIndex.CtrlOutputAutoMode));

            // With the music in Auto, Manual on an output leaves Sing/Disco disabled.
            navigation.pageItem = PageItem.SubOutput;
            Application.DoEvents();
            Click(Field<MRadioButton>(bar, "radioButtonManual"));
            Assert.True(bar.disabledWorkSelect);
        }
    }
}
