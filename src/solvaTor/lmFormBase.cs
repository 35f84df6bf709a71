using System;
using System.ComponentModel;
using System.Windows.Forms;
using lmComm;
using lmCore;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// Base of the pages that edit a module's EQ bands (Music, MIC, Effect and the output pages'
    /// EQ form). A page keeps its band editors in EQParams, each bound to the band of the same
    /// index in EQs; band edits go to UpdateEQ and the shared EQ graph.
    /// </summary>
    public class lmFormBase : Form
    {
        /// <summary>
        /// The shared EQ graph under the page area; null until Init or BindingPanel gives it.
        /// </summary>
        protected lmEQPanel EQPanel;

        /// <summary>
        /// The device link; UpdateEQ sends the edited band through it.
        /// </summary>
        protected lmCommService commSvc = lmCommService.GetInstance();

        /// <summary>
        /// The module index the page's bands are sent under; each page sets it after Init.
        /// </summary>
        protected lmModuleIndex _currModuleIndex;

        private int _EQNum;
        private lmEQ.lmEQ[] _EQs;
        private lmEQParam[] _EQParams;
        private int _activeEQIndex;
        private int _activeFilterIndex = -1;
        private bool _isActive;

        public lmFormBase()
        {
        }

        #region 属性
        /// <summary>
        /// Number of bands the page shows.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int EQNum
        {
            get { return this._EQNum; }
            set { this._EQNum = value; }
        }

        /// <summary>
        /// The module's bands; EQs[i] is edited by EQParams[i].
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public lmEQ.lmEQ[] EQs
        {
            get { return this._EQs; }
            set { this._EQs = value; }
        }

        /// <summary>
        /// The band editors, built by the page's InitEQParams.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public lmEQParam[] EQParams
        {
            get { return this._EQParams; }
            set { this._EQParams = value; }
        }

        /// <summary>
        /// Index of the selected band.
        /// </summary>
        [DefaultValue(0)]
        public int activeEQIndex
        {
            get { return this._activeEQIndex; }
            set { this._activeEQIndex = value; }
        }

        /// <summary>
        /// 0 for the high-pass point, 1 for the low-pass point; negative while no filter is
        /// selected.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int activeFilterIndex
        {
            get { return this._activeFilterIndex; }
            set { this._activeFilterIndex = value; }
        }

        /// <summary>
        /// True while the page is the one shown; only the shown page drives the shared graph.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool isActive
        {
            get { return this._isActive; }
            set { this._isActive = value; }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Keeps the shared graph and builds the band editors through the page's InitEQs and
        /// InitEQParams.
        /// </summary>
        public void Init(lmEQPanel panel)
        {
            this.EQPanel = panel;
            this.InitEQs();
            this.InitEQParams();
        }

        /// <summary>
        /// Starts the page with no filter selected and the band activeEQIndex highlighted.
        /// </summary>
        public void InitEQOption()
        {
            this.activeFilterIndex = -1;
            this.ActiveEQParam(this.activeEQIndex);
        }

        /// <summary>
        /// Rebinds the page to the shared graph.
        /// </summary>
        public void BindingPanel(lmEQPanel panel)
        {
            this.EQPanel = panel;
        }

        /// <summary>
        /// Pages shown for the first time fill their controls from the module once their own
        /// Load handlers have run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.isActive)
            {
                this.InitUIFromData();
            }
        }

        public virtual void InitUIFromData()
        {
        }

        protected virtual void InitEQs()
        {
        }

        /// <summary>
        /// Binds each band editor to its band and hooks its edits and focus. It runs again on every
        /// refresh, reset and group switch, so a handler is removed before it is added and each
        /// editor keeps exactly one.
        /// </summary>
        protected virtual void InitEQParams()
        {
            if (this.EQParams == null || this.EQs == null)
            {
                return;
            }
            for (int i = 0; i < this.EQParams.Length && i < this.EQs.Length; i++)
            {
                this.EQParams[i].BindingEQ(this.EQs[i]);

                this.EQParams[i].RemoveValueChanged(new EventHandler(this.EQValueChanged));
                this.EQParams[i].RegisterValueChanged(new EventHandler(this.EQValueChanged));
                this.EQParams[i].RemoveFocusChanged(new EventHandler(this.EQFocusChanged));
                this.EQParams[i].RegisterFocusChanged(new EventHandler(this.EQFocusChanged));
            }
            this.ActiveEQParam(this.activeEQIndex);
        }
        #endregion

        #region EQ
        /// <summary>
        /// Highlights band index and makes it the selected band.
        /// </summary>
        public void ActiveEQParam(int index)
        {
            if (this.EQParams == null)
            {
                return;
            }
            for (int i = 0; i < this.EQParams.Length; i++)
            {
                this.EQParams[i].active = (i == index);
            }
            if (index >= 0 && index < this.EQParams.Length)
            {
                this.activeEQIndex = index;
            }
        }

        /// <summary>
        /// EQ Reset / Pass from the bottom bar: Reset resets the bands, Pass and DisPass set the
        /// bypass.
        /// </summary>
        public void EQOperate(object sender, EventArgs e)
        {
            EQOperateEventArgs args = e as EQOperateEventArgs;
            if (args == null)
            {
                return;
            }
            switch (args.operate)
            {
                case lmUtility.EQOperate.Reset:
                    this.EQReset();
                    break;
                case lmUtility.EQOperate.Pass:
                    this.EQPass(true);
                    break;
                case lmUtility.EQOperate.DisPass:
                    this.EQPass(false);
                    break;
            }
        }

        /// <summary>
        /// Work mode (Manual/Auto) and work selection (Sing/Disco) from the bottom bar.
        /// </summary>
        public void EQModeChanged(object sender, EventArgs e)
        {
            EQModeOptionEventArgs args = e as EQModeOptionEventArgs;
            if (args == null)
            {
                return;
            }
            switch (args.option)
            {
                case EQModeOption.Manual:
                    this.SetWorkMode(lmWorkMode.Manual);
                    break;
                case EQModeOption.Auto:
                    this.SetWorkMode(lmWorkMode.Auto);
                    break;
                case EQModeOption.Sing:
                    this.SetWorkSelect(lmWorkSelect.Sing);
                    break;
                case EQModeOption.Disco:
                    this.SetWorkSelect(lmWorkSelect.Disco);
                    break;
            }
        }

        public virtual void SetWorkMode(lmWorkMode wm)
        {
        }

        public virtual void SetWorkSelect(lmWorkSelect ws)
        {
        }

        public virtual void EQReset()
        {
        }

        public virtual void EQPass(bool isPass)
        {
        }

        /// <summary>
        /// Sends an edited band to the device under the page's module index.
        /// </summary>
        protected virtual void UpdateEQ(lmEQ.lmEQ eq)
        {
            this.commSvc.UpdateModuleEQ(this._currModuleIndex, eq);
        }

        /// <summary>
        /// A band editor changed its band: the band becomes the selected one, goes to the device,
        /// and the graph redraws while the page is shown.
        /// </summary>
        protected void EQValueChanged(object sender, EventArgs e)
        {
            lmEQParam param = sender as lmEQParam;
            if (param == null || param.EQ == null)
            {
                return;
            }
            this.SelectEQ(Array.IndexOf(this.EQParams, param));
            this.UpdateEQ(param.EQ);
            if (this.isActive && this.EQPanel != null)
            {
                this.EQPanel.UpdateDisplay();
            }
        }

        /// <summary>
        /// A band editor took the focus: its band becomes the selected one.
        /// </summary>
        protected void EQFocusChanged(object sender, EventArgs e)
        {
            lmEQParam param = sender as lmEQParam;
            if (param == null || this.EQParams == null)
            {
                return;
            }
            this.SelectEQ(Array.IndexOf(this.EQParams, param));
        }

        private void SelectEQ(int index)
        {
            if (index < 0)
            {
                return;
            }
            this.activeFilterIndex = -1;
            this.ActiveEQParam(index);
            lmCommData.Module((byte)this._currModuleIndex).currEQIndex = index;
            if (this.isActive && this.EQPanel != null)
            {
                this.EQPanel.ActiveEQ(index);
            }
        }
        #endregion
    }
}
