using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// The pages of the main window, in the order the navigation bar lists them.
    /// </summary>
    public enum PageItem
    {
        Music,
        Mic,
        Effect,
        MainOutput,
        SubOutput,
        CenterOutput,
        SurOutput,
        System,
    }

    /// <summary>
    /// A column of image radio buttons, one per PageItem. Clicking a button, or setting pageItem
    /// to another page, raises CheckedChanged once; initPageItem selects a page silently.
    /// </summary>
    public class MNavigationBar : Control
    {
        private const int ButtonGap = 2;

        private readonly MRadioButton[] buttons;
        private PageItem _pageItem = PageItem.Music;

        public event EventHandler<EventArgs> CheckedChanged;

        public MNavigationBar()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.ForeColor = Color.White;

            PageItem[] items = (PageItem[])Enum.GetValues(typeof(PageItem));
            this.buttons = new MRadioButton[items.Length];
            this.SuspendLayout();
            foreach (PageItem item in items)
            {
                MRadioButton btn = new MRadioButton();
                btn.backChecked = renbeRen.Properties.Resources.rdo_back_checked;
                btn.backNormal = renbeRen.Properties.Resources.rdo_back_normal;
                btn.backHover = renbeRen.Properties.Resources.rdo_back_normal;
                btn.backDisabled = renbeRen.Properties.Resources.rdo_back_normal;
                btn.BackColor = Color.Transparent;
                btn.isAutoCheck = true;
                btn.isShowCheckedBackWhenDisabled = true;
                btn.isStretch = true;
                btn.Name = "btn" + item;
                btn.Text = DefaultText(item);
                btn.TabIndex = (int)item;
                btn.Tag = item;
                btn.CheckedChanged += new EventHandler<EventArgs>(this.Button_CheckedChanged);
                this.buttons[(int)item] = btn;
                this.Controls.Add(btn);
            }
            this.buttons[(int)this._pageItem].isCheckInit = true;
            this.ResumeLayout(false);
            this.Relayout();
        }

        /// <summary>
        /// The selected page. Setting another page selects its button and raises CheckedChanged.
        /// </summary>
        public PageItem pageItem
        {
            get { return this._pageItem; }
            set
            {
                if (value != this._pageItem)
                {
                    // Checking the button runs Button_CheckedChanged, which stores and reports it.
                    this.buttons[(int)value].isChecked = true;
                }
                else
                {
                    this.buttons[(int)value].isCheckInit = true;
                }
            }
        }

        /// <summary>
        /// Selects a page without raising CheckedChanged.
        /// </summary>
        public PageItem initPageItem
        {
            set
            {
                this._pageItem = value;
                this.buttons[(int)value].isCheckInit = true;
            }
        }

        /// <summary>
        /// Takes each page name from the current language pack (keys "Page" + the PageItem name);
        /// a name the pack lacks keeps its text.
        /// </summary>
        public void LoadLanguage()
        {
            Dictionary<string, string> dict = lmCore.lmResource.GetInstance()._strDict;
            foreach (MRadioButton btn in this.buttons)
            {
                string text;
                if (dict.TryGetValue("Page" + btn.Tag, out text))
                {
                    btn.Text = text;
                }
            }
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            MRadioButton btn = (MRadioButton)sender;
            if (!btn.isChecked)
            {
                return;
            }
            PageItem item = (PageItem)btn.Tag;
            if (item == this._pageItem)
            {
                return;
            }
            this._pageItem = item;
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, EventArgs.Empty);
            }
        }

        private static string DefaultText(PageItem item)
        {
            switch (item)
            {
                case PageItem.MainOutput: return "Main Output";
                case PageItem.SubOutput: return "Sub Output";
                case PageItem.CenterOutput: return "Center Output";
                case PageItem.SurOutput: return "Sur Output";
                default: return item.ToString();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Relayout();
        }

        /// <summary>
        /// The buttons share the height equally, each a row as wide as the bar.
        /// </summary>
        private void Relayout()
        {
            if (this.buttons == null)
            {
                return;
            }
            int n = this.buttons.Length;
            for (int i = 0; i < n; i++)
            {
                int top = i * this.Height / n;
                int bottom = (i + 1) * this.Height / n;
                this.buttons[i].Bounds = new Rectangle(0, top, this.Width, Math.Max(0, bottom - top - ButtonGap));
            }
        }
    }
}
