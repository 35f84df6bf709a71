/*
 * Hosts two pairs of radio buttons: Manual and Auto choose the work mode, and Sing and Disco
 * choose the effect type in a panel that setting workMode to Auto disables. After Load, every
 * checked change goes to EQModeChanged, which wraps the chosen option in EQModeOptionEventArgs and
 * calls the registered handlers. Manual and Auto reach both the work-mode and the EQ-mode
 * handlers, Sing and Disco only the EQ-mode handler. Listeners are added through the two Register
 * methods, which treat repeated registration differently.
 */
using System;
using System.Windows.Forms;
using lmUtility;
using lmCore;

namespace renbeRen.solvaTor
{
    public partial class EQModePanel : UserControl
    {
        /// <summary>
        /// The handler last passed to RegisterEQModeChangedHandler, kept so the next registration
        /// can remove it.
        /// </summary>
        private EventHandler lastEQModeChangedHandler = null;
        private EventHandler EQModeChangedHandler = null;
        private EventHandler WorkModeChangedHandler = null;

        public EQModePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 让控制模块工作在自动还是手动状态
        /// </summary>
        public lmWorkMode workMode
        {
            get
            {
                // Anything other than Manual being checked, including no button checked, reads as
                // Auto.
                if (radioButtonManual.isChecked)
                    return lmWorkMode.Manual;
                else
                    return lmWorkMode.Auto;
            }
            set
            {
                // Only marks one button through isCheckInit and enables or disables the
                // effect-type panel; the other button in the pair is not touched here.
                if (value == lmWorkMode.Manual)
                {
                    radioButtonManual.isCheckInit = true;
                    disabledWorkSelect = false;//激活音效类型选择
                }
                else
                {
                    radioButtonAuto.isCheckInit = true;
                    disabledWorkSelect = true;//禁止音效类型选择
                }
            }
        }

        /// <summary>
        /// 控制模块工作的模式(Sing,Disco)
        /// </summary>
        public lmWorkSelect workSelect
        {
            get
            {
                // As with workMode, anything other than Sing being checked reads as Disco.
                if (radioButtonSing.isChecked)
                    return lmWorkSelect.Sing;
                else
                    return lmWorkSelect.Disco;
            }
            set
            {
                if (value == lmWorkSelect.Sing)
                {
                    radioButtonSing.isCheckInit = true;
                }
                else
                {
                    radioButtonDisco.isCheckInit = true;
                }
             }
        }

        /// <summary>
        /// Subscriptions are added on Load, so CheckedChanged raised before Load is not handled
        /// here.
        /// </summary>
        private void EQModePanel_Load(object sender, EventArgs e)
        {
             radioButtonManual.CheckedChanged += new EventHandler<EventArgs>(EQModeChanged);
             radioButtonAuto.CheckedChanged += new EventHandler<EventArgs>(EQModeChanged);
             radioButtonSing.CheckedChanged += new EventHandler<EventArgs>(EQModeChanged);
             radioButtonDisco.CheckedChanged += new EventHandler<EventArgs>(EQModeChanged);
        }

        private void EQModeChanged(object sender, EventArgs e)
        {
            // A button being cleared also raises CheckedChanged; only the newly checked one reports.
            if (!((renbeRen.solvaTor.Controls.MRadioButton)sender).isChecked)
                return;
            // Manual and Auto pass the same argument object to both handlers, calling the
            // work-mode handler first.
            if (sender.Equals(radioButtonManual))
            {
                EventArgs eventArgs = new EQModeOptionEventArgs(EQModeOption.Manual);

                //触发工作模式改变事件
                if(WorkModeChangedHandler != null)
                    WorkModeChangedHandler(this, eventArgs);

                //触发EQ模式改变事件
                if (this.EQModeChangedHandler != null)
                    EQModeChangedHandler(this, eventArgs);
            }
            else if (sender.Equals(radioButtonAuto))
            {
                EventArgs eventArgs = new EQModeOptionEventArgs(EQModeOption.Auto);
                //触发工作模式改变事件
                if (WorkModeChangedHandler != null)
                    WorkModeChangedHandler(this, eventArgs);

                //触发EQ模式改变事件
                if (EQModeChangedHandler != null)
                    EQModeChangedHandler(this, eventArgs);

            }
            else if (sender.Equals(radioButtonSing))
            {
                //触发EQ模式改变事件
                if (this.EQModeChangedHandler != null)
                    EQModeChangedHandler(this, new EQModeOptionEventArgs(EQModeOption.Sing));
            }
            else if (sender.Equals(radioButtonDisco))
            {
                //触发EQ模式改变事件
                if (EQModeChangedHandler != null)
                    EQModeChangedHandler(this, new EQModeOptionEventArgs(EQModeOption.Disco));
            }
        }

        /// <summary>
        /// 注册EQ模式改变事件
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterEQModeChangedHandler(EventHandler handler)
        {
            // Keeps at most one handler added through this method: registering A and then B leaves
            // only B, and registering the same handler twice leaves it once.
            if (this.lastEQModeChangedHandler != null)//从已注册的传入事件
                this.EQModeChangedHandler -= lastEQModeChangedHandler;

            this.EQModeChangedHandler += handler;
            this.lastEQModeChangedHandler = handler;
        }

        /// <summary>
        /// 注册工作模式改变事件
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterWorkModeChangedHandler(EventHandler handler)
        {
            // Handlers accumulate here; registering the same handler twice makes it run twice per
            // change.
            this.WorkModeChangedHandler += handler;
        }

        /// <summary>
        /// 禁止WorkSelect面板
        /// </summary>
        public bool disabledWorkSelect
        {
            get
            {
                // Inverse of the panel's Enabled flag: true means Sing and Disco cannot be
                // clicked.
                return !panelEQSelect.Enabled;
            }

            set
            {
                panelEQSelect.Enabled = !value;
            }
        }
    }
}
