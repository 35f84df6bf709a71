/*
 * Runs the lmCommService singleton against an in-process DeviceServer on a loopback port and
 * checks connecting, online edits, mode calls, downloads, a dropped link and the frame format. The
 * constructor starts the server on port 0, points the static lmTCPClient address and port at it,
 * and registers handlers that queue info lines, connect-end results and an offline signal. Each
 * test starts an operation on the service, then blocks in End until the matching (ok, process)
 * result arrives before asserting on the shared modules. The service and modules are process-wide
 * singletons, so the class sits in the "Singletons" collection, and Dispose stops the service
 * before the server.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DeviceStub;
using lmComm;
using lmCore;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The device link against the stand-in, started in-process on a free loopback port.
    /// </summary>
    [Collection("Singletons")]
    public class CommTests : IDisposable
    {
        private readonly DeviceServer device = new DeviceServer();
        private readonly lmCommService svc = lmCommService.GetInstance();
        private readonly lmModules modules = lmModules.GetInstance();
        private readonly ConcurrentQueue<string> info = new ConcurrentQueue<string>();
        /// <summary>
        /// A BlockingCollection lets the test thread wait, with a timeout, for results the service
        /// reports from its own callback; results are taken in the order they were added.
        /// </summary>
        private readonly BlockingCollection<Tuple<bool, lmCommProcess>> ends = new BlockingCollection<Tuple<bool, lmCommProcess>>();
        /// <summary>
        /// A ManualResetEvent stays set once raised, so WaitOne still succeeds if the service goes
        /// offline before the test starts waiting.
        /// </summary>
        private readonly ManualResetEvent offline = new ManualResetEvent(false);

        public CommTests()
        {
            // Port 0 lets the system pick a free port; device.port is read only after Start, so
            // the client gets the port actually bound.
            device.Start(0);
            // The remote address and port are static on lmTCPClient, so they must be set before
            // StartConnect and they apply to every later connect in the process.
            lmTCPClient.remoteIpAddress = IPAddress.Loopback;
            lmTCPClient.remotePort = device.port;
            svc.RegisterOutputInfoHandler(s => info.Enqueue(s));
            svc.RegisterConnectEnd((ok, p) => ends.Add(Tuple.Create(ok, p)));
            svc.RegisterOfflineHandler(() => offline.Set());
        }

        public void Dispose()
        {
            svc.StopService();
            device.Stop();
        }

        /// <summary>
        /// Takes exactly one result per call and fails after 10 s without one; Tuple equality
        /// compares both the success flag and the process, so a wrong process fails as surely as a
        /// failure.
        /// </summary>
        private void End(bool ok, lmCommProcess process)
        {
            Tuple<bool, lmCommProcess> end;
            Assert.True(ends.TryTake(out end, 10000), "no ConnectEnd");
            Assert.Equal(Tuple.Create(ok, process), end);
        }

        private void Connect()
        {
            svc.StartConnect();
            End(true, lmCommProcess.Connect);
        }

        /// <summary>
        /// Leaving online mode and dropping the link first makes the following Connect read every
        /// value fresh from the device, so the asserts show what the device holds rather than what
        /// the program last wrote.
        /// </summary>
        private void Reconnect()
        {
            svc.StopOnline();
            svc.Disconnect();
            Connect();
        }

        [Fact]
        public void ConnectFillsTheModulesFromTheDevice()
        {
            lmMICModule mic = modules.mic;
            // Group 1, band 2 is kept by reference to prove the connect writes into existing band
            // objects instead of replacing them.
            lmEQ.lmEQ band = mic._groups[1][2];
            mic._hpf = 77;
            band.gainIndex = 5;
            modules.system._deviceModeCall = 4;
            modules.system._deviceModeNames[3] = "x";

            Connect();

            Assert.True(svc.deviceIsConnected);
            // Same, not Equal: the band object from before the connect is still the one in the
            // group.
            Assert.Same(band, modules.mic._groups[1][2]);
            Assert.Equal(new lmMICModule()._hpf, mic._hpf);
            Assert.Equal(lmEQ.lmEQBaseData.defaultGainIndex, band.gainIndex);
            Assert.Equal(0, modules.system._deviceModeCall);
            // Slot 3 must read back the device's "Mode4", not the "x" set above.
            Assert.Equal("Mode4", modules.system.GetDeviceModeName(3));
            Assert.Equal(device.deviceId, modules.system._deviceId);
            // At least three progress lines are expected during a successful connect.
            Assert.True(info.Count >= 3);
        }

        [Fact]
        public void EditsWhileOnlineReachTheDeviceAndSurviveAReconnect()
        {
            Connect();
            svc.StartOnline();
            modules.echoEffect.echoRepeat = 12;
            modules.system.keyboardLockPassword = lmCommProtocol.lmPassword2Binary("1357");
            lmEQ.lmEQ band = modules.musicDEQ.EQs[1];
            band.gainIndex = 44;
            // Band edits go through UpdateModuleEQ with the module's index, whereas the echo and
            // password edits go through the plain property setters while online.
            svc.UpdateModuleEQ(modules.musicDEQ.ModuleIndex, band);

            Reconnect();
            Assert.Equal(12, modules.echoEffect._echoRepeat);
            Assert.Equal(lmCommProtocol.lmPassword2Binary("1357"), modules.system._keyboardLockPassword);
            Assert.Equal(44, band.gainIndex);

            // While not online an edit stays in the program.
            modules.echoEffect.echoRepeat = 30;
            // The edit of 30 was made after StopOnline, so the device still holds 12 and the
            // reconnect brings 12 back.
            Reconnect();
            Assert.Equal(12, modules.echoEffect._echoRepeat);
        }

        [Fact]
        public void AModeCallSwitchesAndReloadsThatModesData()
        {
            Connect();
            svc.StartOnline();
            // The reverb edit is written while mode 0 is active, so it belongs to mode 0's data on
            // the device.
            modules.reverbEffect.reverbTime = 7;
            svc.StopOnline();

            svc.StartCallDeviceMode(2);
            End(true, lmCommProcess.CallDeviceMode);
            Assert.Equal(2, modules.system._deviceModeCall);
            // Mode 2 was never edited, so calling it loads a reverb time equal to a fresh
            // lmReverbEffect's.
            Assert.Equal(new lmReverbEffect()._reverbTime, modules.reverbEffect._reverbTime);

            svc.StartCallDeviceMode(0);
            End(true, lmCommProcess.CallDeviceMode);
            Assert.Equal(0, modules.system._deviceModeCall);
            // Calling mode 0 again reloads the 7 written online above.
            Assert.Equal(7, modules.reverbEffect._reverbTime);

            // A mode the device lacks fails the process and closes the link.
            svc.StartCallDeviceMode(9);
            End(false, lmCommProcess.CallDeviceMode);
            Assert.False(svc.deviceIsConnected);
        }

        [Fact]
        public void ADownloadWritesWhatAFreshConnectReadsBack()
        {
            Connect();
            modules.mainOutput._lpfFreq = 100;
            modules.music._discoEQs[8].freqIndex = 3;
            modules.system._micVolume = 33;
            modules.system.SetDeviceModeName(8, "Party");

            svc.StartDownloadData2Device();
            End(true, lmCommProcess.DownloadData);
            // Overwriting locally after the download means the values after the reconnect can only
            // come from the device.
            modules.mainOutput._lpfFreq = 1;
            modules.music._discoEQs[8].freqIndex = 1;
            modules.system._micVolume = 1;
            modules.system.SetDeviceModeName(8, "y");

            Reconnect();
            Assert.Equal(100, modules.mainOutput._lpfFreq);
            Assert.Equal(3, modules.music._discoEQs[8].freqIndex);
            Assert.Equal(33, modules.system._micVolume);
            Assert.Equal("Party", modules.system.GetDeviceModeName(8));
        }

        [Fact]
        public void StoppingTheDeviceWhileOnlineRaisesTheOfflineHandler()
        {
            Connect();
            svc.StartOnline();
            device.Stop();
            // Waits up to 10 s for the offline handler after the server is stopped under an online
            // link.
            Assert.True(offline.WaitOne(10000));
            Assert.False(svc.deviceIsConnected);
        }

        [Fact]
        public void ConnectingWhereNothingListensEndsFalseAfterProgress()
        {
            // Binding port 0 yields a free port; stopping the listener right away leaves nothing
            // listening there, so the connect is refused.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            lmTCPClient.remotePort = port;
            free.Stop();

            svc.StartConnect();
            End(false, lmCommProcess.Connect);
            Assert.False(svc.deviceIsConnected);
            string[] lines = info.ToArray();
            // Exactly two info lines are expected: the connecting line, formatted with the address
            // and port, then the failure line.
            Assert.Equal(2, lines.Length);
            Assert.Equal(string.Format(lmResource.GetInstance()._strDict["CommConnecting"], "127.0.0.1", port), lines[0]);
            Assert.Equal(lmResource.GetInstance()._strDict["CommConnectFailed"], lines[1]);
        }

        [Fact]
        public void PasswordsAndDamagedFramesFollowTheProtocol()
        {
            Assert.Empty(lmCommProtocol.lmPassword2Binary(""));
            // A four-character password containing a letter converts to three bytes.
            Assert.Equal(3, lmCommProtocol.lmPassword2Binary("12a4").Length);

            // Pack and Read must round-trip the parameter index and the data of a write-parameter
            // frame.
            byte[] frame = lmCommProtocol.Pack(new lmCommFrame(lmCommProtocol.CmdWriteParam, 2, 7, new byte[] { 1, 2 }));
            lmCommFrame read = lmCommProtocol.Read(new MemoryStream(frame));
            Assert.Equal(7, read.paramIndex);
            Assert.Equal(new byte[] { 1, 2 }, read.data);
            // Flipping one bit of byte 8 must make Read throw IOException, so Read detects a frame
            // altered at that offset.
            frame[8] ^= 1;
            Assert.Throws<IOException>(() => lmCommProtocol.Read(new MemoryStream(frame)));
        }
    }
}
