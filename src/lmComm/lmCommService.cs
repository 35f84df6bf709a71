/*
 * Runs every exchange with the device through one TCP client from background threads, reporting
 * progress and results through handlers that the window registers. A process (connect, mode call,
 * download) runs under ioLock, and the isBusy flag lets only one run at a time. Online mode adds a
 * poll thread that sends queued parameter writes and polls the device every 500 ms. Writes are
 * queued under stateLock, and a generation counter tells a stale poll thread to stop. A mode call,
 * a download or online mode only proceeds after a Connect has succeeded and set
 * _deviceIsConnected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using lmCore;
using lmUtility;

namespace lmComm
{
    /// <summary>
    /// The device link. Each process (connect, mode call, download) runs on its own worker
    /// thread, reports its steps through the OutputInfoHandler and ends with ConnectEnd. While
    /// online, the changes the user makes go to the device as they happen and the device is
    /// polled; when it stops answering the link closes and the OfflineHandler runs.
    /// </summary>
    public class lmCommService
    {
        /// <summary>
        /// Created lazily by GetInstance under instanceLocker, so every caller shares one link and
        /// one set of handlers.
        /// </summary>
        private static lmCommService instance = null;
        private static readonly object instanceLocker = new object();

        /// <summary>Time between two polls while online (ms).</summary>
        private const int pollInterval = 500;

        private OutputInfoHandler outputInfoHandler;
        private ConnectEndHandler connectEndHandler;
        private OfflineHandler offlineHandler;

        private lmTCPClient client = new lmTCPClient();

        /// <summary>Held during each exchange with the device, so only one thread uses the link.</summary>
        private readonly object ioLock = new object();
        /// <summary>
        /// Guards the isBusy test-and-set and pendingWrites. It is held only briefly and never
        /// across a device request, so queueing a write never waits on the link.
        /// </summary>
        private readonly object stateLock = new object();

        private volatile bool _deviceIsConnected = false;
        private volatile bool isOnline = false;
        private volatile bool isBusy = false;
        /// <summary>
        /// Incremented by StartOnline, StopOnline and StopService. A poll thread keeps the value it
        /// started with and exits once the value differs. For example, StartOnline gives 1,
        /// StopOnline 2, and a new StartOnline 3, so the first thread stops even though isOnline is
        /// true again.
        /// </summary>
        private int onlineGeneration = 0;
        private readonly Queue<lmCommFrame> pendingWrites = new Queue<lmCommFrame>();
        /// <summary>
        /// Lets the poll thread sleep until the next poll but wake early when a write is queued or
        /// online mode ends.
        /// </summary>
        private readonly AutoResetEvent wakeOnline = new AutoResetEvent(false);

        private lmCommService()
        {
        }

        public static lmCommService GetInstance()
        {
            lock (instanceLocker)
            {
                if (instance == null)
                {
                    instance = new lmCommService();
                }
                return instance;
            }
        }

        public bool deviceIsConnected
        {
            get { return _deviceIsConnected; }
        }

        #region Handlers

        public void RegisterOutputInfoHandler(OutputInfoHandler handler)
        {
            outputInfoHandler = handler;
        }

        public void RegisterConnectEnd(ConnectEndHandler handler)
        {
            connectEndHandler = handler;
        }

        public void RegisterOfflineHandler(OfflineHandler handler)
        {
            offlineHandler = handler;
        }

        /// <summary>
        /// Falls back to the key itself when no resource string exists, so a message is still
        /// shown.
        /// </summary>
        private static string Text(string key)
        {
            string text;
            if (lmResource.GetInstance()._strDict.TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }

        private void OutputInfo(string key, params object[] args)
        {
            OutputInfoHandler handler = outputInfoHandler;
            if (handler == null)
            {
                return;
            }
            try
            {
                // Handler exceptions are swallowed, so a failing window never ends the worker that
                // reports.
                handler(string.Format(Text(key), args));
            }
            catch (Exception)
            {
                // A window closed meanwhile must not end the worker.
            }
        }

        private void ConnectEnd(bool isConnected, lmCommProcess process)
        {
            ConnectEndHandler handler = connectEndHandler;
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(isConnected, process);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Processes

        public void StartConnect()
        {
            StartProcess(lmCommProcess.Connect, -1);
        }

        public void StartCallDeviceMode(short modeIndex)
        {
            StartProcess(lmCommProcess.CallDeviceMode, modeIndex);
        }

        public void StartDownloadData2Device()
        {
            StartProcess(lmCommProcess.DownloadData, -1);
        }

        private void StartProcess(lmCommProcess process, short modeIndex)
        {
            lock (stateLock)
            {
                // A start request while another process runs is dropped silently: no thread starts
                // and ConnectEnd is not called.
                if (isBusy)
                {
                    return;
                }
                isBusy = true;
            }
            // A background thread does not keep the application alive if the window closes
            // mid-process.
            Thread thread = new Thread(() => RunProcess(process, modeIndex));
            thread.IsBackground = true;
            thread.Name = "lmComm " + process;
            thread.Start();
        }

        /// <summary>
        /// A process that fails on the link closes it and reports CommFailed; one that ends well
        /// reports CommSucceeded.
        /// </summary>
        private void RunProcess(lmCommProcess process, short modeIndex)
        {
            bool success = false;
            try
            {
                // Holding ioLock for the whole process makes the poll thread and StopOnline wait
                // until the process ends.
                lock (ioLock)
                {
                    try
                    {
                        switch (process)
                        {
                            case lmCommProcess.Connect:
                                success = Connect();
                                break;
                            case lmCommProcess.CallDeviceMode:
                                success = CallDeviceMode(modeIndex);
                                break;
                            case lmCommProcess.DownloadData:
                                success = DownloadData();
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // When an exception is thrown, success keeps its false value, because the
                        // assignment in the switch never completed.
                        CloseLink();
                        OutputInfo("CommFailed", ex.Message);
                    }
                    if (success)
                    {
                        OutputInfo("CommSucceeded");
                    }
                }
            }
            finally
            {
                // isBusy is cleared before ConnectEnd runs, so a ConnectEnd handler can start the
                // next process right away.
                isBusy = false;
            }
            // Runs outside ioLock, and also runs when the process returned false without an
            // exception.
            ConnectEnd(success, process);
        }

        private bool Connect()
        {
            OutputInfo("CommConnecting", lmTCPClient.remoteIpAddress, lmTCPClient.remotePort);
            // A reconnect closes the existing link first, so the device id and data are always
            // read again on the fresh connection.
            if (_deviceIsConnected)
            {
                CloseLink();
            }
            if (!client.Connect())
            {
                OutputInfo("CommConnectFailed");
                return false;
            }
            OutputInfo("CommConnected");
            OutputInfo("CommReadDeviceId");
            lmCommFrame answer = client.Request(new lmCommFrame(lmCommProtocol.CmdReadDeviceId, 0, 0, null));
            lmCommData.SetDeviceId(answer.data);
            ReadDeviceData();
            // Set only after the device id and all device data were read, so a failure part way
            // through leaves the service disconnected.
            _deviceIsConnected = true;
            return true;
        }

        private bool CallDeviceMode(short modeIndex)
        {
            if (!_deviceIsConnected)
            {
                return false;
            }
            // Shows the mode one-based: index 0 is reported as mode 1.
            OutputInfo("CommCallMode", modeIndex + 1);
            // The mode index travels in the frame's paramIndex field.
            client.Request(new lmCommFrame(lmCommProtocol.CmdCallMode, 0, (ushort)modeIndex, null));
            ReadDeviceData();
            return true;
        }

        private bool DownloadData()
        {
            if (!_deviceIsConnected)
            {
                return false;
            }
            byte[] modules = lmCommData.ModuleIndexes;
            for (int i = 0; i < modules.Length; ++i)
            {
                OutputInfo("CommWriteModule", i + 1, modules.Length);
                WriteModule(modules[i]);
            }
            OutputInfo("CommWriteSystem");
            // The system module is written last, after every module of the current mode.
            WriteModule(lmCommData.SystemModuleIndex);
            return true;
        }

        /// <summary>
        /// Reads the current mode, the system data and every module of the current mode.
        /// </summary>
        private void ReadDeviceData()
        {
            OutputInfo("CommReadSystem");
            lmCommFrame answer = client.Request(new lmCommFrame(lmCommProtocol.CmdReadMode, 0, 0, null));
            // The mode comes from the answer's paramIndex, the same field a mode call uses to send
            // it.
            short mode = (short)answer.paramIndex;
            ReadModule(lmCommData.SystemModuleIndex);
            lmCommData.SetDeviceMode(mode);
            // ModuleIndexes is fetched only after SetDeviceMode, so the module list follows the
            // mode just read.
            byte[] modules = lmCommData.ModuleIndexes;
            for (int i = 0; i < modules.Length; ++i)
            {
                OutputInfo("CommReadModule", i + 1, modules.Length);
                ReadModule(modules[i]);
            }
        }

        private void ReadModule(byte moduleIndex)
        {
            lmCommFrame answer = client.Request(new lmCommFrame(lmCommProtocol.CmdReadModule, moduleIndex, 0, null));
            lmCommData.SetEntries(moduleIndex, lmCommProtocol.UnpackEntries(answer.data));
        }

        private void WriteModule(byte moduleIndex)
        {
            byte[] data = lmCommProtocol.PackEntries(lmCommData.GetEntries(moduleIndex));
            client.Request(new lmCommFrame(lmCommProtocol.CmdWriteModule, moduleIndex, 0, data));
        }

        /// <summary>
        /// Closes the link (no handler runs).
        /// </summary>
        public void Disconnect()
        {
            // isOnline is cleared before ioLock is taken, so the poll thread finds it false at its
            // next check and exits. No generation bump or wake is done here, so that exit can wait
            // until the poll thread's current sleep ends.
            isOnline = false;
            lock (ioLock)
            {
                CloseLink();
            }
        }

        private void CloseLink()
        {
            _deviceIsConnected = false;
            client.Close();
        }

        /// <summary>
        /// Ends the link and its threads without waiting for them: a worker may itself be waiting
        /// on the window that calls this.
        /// </summary>
        public void StopService()
        {
            // StopService never takes ioLock, so it does not block behind a worker that holds it.
            // Bumping the generation and setting wakeOnline make a sleeping poll thread exit at
            // once.
            isOnline = false;
            Interlocked.Increment(ref onlineGeneration);
            lock (stateLock)
            {
                pendingWrites.Clear();
            }
            wakeOnline.Set();
            _deviceIsConnected = false;
            client.Close();
        }

        #endregion

        #region Online

        public void StartOnline()
        {
            // Online mode needs a connected device, and a second call while online does nothing.
            if (!_deviceIsConnected || isOnline)
            {
                return;
            }
            isOnline = true;
            int generation = Interlocked.Increment(ref onlineGeneration);
            Thread thread = new Thread(() => OnlineLoop(generation));
            thread.IsBackground = true;
            thread.Name = "lmComm Online";
            thread.Start();
        }

        /// <summary>
        /// Leaves online mode: the changes already queued still go to the device, then the poll
        /// thread stops touching the link.
        /// </summary>
        public void StopOnline()
        {
            if (!isOnline)
            {
                return;
            }
            isOnline = false;
            // Bumping the generation before the wake means the poll thread, once woken, fails
            // IsCurrent and leaves the link to this method.
            Interlocked.Increment(ref onlineGeneration);
            wakeOnline.Set();
            // Waiting for ioLock lets the poll thread finish its current exchange. The queue is
            // then flushed here, and a failure closes the link without running the OfflineHandler.
            lock (ioLock)
            {
                try
                {
                    SendPending();
                }
                catch (Exception)
                {
                    CloseLink();
                }
            }
        }

        private bool IsCurrent(int generation)
        {
            return isOnline && generation == Volatile.Read(ref onlineGeneration);
        }

        private void OnlineLoop(int generation)
        {
            // Starting at the current time makes the first pass poll immediately.
            DateTime nextPoll = DateTime.Now;
            while (IsCurrent(generation))
            {
                bool failed = false;
                lock (ioLock)
                {
                    // Checked again inside the lock, because StopOnline or a new StartOnline may
                    // have happened while this thread waited for ioLock.
                    if (!IsCurrent(generation))
                    {
                        break;
                    }
                    try
                    {
                        SendPending();
                        if (DateTime.Now >= nextPoll)
                        {
                            // The answer is discarded: the poll only tests whether the device
                            // still answers.
                            client.Request(new lmCommFrame(lmCommProtocol.CmdReadMode, 0, 0, null));
                            nextPoll = DateTime.Now.AddMilliseconds(pollInterval);
                        }
                    }
                    catch (Exception)
                    {
                        // A failure counts only while this thread is still current. An exception
                        // caused by StopService or StopOnline closing the link does not report the
                        // device as offline.
                        failed = IsCurrent(generation);
                        if (failed)
                        {
                            isOnline = false;
                            lock (stateLock)
                            {
                                pendingWrites.Clear();
                            }
                            CloseLink();
                        }
                    }
                }
                // The OfflineHandler runs after ioLock is released, so the handler can call back
                // into the service without deadlocking on the link.
                if (failed)
                {
                    OfflineHandler handler = offlineHandler;
                    if (handler != null)
                    {
                        try
                        {
                            handler();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    return;
                }
                // For example, a poll at time t sets nextPoll to t+500; if 20 ms have passed since
                // then, the thread waits 480 ms. A queued write wakes it earlier, and then the
                // loop sends the write but skips the poll because it is not yet due.
                int wait = (int)(nextPoll - DateTime.Now).TotalMilliseconds;
                if (wait > 0)
                {
                    wakeOnline.WaitOne(wait);
                }
            }
        }

        /// <summary>
        /// Sends the queued changes; the caller holds ioLock.
        /// </summary>
        private void SendPending()
        {
            while (true)
            {
                lmCommFrame frame;
                lock (stateLock)
                {
                    if (pendingWrites.Count == 0)
                    {
                        return;
                    }
                    // The frame is peeked and removed only after its request returns. A failed
                    // send therefore stays at the head of the queue until a failure in OnlineLoop
                    // clears it.
                    frame = pendingWrites.Peek();
                }
                client.Request(frame);
                lock (stateLock)
                {
                    pendingWrites.Dequeue();
                }
            }
        }

        /// <summary>
        /// Queues one parameter for the device while online; otherwise nothing is sent.
        /// </summary>
        internal void SendParam(byte moduleIndex, ushort paramIndex, byte[] value)
        {
            if (!isOnline)
            {
                // Edits made while offline are dropped, not kept for later.
                return;
            }
            lock (stateLock)
            {
                pendingWrites.Enqueue(new lmCommFrame(lmCommProtocol.CmdWriteParam, moduleIndex, paramIndex, value));
            }
            // Wakes the poll thread so the change goes out without waiting for the next poll.
            wakeOnline.Set();
        }

        /// <summary>
        /// Sends an EQ band of a module while online.
        /// </summary>
        public void UpdateModuleEQ(lmModuleIndex moduleIndex, lmEQ.lmEQ eq)
        {
            lmModuleBase module = lmCommData.Module((byte)moduleIndex);
            ushort param;
            // Nothing is sent when the module, the EQ or a matching band parameter is missing.
            if (module != null && eq != null && lmCommData.FindBand(module, eq, out param))
            {
                SendParam((byte)moduleIndex, param, lmCommData.BandData(eq));
            }
        }

        /// <summary>
        /// A user's edit of a parameter of a module of lmModules: sent while online. The mode is
        /// not a parameter: a mode call goes through StartCallDeviceMode.
        /// </summary>
        public void ModuleChanged(lmModuleBase module, ModuleCtrlIndex ctrl)
        {
            // Ignores edits to a module object that is not the one lmCommData holds for that
            // index.
            if (!isOnline || lmCommData.Module((byte)module.ModuleIndex) != module)
            {
                return;
            }
            if (module is lmSystemModule && ctrl == ModuleCtrlIndex.CtrlSysDeviceModeCall)
            {
                return;
            }
            // A control with no value from GetValue is not sent.
            byte[] value = lmCommData.GetValue(module, ctrl);
            if (value != null)
            {
                SendParam((byte)module.ModuleIndex, (ushort)ctrl, value);
            }
        }

        #endregion
    }
}
