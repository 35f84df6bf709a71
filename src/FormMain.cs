/*
 * Hosts the main window of a desktop controller for an audio-effect device: a side column with
 * page navigation, a language toggle, three volume sliders and connect buttons, and a right area
 * that shows one page form above a shared EQ graph. The Load handler prepares the language,
 * volumes and EQ bar, then posts the connect attempt. The attempt reports back through handlers
 * registered with the communication service. On success InitUIFromData reloads every page form
 * that exists from the shared module singletons. Navigation goes through Display, which lazily
 * builds each page form on its first visit, binds the shared EQPanel to that page's module, and
 * rebuilds the bottom EQ bar's state. Sliders, the EQ bar and the pages share state only through
 * those singletons and the fields below.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.DirectX.DirectSound;
using renbeRen.solvaTor;
using lmCore;
using lmComm;
using renbeRen.Win32;
using lmEQ;
using renbeRen.AudioAnalysis;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;

namespace renbeRen
{
    /// <summary>
    /// The five fields below take process-wide instances from GetInstance, so this form and its
    /// page forms see the same module data and the same communication service.
    /// </summary>
    public class FormMain : System.Windows.Forms.Form
    {
        #region 变量

        /// <summary>
        /// 音效数据
        /// </summary>
        lmEQData                    eqData      = lmEQData.GetInstance();

        /// <summary>
        /// 资源管理
        /// </summary>
        lmResource                  resource    = lmResource.GetInstance();

        /// <summary>
        /// 设备模组
        /// </summary>
        lmModules                   modules     = lmModules.GetInstance();

        /// <summary>
        /// 通信服务
        /// </summary>
        lmCommService               commSvc     = lmCommService.GetInstance();

        /// <summary>
        /// 音效分析
        /// </summary>
        AudioAnalysis.AudioAnalysis audioAnalysis = AudioAnalysis.AudioAnalysis.GetInstance();

        /// <summary>
        /// 设置成音乐界面
        /// </summary>
        private FormMusic           formMusic;

        /// <summary>
        /// 设置成音乐界面
        /// </summary>
        private FormMusicDEQ        formMusicDEQ;

        /// <summary>
        /// 设置成麦克风界面
        /// </summary>
        private FormMIC             formMIC;

        /// <summary>
        /// 设置成音效界面
        /// </summary>
        private FormEffect          formEffect;

        /// <summary>
        /// 设置成 MAIN OUTPUT 界面
        /// </summary>
        private FormOutput          formMainOutput;

        /// <summary>
        /// 设置成 SUR OUTPUT 界面
        /// </summary>
        private FormOutput          formSUROutput;

        /// <summary>
        /// 设置成 SUB OUTPUT 界面
        /// </summary>
        private FormAUX             formAUX1;

        /// <summary>
        /// 设置成 CENTER OUTPUT 界面
        /// </summary>
        private FormAUX             formAUX2;

        /// <summary>
        /// 设置成系统界面
        /// </summary>
        private FormSystem          formSystem;

        /// <summary>
        /// 设置显示信息
        /// </summary>
        private FormShowInfo        formShowInfo;

        /// <summary>
        /// 记录UI界面中除tabControl外的高度
        /// </summary>
        private int                 clientHeight;
                  
        /// <summary>
        /// 记录panelModule的默认高度
        /// </summary>
        private int                 panelModuleDefHeight;

        /// <summary>
        /// Created once by InitHook and then reused; HookKeyPress is the callback it gets, and
        /// RemoveHook uninstalls it but keeps the reference.
        /// </summary>
        private KeyboardHookLib     _keyboardHook;

        /// <summary>
        /// 不允许改变控件的选中选项
        /// </summary>
        private bool                disallowChangedTabcontrolSelect;

        #endregion

        #region 窗体接口
        /// <summary>
        /// Registration in the constructor means the service can report progress, completion or
        /// going offline as soon as the Load handler starts a connection.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // Overrides the designer background with the current skin, so later designer colours
            // of the form itself have no effect.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;

            // Runs after InitializeComponent because it reads the designer sizes. With the
            // designer values (client 720, EQPanel 388) clientHeight becomes 720 - 388 - 18 = 314,
            // and panelModuleDefHeight becomes 272.
            InitHeight();

            //注册输出信息处理函数
            commSvc.RegisterOutputInfoHandler(new lmUtility.OutputInfoHandler(CommOutputInfoHandler));
            //注册连接完成处理函数
            commSvc.RegisterConnectEnd(new lmUtility.ConnectEndHandler(ConnectEndHandler));
            //注册离线处理函数
            commSvc.RegisterOfflineHandler(new lmUtility.OfflineHandler(OfflineHandler));
        }

        /// <summary>
        /// Has no body, so calling it does nothing; pages are built on demand by the Show methods.
        /// </summary>
        private void InitAllForm()
        {

        }

        private void InitHook()
        {
            // The null test stops a second call from installing a second hook on top of the first.
            if (_keyboardHook == null)
            {
                _keyboardHook = new KeyboardHookLib();
                _keyboardHook.InstallHook(this.HookKeyPress);
            }
        }

        private void RemoveHook()
        {
            if (_keyboardHook != null)
            {
                _keyboardHook.UninstallHook();
            }
        }

        /// <summary>
        /// Called by the keyboard hook for each key event it reports; handled starts false so only
        /// the two keys tested below are marked.
        /// </summary>
        public void HookKeyPress(KeyboardHookLib.HookStruct hookStruct, out bool handled)
        {
            handled = false;

            // While the hook is installed, Tab and Alt (its key code is Keys.Menu) are marked as
            // handled.
            if (hookStruct.vkCode == (int)Keys.Tab)
            {
                handled = true;
            }

            if (hookStruct.vkCode == (int)Keys.Menu)
            {
                handled = true;
            }
        }

        #endregion
        
        #region 控件事件

        /// <summary>
        /// The order matters: the caption and language are set first so the later panels are
        /// created with translated text, and the page is shown last so the EQ bar reads volumes and
        /// modes that are already loaded.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Caption
            lmCaption.BindMainForm(this);
            lmCaption.isShowLogo = true;
            // Must follow BindMainForm, because the Text setter also writes the caption control's
            // text.
            UpdateCaptionText();
            
            InitLanguage();
            UpdateLanguage();

            // Init Volume
            InitVolume();

            // Init EQ Control Panel
            InitEQControlPanel();
            // init Device
            ConnectDeviceHandler();

            // Init, BindEQPanel and Start run in that order, so analysis starts only after it
            // knows which form hosts the graph it draws on.
            audioAnalysis.Init();
            audioAnalysis.BindEQPanel(this);
            audioAnalysis.Start();

            // Setting pageItem here does not by itself show a page, so Display is called directly
            // to build and host the Music page.
            mNavigationBar.pageItem = PageItem.Music;
            Display(mNavigationBar.pageItem);
        }

        /// <summary>
        /// The window is hidden first so that it disappears at once while analysis and the
        /// communication service are shut down.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            audioAnalysis.Stop();
            commSvc.StopService(); 
        }

        /// <summary>
        /// Only EQPanel stretches vertically on resize. Example: the client grows from 720 to 820,
        /// so EQPanel gets 820 - 314 - 18 = 488 while the strip above it keeps its 314 pixels.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            EQPanel.Height = this.ClientRectangle.Height - clientHeight - 18;

            // On every page except System the module panel keeps its designer height and the EQ
            // graph takes the extra space.
            if (mNavigationBar.pageItem != PageItem.System)
            {
                panelModule.Height = panelModuleDefHeight;
            }
            else
            {
                // On the System page the module panel fills down to 2 pixels above the bottom.
                // Example: client height 820 and top at 30 give 820 - 30 - 2 = 788.
                panelModule.Height = this.ClientRectangle.Height - panelModule.Location.Y - 2;
            }
        }
        #endregion

        #region 初始化设置

        private void UpdateCaptionText()
        {
            string strGARDENIAText = "Audio Effect Controller v";
            string strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Version.ToString always has at least major and minor, so a dot exists and
            // LastIndexOf never returns -1 here.
            strVersion = strVersion.Substring(0, strVersion.LastIndexOf("."));
            
            //修改标题显示
            Text = strGARDENIAText + strVersion;
        }

        /// <summary>
        /// Hides Form.Text with new, so only code that uses a FormMain reference updates the
        /// caption control as well; a write through a plain Form reference sets the window text
        /// alone.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Also runs during InitializeComponent, where Text is assigned after the caption
                // control has been created, so the caption is never missing at that point.
                lmCaption.Text = value;
            }
        }

        /// <summary>
        /// Captures the fixed parts of the layout once from the designer sizes; FormMain_Resize and
        /// Display rebuild the two heights from these values.
        /// </summary>
        private void InitHeight()
        {
            clientHeight = this.ClientRectangle.Height - EQPanel.Height - 18;
            panelModuleDefHeight = panelModule.Height;
        }

        #endregion

        #region Language

        /// <summary>
        /// Language packs are exported before UpdateLanguage loads a dictionary from them, so this
        /// must run first in the Load handler.
        /// </summary>
        private void InitLanguage()
        {
            // 灌入多语言包
            lmMultiLanguage.ExportLangPackages();
            // 根据配置更新语言按钮显示
            UpdateSelectedLanguageButton();
        }

        /// <summary>
        /// Entry 0 of LanguageList gets one label and every other value gets the other, matching
        /// how buttonSelectLanguage_Click toggles between entries 0 and 1 only.
        /// </summary>
        private void UpdateSelectedLanguageButton()
        {
            lmConfig config = lmConfig.GetInstance();
            if (config.defaultLanguage == config.LanguageList[0])
            {
                buttonSelectLanguage.Text = "English";
            }
            else
            {
                buttonSelectLanguage.Text = "中文";
            }
        }

        /// <summary>
        /// Flips the configured language between the first two list entries; a value that is
        /// neither of them counts as not-entry-0 and becomes entry 0.
        /// </summary>
        private void buttonSelectLanguage_Click(object sender, EventArgs e)
        {
            lmConfig config = lmConfig.GetInstance();
            if (config.defaultLanguage == config.LanguageList[0])
            {// 如果当前使用语言为中文
                config.defaultLanguage = config.LanguageList[1];
            }
            else
            {// 如果当前使用语言为英文
                config.defaultLanguage = config.LanguageList[0];
            }
            // 更新选语言按钮
            UpdateSelectedLanguageButton();
            // 更新界面上按钮语言
            UpdateLanguage();
        }


        /// <summary>
        /// LoadDict must come before any LoadLanguage call, because each form reads its texts from
        /// the dictionary loaded here.
        /// </summary>
        private void UpdateLanguage()
        {
            // 读取当前语言配置文件
            lmMultiLanguage.LoadDict();

            // The main form is translated before the page forms. Pages that have not been built
            // yet are skipped by the null tests below.
            LoadLanguage();

            // 各功能界面
            if (formMusic != null)
            {
                formMusic.LoadLanguage();
            }

            if (formMusicDEQ != null)
            {
                formMusicDEQ.LoadLanguage();
            }

            if (formMIC != null)
            {
                formMIC.LoadLanguage();
            }

            if (formEffect != null)
            {
                formEffect.LoadLanguage();
            }

            if (formMainOutput != null)
            {
                formMainOutput.LoadLanguage();
            }

            if (formAUX1 != null)
            {
                formAUX1.LoadLanguage();
            }

            if (formAUX2 != null)
            {
                formAUX2.LoadLanguage();
            }

            if (formSUROutput != null)
            {
                formSUROutput.LoadLanguage();
            }

            if (formSystem != null)
            {
                formSystem.LoadLanguage();
            }

            // The FFT settings window is held in a static field of the analysis class, so it is
            // updated here even though this form does not own it.
            if (AudioAnalysis.AudioAnalysis.formFFTSetting != null)
            {
                AudioAnalysis.AudioAnalysis.formFFTSetting.LoadLanguage();
            }
        }

        /// <summary>
        /// 各语言按钮发生更新
        /// </summary>
        public void LoadLanguage()
        {
            // A failed load only shows an error; the navigation bar and RTA panel are still
            // translated and the panels are still repainted.
            string info = "";
            if (!lmMultiLanguage.LoadLanguage(this, out info))
            {
                MessageBox.Show(info + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"],
                                lmResource.GetInstance()._strDict["LoadLanguage"],
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // 视图模式
            mNavigationBar.LoadLanguage();
            // FFT 模式设置
            audioRTAPanel.LoadLanguage();

            // These two panels are invalidated so that anything they paint themselves is redrawn
            // with the new language.
            lmPanelConnection.Invalidate();
            panelBottom.Invalidate();
        }

        private void UpdateConnectButtonLanguage()
        {
            if (commSvc.deviceIsConnected)
            {

            }
            else
            {

            }
        }


        #endregion


        #region Online Control Method

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // While the key-lock password mode is on, any attempt to switch tabs is cancelled.
            if (disallowChangedTabcontrolSelect)
            {
                e.Cancel = true;
            }
        }

        #region Connect or Disconnect

        /// <summary>
        /// Both connect and disconnect buttons use this handler; the sender tells which action was
        /// asked for.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnConnect))
            {
                ConnectDevice();
            }
            else
            {
                DisconnectDevice();
            }
        }

        /// <summary>
        /// BeginInvoke queues ConnectDevice on the UI thread instead of running it inside the Load
        /// handler, so Load, including the first Display, finishes before connecting starts.
        /// </summary>
        private void ConnectDeviceHandler()
        {
            this.BeginInvoke(new lmUtility.ConnectHandler(ConnectDevice));
        }

        /// <summary>
        /// Starts an asynchronous connect. The result arrives later through ConnectEndHandler,
        /// which enables or disables the two buttons again.
        /// </summary>
        private void ConnectDevice()
        {
            //如果设备已联线，则退出
            if (commSvc.deviceIsConnected)
            {
                return;
            }
            // The connect button stays disabled until ConnectComplete runs, so repeated clicks
            // cannot start a second connect.
            btnConnect.Enabled = false;
            
            // The progress window is reused while open and made anew once the user has closed it;
            // currProcess is set before the service starts so the window already knows which
            // operation it is showing.
            if (formShowInfo == null || formShowInfo.IsDisposed)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show();
            }
            formShowInfo.currProcess = lmCommProcess.Connect;

            //开线
            commSvc.StartConnect();
        }

        /// <summary>
        /// StopOnline runs before Disconnect; when no device is connected the buttons are left as
        /// they are.
        /// </summary>
        private void DisconnectDevice()
        {
            if (commSvc.deviceIsConnected)
            {            
                commSvc.StopOnline();
                commSvc.Disconnect();
                btnConnect.Enabled    = true;
                btnDisconnect.Enabled = false;
            }
        }
        #endregion   

        #region 相应设置按钮
        /// <summary>
        /// 相应设置模式按钮
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">消息</param>
        public void CallDeviceMode(object sender, EventArgs e)
        {
            // Does nothing when offline; otherwise online traffic is stopped before the mode call,
            // and the progress window shows the mode call as the current process.
            if (commSvc.deviceIsConnected == false)
            {
                return;
            }

            commSvc.StopOnline();

            lmUtility.DeviceModeEventArgs args = e as lmUtility.DeviceModeEventArgs;

            if (formShowInfo == null || formShowInfo.IsDisposed)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show();
            }

            formShowInfo.currProcess = lmCommProcess.CallDeviceMode;

            // Expects DeviceModeEventArgs. Any other EventArgs leaves args null at this point.
            commSvc.StartCallDeviceMode(args.modeIndex);

            
        }

        /// <summary>
        /// 下载数据到设备
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">消息</param>
        public void DownloadDataToDevice(object sender, EventArgs e)
        {
            // Same sequence as CallDeviceMode: return when offline, stop online traffic, open or
            // reuse the progress window, then start the download.
            if (commSvc.deviceIsConnected == false)
            {
                return;
            }

            commSvc.StopOnline();

            if (formShowInfo == null || formShowInfo.IsDisposed)
            {
                formShowInfo = new FormShowInfo();
                formShowInfo.Show();
            }

            formShowInfo.currProcess = lmCommProcess.DownloadData;
            commSvc.StartDownloadData2Device();

            
        }

        #endregion

        /// <summary>
        /// 打印连接的信息
        /// </summary>
        /// <param name="info"></param>
        private void CommOutputInfoHandler(string info)
        {
            // Lines arriving while no progress window is open are dropped, not stored.
            if (formShowInfo == null || formShowInfo.IsDisposed)
            {
                return;
            }
            // Called from the service's thread; BeginInvoke re-enters this method on the UI thread
            // without making the service wait for the text to be shown.
            if (formShowInfo.InvokeRequired)
            {
                this.BeginInvoke(new lmUtility.OutputInfoHandler(CommOutputInfoHandler), new object[] { info });
            }
            else
            {
                formShowInfo.AppendInfo(info);
            }
        }

        #region Connect

        /// <summary>
        /// 连接完成处理
        /// </summary>
        /// <param name="isConnected"></param>
        private void ConnectEndHandler(bool isConnected, lmCommProcess commProcess)
        {
            // Invoke, not BeginInvoke, so the calling thread waits until the buttons, window and
            // UI data are updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new lmUtility.ConnectEndHandler(ConnectEndHandler), new object[] { isConnected, commProcess});
            }
            else
            {
                ConnectComplete(isConnected, commProcess);
            }
        }

        /// <summary>
        /// On success the progress window closes, online traffic starts and all page data is
        /// reloaded; on failure the window stays open with its confirm button so the log can still
        /// be read.
        /// </summary>
        private void ConnectComplete(bool isConnected, lmCommProcess commProcess)
        {
            if (isConnected)
            {
                btnConnect.Enabled = false;
                btnDisconnect.Enabled = true;
                if (formShowInfo != null && formShowInfo.IsDisposed == false)
                {
                    formShowInfo.Close();
                    formShowInfo = null;
                }
                // StartOnline comes before InitUIFromData, so the UI reload happens with online
                // traffic already started.
                commSvc.StartOnline();

                // init UI and data
                InitUIFromData(commProcess);
            }
            else
            {
                btnConnect.Enabled = true;
                btnDisconnect.Enabled = false;
                if (formShowInfo != null && formShowInfo.IsDisposed == false)
                {
                    formShowInfo.ShowConfirmBtn();
                }
            }
        }

        /// <summary>
        /// 设备离线处理
        /// </summary>
        private void OfflineHandler()
        {
            // Same marshalling as ConnectEndHandler: the service's thread waits while Offline
            // resets the buttons and shows the warning.
            if (this.InvokeRequired)
            {
                this.Invoke(new lmUtility.OfflineHandler(OfflineHandler));
            }
            else
            {
                Offline();
            }
        }

        /// <summary>
        /// The warning box is modal, so this method, and through Invoke the service thread that
        /// reported the drop, stays blocked until the user confirms.
        /// </summary>
        private void Offline()
        {
            btnConnect.Enabled = true;
            btnDisconnect.Enabled = false;

            MessageBox.Show(lmResource.GetInstance()._strDict["ConnectionInterruption"],
                            lmResource.GetInstance()._strDict["Tip"],
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion
        #endregion
        #region UI Update

        /// <summary>
        /// 更新设置FFT参数
        /// </summary>
        public void UpdateFFTStatus()
        {
            // Lets the FFT settings window refresh the RTA controls in the bottom bar after it
            // changes the analysis settings.
            audioRTAPanel.InitUIFromData();
        }
        
        #region Volume

        /// <summary>
        /// Detaches VolumeValueChanged while the sliders are loaded, so any ValueChanged raised
        /// here does not write back into the modules or get clamped.
        /// </summary>
        private void InitVolumeFromData()
        {
            RemoveVolumeValueChanged();

            // The upper limits are set before the values, so each value is loaded against the
            // device's current maximum.
            sliderMusicVolume.initUpperLimit = modules.system.musicMaxVolume;
            sliderMicVolume.initUpperLimit   = modules.system.micMaxVolume;
            sliderEffectVolume.initUpperLimit = modules.system.effectMaxVolume;

            sliderMusicVolume.initV          = modules.system.musicVolume;
            sliderMicVolume.initV            = modules.system.micVolume;
            sliderEffectVolume.initV         = modules.system.effectVolume;

            RegisterVolumeValueChanged();
        }

        /// <summary>
        /// A handler added twice would fire twice per change, so every call here is paired with
        /// RemoveVolumeValueChanged; removing a handler that is not attached is a no-op in C#.
        /// </summary>
        private void RegisterVolumeValueChanged()
        {
            sliderMusicVolume.lmVolumeSlider.ValueChanged  += VolumeValueChanged;
            sliderMicVolume.lmVolumeSlider.ValueChanged    += VolumeValueChanged;
            sliderEffectVolume.lmVolumeSlider.ValueChanged += VolumeValueChanged;
        }

        private void RemoveVolumeValueChanged()
        {
            sliderMusicVolume.lmVolumeSlider.ValueChanged  -= VolumeValueChanged;
            sliderMicVolume.lmVolumeSlider.ValueChanged    -= VolumeValueChanged;
            sliderEffectVolume.lmVolumeSlider.ValueChanged -= VolumeValueChanged;
        }
        #endregion

        #region EQ Operate


        /// <summary>
        /// The mode panel reports Manual or Auto clicks to WorkModeChanged; page forms get their
        /// own mode handler in the Show methods.
        /// </summary>
        private void InitEQControlPanel()
        {
            panelEQMode.RegisterWorkModeChangedHandler(new EventHandler(WorkModeChanged));
        }

        public void WorkModeChanged(object sender, EventArgs e)
        {
            if (mNavigationBar.pageItem == PageItem.Music ||
                mNavigationBar.pageItem == PageItem.MainOutput ||
                mNavigationBar.pageItem == PageItem.SubOutput ||
                mNavigationBar.pageItem == PageItem.CenterOutput ||
                mNavigationBar.pageItem == PageItem.SurOutput)
            {
                // Expects EQModeOptionEventArgs from the mode panel. Manual enables work selection
                // and EQ editing; Auto disables work selection, and EQ editing on the Music page
                // only. On the Mic, Effect and System pages this handler changes nothing.
                lmUtility.EQModeOptionEventArgs args = e as lmUtility.EQModeOptionEventArgs;

                if (args.option == lmUtility.EQModeOption.Manual)
                {
                    panelEQMode.disabledWorkSelect = false;
                    panelEQOperate.disabled = false;
                }
                else if (args.option == lmUtility.EQModeOption.Auto)
                {
                    panelEQMode.disabledWorkSelect = true;
                    // Example: Auto on the Music page locks both work select and EQ editing; Auto
                    // on Main Output locks work select but keeps EQ editing enabled.
                    panelEQOperate.disabled = mNavigationBar.pageItem == PageItem.Music;
                }
            }
        }

        #endregion

        /// <summary>
        /// The slider scales are set before data is loaded so that the device values are placed on
        /// the right range.
        /// </summary>
        private void InitVolume()
        {
            sliderMusicVolume.lmVolumeSlider.maximum = 82;
            sliderMicVolume.lmVolumeSlider.maximum   = 82;
            sliderEffectVolume.lmVolumeSlider.maximum = 70;

            // Registers once here and again inside InitVolumeFromData after its own removal, which
            // still leaves one subscription per slider.
            RegisterVolumeValueChanged();  
            InitVolumeFromData();
        }

        /// <summary>
        /// Matches the sender against the three sliders. A value above the module's maximum pushes
        /// the slider back to that maximum and leaves the stored volume unchanged in this call; a
        /// value within the limit is stored.
        /// </summary>
        public void VolumeValueChanged(object sender, EventArgs e)
        {
            MVSlider slider = sender as MVSlider;
            Int16 value = slider.v;
            if (sender.Equals(sliderMusicVolume.lmVolumeSlider))
            {
                // Example: musicMaxVolume is 60 and the slider reports 75, so the slider is set to
                // 60 and musicVolume keeps its old value.
                if (value > modules.system.musicMaxVolume)
                {
                    sliderMusicVolume.Value = modules.system.musicMaxVolume;
                }
                else
                {
                    modules.system.musicVolume = value;
                }
            }
            else if (sender.Equals(sliderMicVolume.lmVolumeSlider))
            {
                if (value > modules.system.micMaxVolume)
                {
                    sliderMicVolume.Value = modules.system.micMaxVolume;
                }
                else
                {
                    modules.system.micVolume = value;
                }
            }
            else if (sender.Equals(sliderEffectVolume.lmVolumeSlider))
            {
                if (value > modules.system.effectMaxVolume)
                {
                    sliderEffectVolume.Value = modules.system.effectMaxVolume;
                }
                else
                {
                    modules.system.effectVolume = value;
                }
            }
        }
        /// <summary>
        /// 初始化窗体界面数据
        /// </summary>
        private void InitUIFromData(lmCommProcess commProcess)
        {
            // Volume
            InitVolumeFromData();
            // EQ control Panel
            UpdateEQControlPanel();
            // EQ state
            UpdateEQPassState();
            // Music
            if (formMusic != null)
            {
                formMusic.InitUIFromData();
            }
            if (formMusicDEQ != null)
            {
                formMusicDEQ.InitUIFromData();
            }
            // MIC
            if (formMIC != null)
            {
                formMIC.InitUIFromData();
            }
            // Effect
            if (formEffect != null)
            {
                formEffect.InitUIFromData();
            }
            // MainOutput
            if (formMainOutput != null)
            {
                formMainOutput.InitUIFromData();
            }
            // SurOutput
            if (formSUROutput != null)
            {
                formSUROutput.InitUIFromData();
            }
            // SubOutput
            if (formAUX1 != null)
            {
                formAUX1.InitUIFromData();
            }
            // CenterOutput
            if (formAUX2 != null)
            {
                formAUX2.InitUIFromData();
            }
            // System
            if (formSystem != null)
            {
                // The System page is passed true on every reload here.
                formSystem.InitUIFromData(true);
            }

            // 锁键盘需要输入密码
            if (isShowInputKeyLockPassword(commProcess))
            {
                if (mNavigationBar.pageItem != PageItem.System)
                {
                    // The navigation bar is moved to System before the lock disables it, so the
                    // password can only be typed on that page.
                    mNavigationBar.pageItem = PageItem.System;
                }
                SetInputKeyLockPasswordMode(true);
                if (formSystem != null)
                {
                    formSystem.SetInputKeyLockPasswordMode(true);
                }
            }
            else if (mNavigationBar.pageItem == PageItem.System)
            {
                SetInputKeyLockPasswordMode(false);
                if (formSystem != null)
                {
                    formSystem.SetInputKeyLockPasswordMode(false);
                }
            }
        }

        /// <summary>
        /// True only for a Connect completion while the system module has auto keyboard lock on.
        /// </summary>
        private bool isShowInputKeyLockPassword(lmCommProcess commProcess)
        {
            return (commProcess == lmCommProcess.Connect && modules.system.isAutoLockKeyboard);
        }

        /// <summary>
        /// 设置是否允许输入密码
        /// </summary>
        /// <param name="flag"></param>
        private void SetInputKeyLockPasswordMode(bool flag)
        {
            // One flag drives three things: tab changes are cancelled, the navigation bar is
            // disabled and the side controls are disabled.
            disallowChangedTabcontrolSelect = flag;
            mNavigationBar.Enabled = !flag;
            SetSystemPanelEnabled(flag);
        }

        /// <summary>
        /// system界面不可操作
        /// </summary>
        /// <param name="flag"></param>
        private void SetSystemPanelEnabled(bool flag)
        {
            buttonSelectLanguage.Enabled = !flag;
            sliderMusicVolume.Enabled = !flag;
            sliderMicVolume.Enabled = !flag;
            sliderEffectVolume.Enabled = !flag;
        }

        /// <summary>
        /// Receives lock requests raised by the System page; the event args must carry the lock
        /// flag.
        /// </summary>
        private void SetKeyLockPasswordModeHandler(object sender, EventArgs e)
        {
            lmUtility.InputKeyLockPasswordModeEventArgs args = e as lmUtility.InputKeyLockPasswordModeEventArgs;

            LockKeys(args._isLockKey);
        }

        /// <summary>
        /// 是否锁键盘
        /// </summary>
        /// <param name="flag"></param>
        private void LockKeys(bool flag)
        {
            // Updates this form's controls first and then the System page's own fields, if that
            // page exists.
            SetInputKeyLockPasswordMode(flag);

            if (formSystem != null)
            {
                formSystem.SetInputKeyLockPasswordMode(flag);
            }
        }

        /// <summary>
        /// 更新EQ控制面板，包括 Mode 和 Work: the shown page's own state, set without raising
        /// anything. An output page shows its own Manual/Auto and the music module's work select,
        /// which its Sing/Disco write.
        /// </summary>
        private void UpdateEQControlPanel()
        {
            // Only the four output pages take their Manual or Auto state from their own module;
            // Music, Mic, Effect and System show the music module's work mode.
            lmOutputBase output = null;
            switch (mNavigationBar.pageItem)
            {
                case PageItem.MainOutput:
                    output = modules.mainOutput;
                    break;
                case PageItem.SubOutput:
                    output = modules.aux1;
                    break;
                case PageItem.CenterOutput:
                    output = modules.aux2;
                    break;
                case PageItem.SurOutput:
                    output = modules.surOutput;
                    break;
            }
            if (output == null)
            {
                panelEQMode.workMode = modules.music._workMode;
            }
            else
            {
                panelEQMode.workMode = output._isAutoMode ? lmWorkMode.Auto : lmWorkMode.Manual;
            }
            panelEQMode.workSelect = modules.music._workSelect;
        }

        /// <summary>
        /// Rebuilds the bottom bar for the shown page: mode bar visibility, the pass button state,
        /// and which parts are disabled. It reads panelEQMode.workMode, so UpdateEQControlPanel
        /// must run first.
        /// </summary>
        private void UpdateEQPassState()
        {
            PageItem pageItem = mNavigationBar.pageItem;

            // On the System page the mode bar keeps the hidden state that Display gave it.
            if (pageItem != PageItem.System)
            {
                panelEQMode.Visible = true;
            }

            // The System page has no case here, so isPass keeps its last value; the Mic case
            // leaves it unchanged until the Mic page exists.
            switch (pageItem)
            {
                case PageItem.Music:
                    panelEQOperate.isPass = modules.music.isPass;
                    break;
                case PageItem.Mic:
                    if (formMIC != null)
                        panelEQOperate.isPass = formMIC.isPass;
                    // Mic and Effect have no work mode, so their pages hide the mode bar.
                    panelEQMode.Visible = false;
                    break;
                case PageItem.Effect:
                    panelEQOperate.isPass = modules.echoEffect.isPass;
                    panelEQMode.Visible = false;
                    break;
                case PageItem.MainOutput:
                    panelEQOperate.isPass = modules.mainOutput.isPass;
                    break;
                case PageItem.SubOutput:
                    panelEQOperate.isPass = modules.aux1.isPass;
                    break;
                case PageItem.CenterOutput:
                    panelEQOperate.isPass = modules.aux2.isPass;
                    break;
                case PageItem.SurOutput:
                    panelEQOperate.isPass = modules.surOutput.isPass;
                    break;
            }

            // The music module's work mode gives the base lock: Auto locks work select everywhere
            // and EQ editing only on the Music page.
            if (modules.music._workMode == lmWorkMode.Auto)
            {
                panelEQMode.disabledWorkSelect = true;
                if (pageItem == PageItem.Music)
                {
                    panelEQOperate.disabled = true;
                }
                else
                {
                    panelEQOperate.disabled = false;
                }
            }
            else
            {
                panelEQMode.disabledWorkSelect = false;
                panelEQOperate.disabled = false;
            }

            // A page whose bar shows Auto keeps the lock that WorkModeChanged sets for a click on Auto.
            if (panelEQMode.workMode == lmWorkMode.Auto)
            {
                WorkModeChanged(panelEQMode, new lmUtility.EQModeOptionEventArgs(lmUtility.EQModeOption.Auto));
            }
        }

        /// <summary>
        /// 把pass按钮点击信息传递给form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UpdateEQPassStateHandler(object sender, EventArgs e)
        {
            UpdateEQPassState();
        }
        #endregion

        #region tabcontrol

        /// <summary>
        /// Hides every hosted page, sets up the layout for the chosen page, builds or rebinds that
        /// page, then refreshes the EQ bar. Example: choosing System hides the graph and the bottom
        /// controls and stretches the module panel to the bottom.
        /// </summary>
        private void Display(PageItem item)
        {
            // Only one sub-form is shown at a time. The previous one is hidden but stays hosted,
            // so its state is kept for the next visit.
            foreach (Control page in panelModule.Controls)
            {
                page.Visible = false;
            }

            if (item == PageItem.System)
            {
                panelModule.Height = this.ClientRectangle.Height - panelModule.Location.Y - 2;
                EQPanel.Visible = false;
                panelEQOperate.Visible = false;
                audioRTAPanel.Visible = false;
                panelEQMode.Visible = false;
            }
            else
            {
                // All page forms are marked inactive first, so after the Show call only the chosen
                // page is active.
                InitFormActivity();
                // The graph's Auto lock is the Music page's alone; its refresh sets it again.
                EQPanel.isAuto = false;
                panelModule.Height = panelModuleDefHeight;
                EQPanel.Visible = true;
                panelEQOperate.Visible = true;
                audioRTAPanel.Visible = true;
                panelEQMode.Visible = true;
            }
            switch (item)
            {
                case PageItem.Music:
                    ShowMusic();
                    break;
                case PageItem.Mic:
                    ShowMIC();
                    break;
                case PageItem.Effect:
                    ShowEffect();
                    break;
                case PageItem.MainOutput:
                    ShowMainOutput();
                    break;
                case PageItem.SubOutput:
                    ShowAUX1();
                    break;
                case PageItem.CenterOutput:
                    ShowAUX2();
                    break;
                case PageItem.SurOutput:
                    ShowSUROutput();
                    break;
                case PageItem.System:
                    ShowSystem();
                    break;
            }

            // UpdateEQControlPanel must come first, because UpdateEQPassState reads the mode it
            // writes.
            UpdateEQControlPanel();
            UpdateEQPassState();
        }

        /// <summary>
        /// The System page has no isActive flag here and is not reset.
        /// </summary>
        private void InitFormActivity()
        {
            if (formMusic != null)
            {
                formMusic.isActive = false;
            }
            if (formMusicDEQ != null)
            {
                formMusicDEQ.isActive = false;
            }
            if (formMIC != null)
            {
                formMIC.isActive = false;
            }
            if (formEffect != null)
            {
                formEffect.isActive = false;
            }
            if (formMainOutput != null)
            {
                formMainOutput.isActive = false;
            }
            if (formSUROutput != null)
            {
                formSUROutput.isActive = false;
            }
            if (formAUX1 != null)
            {
                formAUX1.isActive = false;
            }
            if (formAUX2 != null)
            {
                formAUX2.isActive = false;
            }
        }

        /// <summary>
        /// Hosts a page in panelModule on its first visit and shows it. A page is not taken out and
        /// put back, because Mono makes a form's windows anew each time it gets a parent again and
        /// its controls then run their Load handlers once more, resetting what they show.
        /// </summary>
        private void HostPage(Form page)
        {
            if (!panelModule.Controls.Contains(page))
            {
                panelModule.Controls.Add(page);
            }
            page.Visible = true;
        }

        /// <summary>
        /// The first visit builds the page with EQPanel passed in. Later visits refresh its work
        /// status and permissions, bind the shared graph back to the music module and restore its
        /// selected EQ band, because other pages may have rebound the graph.
        /// </summary>
        private void ShowMusic()
        {
            if (formMusic == null)
            {
                formMusic = new FormMusic(this.EQPanel);
                formMusic.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before the form is added to panelModule, since WinForms
                // refuses to add a top-level form as a child control.
                formMusic.TopLevel = false;
                formMusic.Dock = DockStyle.Fill;
                formMusic.isActive = true;
                formMusic.Show();
            }
            else
            {
                formMusic.isActive = true;

                formMusic.UpdateWorkStatus();
                formMusic.CheckPermissions();

                formMusic.BindingPanel(EQPanel);

                EQPanel.BindingMusicModule(modules.music);
                
                EQPanel.ActiveEQ(formMusic.activeEQIndex);
            }
            // Handlers are registered after hosting on each visit so that the bottom bar and graph
            // send their events to this page's methods.
            HostPage(formMusic);
            formMusic.isActive = true;
            
            // Update Data value and state
            formMusic.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formMusic.EQOperate));

            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formMusic.EQModeChanged));
            
            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formMusic.FilterChanged));
        }

        /// <summary>
        /// Same pattern as ShowMusic for the dynamic EQ page, but without work status, permissions
        /// or handler registration.
        /// </summary>
        private void ShowMusicDEQ()
        {
            if (formMusicDEQ == null)
            {
                InitMusicDEQ();
            }
            else
            {
                formMusicDEQ.isActive = true;

                formMusicDEQ.BindingPanel(EQPanel);

                EQPanel.BindingDEQModule(modules.musicDEQ);

                EQPanel.ActiveEQ(formMusicDEQ.activeEQIndex);
            }
            HostPage(formMusicDEQ);
            formMusicDEQ.isActive = true;
        }

        private void InitMusicDEQ()
        {
            formMusicDEQ = new FormMusicDEQ(EQPanel);
            formMusicDEQ.FormBorderStyle = FormBorderStyle.None;
            formMusicDEQ.TopLevel = false;
            formMusicDEQ.Dock = DockStyle.Fill;
            formMusicDEQ.isActive = true;
            formMusicDEQ.Show();
        }

        private void ShowMIC()
        {
            if (formMIC == null)
            {
                InitMIC();
            }
            else
            {

                formMIC.BindingPanel(EQPanel);

                EQPanel.BindingMICModule(modules.mic);

                // A negative filter index means no filter was selected on this page, so the
                // selected EQ band is restored in the graph instead.
                if (formMIC.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formMIC.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formMIC.activeEQIndex);
                }
            }
            formMIC.isActive = true;
            HostPage(formMIC);
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formMIC.EQOperate));
            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formMIC.FilterChanged));
        }

        /// <summary>
        /// The pass-state handler is registered once here, when the page is made, unlike the output
        /// pages, which register it on every visit.
        /// </summary>
        private void InitMIC()
        {
            formMIC = new FormMIC(EQPanel);
            formMIC.FormBorderStyle = FormBorderStyle.None;
            formMIC.TopLevel = false;
            formMIC.Dock = DockStyle.Fill;
            formMIC.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            formMIC.isActive = true;
            formMIC.Show();
        }

        private void ShowEffect()
        {
            if (formEffect == null)
            {
                InitEffect();
            }
            else
            {
                
                formEffect.BindingPanel(EQPanel);

                // The Effect page binds two modules, echo and reverb, to the same graph; the pass
                // state comes from the echo module only.
                EQPanel.BindingEffectModule(modules.echoEffect, modules.reverbEffect);

                if (formEffect.activeFilterIndex >= 0) // effect 模组由于多个EQ共用的Filter
                {
                    EQPanel.ActiveFilter(formEffect.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formEffect.activeEQIndex);
                }
            }
            formEffect.isActive = true;
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formEffect.EQOperate));
            HostPage(formEffect);

            EQPanel.RegisterFilterChangeEventHandler(new EventHandler(formEffect.FilterChanged));
        }

        private void InitEffect()
        {
            formEffect = new FormEffect(EQPanel);
            formEffect.FormBorderStyle = FormBorderStyle.None;
            formEffect.TopLevel = false;
            formEffect.Dock = DockStyle.Fill;
            formEffect.isActive = true;
            formEffect.Show();
        }

        /// <summary>
        /// The field is typed FormOutput but holds a FormMainOutput. On revisits the EQ index comes
        /// from the page's EQForm, and EQForm also receives the bottom bar's EQ operations.
        /// </summary>
        private void ShowMainOutput()
        {
            if (formMainOutput == null)
            {
                InitMainOutput();
            }
            else
            {
                formMainOutput.UpdateWorkStatus();

                formMainOutput.BindingPanel(EQPanel);

                EQPanel.BindingOutputModule(modules.mainOutput);

                if (formMainOutput.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formMainOutput.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formMainOutput.EQForm.activeEQIndex);
                }
            }
            formMainOutput.isActive = true;

            formMainOutput.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formMainOutput.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formMainOutput.EQModeChanged));

            HostPage(formMainOutput);

            // Filter-change wiring is done last, after the page is hosted, and is given the graph
            // itself instead of a handler.
            formMainOutput.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitMainOutput()
        {
            formMainOutput = new FormMainOutput(EQPanel);
            formMainOutput.FormBorderStyle = FormBorderStyle.None;
            formMainOutput.TopLevel = false;
            formMainOutput.Dock = DockStyle.Fill;
            formMainOutput.isActive = true;
            formMainOutput.Show();
        }

        /// <summary>
        /// Shown for the SubOutput page; it uses the aux1 module and follows the same steps as
        /// ShowMainOutput.
        /// </summary>
        private void ShowAUX1()
        {
            if (formAUX1 == null)
            {
                InitAUX1();
            }
            else
            {
                formAUX1.UpdateWorkStatus();

                formAUX1.BindingPanel(EQPanel);

                EQPanel.BindingAUXModule(modules.aux1);

                if (formAUX1.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formAUX1.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formAUX1.EQForm.activeEQIndex);
                }
            }
            formAUX1.isActive = true;

            formAUX1.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formAUX1.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formAUX1.EQModeChanged));

            HostPage(formAUX1);

            formAUX1.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitAUX1()
        {
            formAUX1 = new FormAUX1(EQPanel);
            formAUX1.FormBorderStyle = FormBorderStyle.None;
            formAUX1.TopLevel = false;
            formAUX1.Dock = DockStyle.Fill;
            formAUX1.isActive = true;
            formAUX1.Show();
        }


        /// <summary>
        /// Shown for the CenterOutput page; same steps as ShowAUX1, but with aux2.
        /// </summary>
        private void ShowAUX2()
        {
            if (formAUX2 == null)
            {
                InitAUX2();
            }
            else
            {
                formAUX2.isActive = true;

                formAUX2.UpdateWorkStatus();

                formAUX2.BindingPanel(EQPanel);

                EQPanel.BindingAUXModule(modules.aux2);

                if (formAUX2.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formAUX2.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formAUX2.EQForm.activeEQIndex);
                }
            }
            formAUX2.isActive = true;

            formAUX2.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formAUX2.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formAUX2.EQModeChanged));

            HostPage(formAUX2);

            formAUX2.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitAUX2()
        {
            formAUX2 = new FormAUX2(EQPanel);
            formAUX2.FormBorderStyle = FormBorderStyle.None;
            formAUX2.TopLevel = false;
            formAUX2.Dock = DockStyle.Fill;
            formAUX2.isActive = true;
            formAUX2.Show();
        }

        /// <summary>
        /// Same steps as ShowMainOutput, bound to the surround output module.
        /// </summary>
        private void ShowSUROutput()
        {
            if (formSUROutput == null)
            {
                InitSUR();
            }
            else
            {
                formSUROutput.UpdateWorkStatus();

                formSUROutput.BindingPanel(EQPanel);

                EQPanel.BindingOutputModule(modules.surOutput);

                if (formSUROutput.activeFilterIndex >= 0)
                {
                    EQPanel.ActiveFilter(formSUROutput.activeFilterIndex);
                }
                else
                {
                    EQPanel.ActiveEQ(formSUROutput.EQForm.activeEQIndex);
                }
            }
            formSUROutput.isActive = true;

            formSUROutput.RegisterUpdateEQPassStateHandler(new EventHandler(UpdateEQPassStateHandler));
            panelEQOperate.RegisterEQOperateHandler(new EventHandler(formSUROutput.EQForm.EQOperate));
            panelEQMode.RegisterEQModeChangedHandler(new EventHandler(formSUROutput.EQModeChanged));

            HostPage(formSUROutput);

            formSUROutput.RegisterFilterChangedHandler(EQPanel);
        }

        private void InitSUR()
        {
            formSUROutput = new FormSUROutput(EQPanel);
            formSUROutput.FormBorderStyle = FormBorderStyle.None;
            formSUROutput.TopLevel = false;
            formSUROutput.Dock = DockStyle.Fill;
            formSUROutput.isActive = true;
            formSUROutput.Show();
        }

        /// <summary>
        /// On the first visit the page gets the three side sliders and three callbacks: device mode
        /// call, data download and key-lock requests. Later visits reload it from the modules.
        /// </summary>
        private void ShowSystem()
        {
            if (formSystem == null)
            {
                formSystem = new FormSystem();
                formSystem.BindingVolumes(sliderMusicVolume, sliderMicVolume, sliderEffectVolume);
                formSystem.RegisterCallDeviceMode(CallDeviceMode);
                formSystem.RegisterDownloadDataToDevice(DownloadDataToDevice);
                formSystem.RegisterSetKeyLockPasswordModeHandler(SetKeyLockPasswordModeHandler);
                formSystem.FormBorderStyle = FormBorderStyle.None;
                formSystem.TopLevel = false;
                formSystem.Dock = DockStyle.Fill;
                formSystem.Show();
            }
            else
            {
                formSystem.InitUIFromData(true);
            }
            HostPage(formSystem);
        }

        #endregion

        private void lmNavigationBar_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each change of the navigation bar selection rebuilds the page area for the new page.
        /// </summary>
        private void mNavigationBar_CheckedChanged(object sender, EventArgs e)
        {
            Display(mNavigationBar.pageItem);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Width and height are reduced by one so that the right and bottom edges of the border
            // fall on the last pixel. Example: 1390 x 720 becomes 1389 x 719.
            Rectangle rect = this.ClientRectangle;
            rect.Height = this.Height - 1;
            rect.Width = this.Width - 1;

            GDIHelper.DrawPathBorder(e.Graphics, new RoundRectangle(rect, new CornerRadius(1)));
        }

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;

        private Button                  buttonEQReset;
        private Label                   labelEffectVolume;
        private Label                   labelMICVolume;
        private Label                   labelMusicVolume;
        public  lmEQPanel               EQPanel;
        private Panel                   panelModule;
        private lmSliderSysVolume       sliderMusicVolume;
        private lmSliderSysVolume       sliderMicVolume;
        private lmSliderSysVolume       sliderEffectVolume;
        private EQResetAndPassPanel     panelEQOperate;
        private EQModePanel             panelEQMode;
        private AudioRTAPanel           audioRTAPanel;
        private lmCaption               lmCaption;
        private lmPanelWithLabel        panelNavigationBar;
        private MButton                 buttonSelectLanguage;
        private MNavigationBar          mNavigationBar;
        private lmPanelWithLabel        lmPanelVolume;
        private lmPanelWithLabel        lmPanelConnection;
        private MButton                 btnDisconnect;
        private MButton                 btnConnect;
        private lmPanelWithLabel        panelBottom;

        /// <summary>
        /// Releases the designer container when disposing; the page forms are children of
        /// panelModule and are not released here by name.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the fixed window: panelModule spans y 30 to 302 and EQPanel y 304 to 692, and
        /// panelBottom covers y 692 to 720, which makes the 720-pixel client height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelModule = new System.Windows.Forms.Panel();
            this.panelBottom = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.panelEQMode = new renbeRen.solvaTor.EQModePanel();
            this.audioRTAPanel = new renbeRen.AudioAnalysis.AudioRTAPanel();
            this.panelEQOperate = new renbeRen.solvaTor.EQResetAndPassPanel();
            this.lmPanelConnection = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.btnDisconnect = new renbeRen.solvaTor.Controls.MButton();
            this.btnConnect = new renbeRen.solvaTor.Controls.MButton();
            this.lmPanelVolume = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.sliderMusicVolume = new renbeRen.solvaTor.lmSliderSysVolume();
            this.labelEffectVolume = new System.Windows.Forms.Label();
            this.sliderMicVolume = new renbeRen.solvaTor.lmSliderSysVolume();
            this.sliderEffectVolume = new renbeRen.solvaTor.lmSliderSysVolume();
            this.labelMusicVolume = new System.Windows.Forms.Label();
            this.labelMICVolume = new System.Windows.Forms.Label();
            this.panelNavigationBar = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.mNavigationBar = new renbeRen.solvaTor.Controls.MNavigationBar();
            this.buttonSelectLanguage = new renbeRen.solvaTor.Controls.MButton();
            this.lmCaption = new renbeRen.solvaTor.lmCaption();
            this.EQPanel = new renbeRen.solvaTor.lmEQPanel();
            this.buttonEQReset = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.lmPanelConnection.SuspendLayout();
            this.lmPanelVolume.SuspendLayout();
            this.panelNavigationBar.SuspendLayout();
            this.EQPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelModule
            // 
            this.panelModule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelModule.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.panelModule.Location = new System.Drawing.Point(137, 30);
            this.panelModule.Margin = new System.Windows.Forms.Padding(0);
            this.panelModule.Name = "panelModule";
            this.panelModule.Size = new System.Drawing.Size(1252, 272);
            this.panelModule.TabIndex = 8;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panelBottom.borderVisibleBottom = true;
            this.panelBottom.borderVisibleLeft = true;
            this.panelBottom.borderVisibleRight = true;
            this.panelBottom.borderVisibleTop = true;
            this.panelBottom.Controls.Add(this.panelEQMode);
            this.panelBottom.Controls.Add(this.audioRTAPanel);
            this.panelBottom.Controls.Add(this.panelEQOperate);
            this.panelBottom.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelBottom.isShowLabel = false;
            this.panelBottom.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelBottom.Location = new System.Drawing.Point(0, 692);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1390, 28);
            this.panelBottom.TabIndex = 15;
            this.panelBottom.Text = "Device Management Code";
            // 
            // panelEQMode
            // 
            this.panelEQMode.BackColor = System.Drawing.Color.Transparent;
            this.panelEQMode.disabledWorkSelect = false;
            this.panelEQMode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEQMode.Location = new System.Drawing.Point(938, 3);
            this.panelEQMode.Name = "panelEQMode";
            this.panelEQMode.Size = new System.Drawing.Size(432, 22);
            this.panelEQMode.TabIndex = 13;
            this.panelEQMode.workMode = lmCore.lmWorkMode.Manual;
            this.panelEQMode.workSelect = lmCore.lmWorkSelect.Sing;
            // 
            // audioRTAPanel
            // 
            this.audioRTAPanel.BackColor = System.Drawing.Color.Transparent;
            this.audioRTAPanel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.audioRTAPanel.Location = new System.Drawing.Point(594, 3);
            this.audioRTAPanel.Name = "audioRTAPanel";
            this.audioRTAPanel.Size = new System.Drawing.Size(206, 22);
            this.audioRTAPanel.TabIndex = 14;
            // 
            // panelEQOperate
            // 
            this.panelEQOperate.BackColor = System.Drawing.Color.Transparent;
            this.panelEQOperate.disabled = false;
            this.panelEQOperate.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEQOperate.isPass = false;
            this.panelEQOperate.Location = new System.Drawing.Point(180, 3);
            this.panelEQOperate.Name = "panelEQOperate";
            this.panelEQOperate.Size = new System.Drawing.Size(192, 22);
            this.panelEQOperate.TabIndex = 11;
            // 
            // lmPanelConnection
            // 
            this.lmPanelConnection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lmPanelConnection.borderVisibleRight = true;
            this.lmPanelConnection.Controls.Add(this.btnDisconnect);
            this.lmPanelConnection.Controls.Add(this.btnConnect);
            this.lmPanelConnection.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmPanelConnection.isShowLabel = false;
            this.lmPanelConnection.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.lmPanelConnection.Location = new System.Drawing.Point(1, 606);
            this.lmPanelConnection.Name = "lmPanelConnection";
            this.lmPanelConnection.Size = new System.Drawing.Size(136, 86);
            this.lmPanelConnection.TabIndex = 14;
            this.lmPanelConnection.Text = "Device Management Code";
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.BackColor = System.Drawing.Color.Transparent;
            this.btnDisconnect.backDisabled = renbeRen.Properties.Resources.btn_disabled;
            this.btnDisconnect.backHover = renbeRen.Properties.Resources.btn_hover;
            this.btnDisconnect.backNormal = renbeRen.Properties.Resources.btn_pressed;
            this.btnDisconnect.backPressed = renbeRen.Properties.Resources.btn_disconnect_pressed;
            this.btnDisconnect.DisabledForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDisconnect.ForeColor = System.Drawing.Color.Black;
            this.btnDisconnect.isStretch = false;
            this.btnDisconnect.Location = new System.Drawing.Point(24, 48);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(88, 20);
            this.btnDisconnect.TabIndex = 12;
            this.btnDisconnect.Text = "断开";
            this.btnDisconnect.userGDIPaint = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.Transparent;
            this.btnConnect.backDisabled = renbeRen.Properties.Resources.btn_disabled;
            this.btnConnect.backHover = renbeRen.Properties.Resources.btn_connect_hover;
            this.btnConnect.backNormal = renbeRen.Properties.Resources.btn_connect_normal;
            this.btnConnect.backPressed = renbeRen.Properties.Resources.btn_connect_pressed;
            this.btnConnect.DisabledForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.btnConnect.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConnect.ForeColor = System.Drawing.Color.Black;
            this.btnConnect.isStretch = false;
            this.btnConnect.Location = new System.Drawing.Point(24, 16);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(88, 20);
            this.btnConnect.TabIndex = 12;
            this.btnConnect.Text = "联机";
            this.btnConnect.userGDIPaint = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lmPanelVolume
            // 
            this.lmPanelVolume.borderVisibleBottom = true;
            this.lmPanelVolume.borderVisibleRight = true;
            this.lmPanelVolume.Controls.Add(this.sliderMusicVolume);
            this.lmPanelVolume.Controls.Add(this.labelEffectVolume);
            this.lmPanelVolume.Controls.Add(this.sliderMicVolume);
            this.lmPanelVolume.Controls.Add(this.sliderEffectVolume);
            this.lmPanelVolume.Controls.Add(this.labelMusicVolume);
            this.lmPanelVolume.Controls.Add(this.labelMICVolume);
            this.lmPanelVolume.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lmPanelVolume.isShowLabel = false;
            this.lmPanelVolume.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.lmPanelVolume.Location = new System.Drawing.Point(1, 350);
            this.lmPanelVolume.Name = "lmPanelVolume";
            this.lmPanelVolume.Size = new System.Drawing.Size(136, 256);
            this.lmPanelVolume.TabIndex = 13;
            this.lmPanelVolume.Text = "Device Management Code";
            // 
            // sliderMusicVolume
            // 
            this.sliderMusicVolume.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.sliderMusicVolume.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMusicVolume.initV = 0;
            this.sliderMusicVolume.Location = new System.Drawing.Point(14, 13);
            this.sliderMusicVolume.Name = "sliderMusicVolume";
            this.sliderMusicVolume.Size = new System.Drawing.Size(28, 212);
            this.sliderMusicVolume.TabIndex = 11;
            this.sliderMusicVolume.Value = 0;
            // 
            // labelEffectVolume
            // 
            this.labelEffectVolume.ForeColor = System.Drawing.Color.White;
            this.labelEffectVolume.Location = new System.Drawing.Point(88, 228);
            this.labelEffectVolume.Name = "labelEffectVolume";
            this.labelEffectVolume.Size = new System.Drawing.Size(40, 15);
            this.labelEffectVolume.TabIndex = 7;
            this.labelEffectVolume.Text = "Effect";
            this.labelEffectVolume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sliderMicVolume
            // 
            this.sliderMicVolume.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.sliderMicVolume.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderMicVolume.initV = 0;
            this.sliderMicVolume.Location = new System.Drawing.Point(54, 13);
            this.sliderMicVolume.Name = "sliderMicVolume";
            this.sliderMicVolume.Size = new System.Drawing.Size(28, 212);
            this.sliderMicVolume.TabIndex = 11;
            this.sliderMicVolume.Value = 0;
            // 
            // sliderEffectVolume
            // 
            this.sliderEffectVolume.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.sliderEffectVolume.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sliderEffectVolume.initV = 0;
            this.sliderEffectVolume.Location = new System.Drawing.Point(94, 13);
            this.sliderEffectVolume.Name = "sliderEffectVolume";
            this.sliderEffectVolume.Size = new System.Drawing.Size(28, 212);
            this.sliderEffectVolume.TabIndex = 11;
            this.sliderEffectVolume.Value = 0;
            // 
            // labelMusicVolume
            // 
            this.labelMusicVolume.ForeColor = System.Drawing.Color.White;
            this.labelMusicVolume.Location = new System.Drawing.Point(8, 228);
            this.labelMusicVolume.Name = "labelMusicVolume";
            this.labelMusicVolume.Size = new System.Drawing.Size(40, 15);
            this.labelMusicVolume.TabIndex = 7;
            this.labelMusicVolume.Text = "Music";
            this.labelMusicVolume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMICVolume
            // 
            this.labelMICVolume.ForeColor = System.Drawing.Color.White;
            this.labelMICVolume.Location = new System.Drawing.Point(48, 228);
            this.labelMICVolume.Name = "labelMICVolume";
            this.labelMICVolume.Size = new System.Drawing.Size(40, 15);
            this.labelMICVolume.TabIndex = 7;
            this.labelMICVolume.Text = "MIC";
            this.labelMICVolume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelNavigationBar
            // 
            this.panelNavigationBar.borderVisibleBottom = true;
            this.panelNavigationBar.borderVisibleRight = true;
            this.panelNavigationBar.Controls.Add(this.mNavigationBar);
            this.panelNavigationBar.Controls.Add(this.buttonSelectLanguage);
            this.panelNavigationBar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelNavigationBar.isShowLabel = false;
            this.panelNavigationBar.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelNavigationBar.Location = new System.Drawing.Point(1, 30);
            this.panelNavigationBar.Name = "panelNavigationBar";
            this.panelNavigationBar.Size = new System.Drawing.Size(136, 320);
            this.panelNavigationBar.TabIndex = 11;
            this.panelNavigationBar.Text = "Device Management Code";
            // 
            // mNavigationBar
            // 
            this.mNavigationBar.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.mNavigationBar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mNavigationBar.initPageItem = renbeRen.solvaTor.Controls.PageItem.Music;
            this.mNavigationBar.Location = new System.Drawing.Point(24, 52);
            this.mNavigationBar.Name = "mNavigationBar";
            this.mNavigationBar.pageItem = renbeRen.solvaTor.Controls.PageItem.Music;
            this.mNavigationBar.Size = new System.Drawing.Size(88, 244);
            this.mNavigationBar.TabIndex = 12;
            this.mNavigationBar.CheckedChanged += new System.EventHandler<System.EventArgs>(this.mNavigationBar_CheckedChanged);
            // 
            // buttonSelectLanguage
            // 
            this.buttonSelectLanguage.BackColor = System.Drawing.Color.Transparent;
            this.buttonSelectLanguage.backDisabled = renbeRen.Properties.Resources.btn_disabled;
            this.buttonSelectLanguage.backHover = renbeRen.Properties.Resources.btn_hover;
            this.buttonSelectLanguage.backNormal = renbeRen.Properties.Resources.btn_normal;
            this.buttonSelectLanguage.backPressed = renbeRen.Properties.Resources.btn_pressed;
            this.buttonSelectLanguage.DisabledForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.buttonSelectLanguage.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonSelectLanguage.ForeColor = System.Drawing.Color.Black;
            this.buttonSelectLanguage.isStretch = false;
            this.buttonSelectLanguage.Location = new System.Drawing.Point(24, 20);
            this.buttonSelectLanguage.Name = "buttonSelectLanguage";
            this.buttonSelectLanguage.Size = new System.Drawing.Size(88, 20);
            this.buttonSelectLanguage.TabIndex = 11;
            this.buttonSelectLanguage.Text = "English";
            this.buttonSelectLanguage.userGDIPaint = true;
            this.buttonSelectLanguage.Click += new System.EventHandler(this.buttonSelectLanguage_Click);
            // 
            // lmCaption
            // 
            this.lmCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lmCaption.BackColor = System.Drawing.Color.Transparent;
            this.lmCaption.BackgroundImage = renbeRen.Properties.Resources.Caption;
            this.lmCaption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lmCaption.isCanClose = true;
            this.lmCaption.isCanMaximize = true;
            this.lmCaption.isCanMinimize = true;
            this.lmCaption.isShowLogo = true;
            this.lmCaption.Location = new System.Drawing.Point(0, 0);
            this.lmCaption.Name = "lmCaption";
            this.lmCaption.Size = new System.Drawing.Size(1390, 30);
            this.lmCaption.TabIndex = 9;
            // 
            // EQPanel
            // 
            this.EQPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.EQPanel.BackColor = System.Drawing.Color.Black;
            this.EQPanel.Controls.Add(this.buttonEQReset);
            this.EQPanel.displayMode = renbeRen.solvaTor.DisplayMode.EQ;
            this.EQPanel.isAuto = false;
            this.EQPanel.isEQPass = false;
            this.EQPanel.Location = new System.Drawing.Point(137, 304);
            this.EQPanel.Name = "EQPanel";
            this.EQPanel.Size = new System.Drawing.Size(1252, 388);
            this.EQPanel.TabIndex = 0;
            // 
            // buttonEQReset
            // 
            this.buttonEQReset.BackColor = System.Drawing.Color.LightGray;
            this.buttonEQReset.FlatAppearance.BorderSize = 0;
            this.buttonEQReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEQReset.Location = new System.Drawing.Point(1299, -304);
            this.buttonEQReset.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEQReset.Name = "buttonEQReset";
            this.buttonEQReset.Size = new System.Drawing.Size(67, 28);
            this.buttonEQReset.TabIndex = 4;
            this.buttonEQReset.Text = "EQ Reset";
            this.buttonEQReset.UseVisualStyleBackColor = false;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.ClientSize = new System.Drawing.Size(1390, 720);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.lmPanelConnection);
            this.Controls.Add(this.lmPanelVolume);
            this.Controls.Add(this.panelNavigationBar);
            this.Controls.Add(this.lmCaption);
            this.Controls.Add(this.panelModule);
            this.Controls.Add(this.EQPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contoso Audio Effect Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.panelBottom.ResumeLayout(false);
            this.lmPanelConnection.ResumeLayout(false);
            this.lmPanelVolume.ResumeLayout(false);
            this.panelNavigationBar.ResumeLayout(false);
            this.EQPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
