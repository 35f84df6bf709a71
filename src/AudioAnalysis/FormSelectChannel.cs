/*
 * Modal, borderless picker for the left or right channel. The constructor places it just below an
 * anchor control, and ShowDialog blocks until a button or any other close. The click handler
 * records the channel before closing, so the result is None unless Left Ch or Right Ch was
 * pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Asks which channel's spectrum to capture, in a small borderless window under the button
    /// that opened it. Closing it any other way than with a channel button answers None.
    /// </summary>
    public class FormSelectChannel : Form
    {
        private SelectChannel selected = SelectChannel.None;

        public FormSelectChannel(Control anchor)
        {
            InitializeComponent();
            string message;
            lmMultiLanguage.LoadLanguage(this, out message);
            if (anchor != null)
            {
                // Set after InitializeComponent, which chose CenterParent, so an anchor overrides
                // the centring.
                this.StartPosition = FormStartPosition.Manual;
                // The anchor's bottom-left corner in screen coordinates, so the window opens
                // directly under it.
                this.Location = anchor.PointToScreen(new Point(0, anchor.Height));
            }
        }

        /// <summary>
        /// Shows the window modally and returns the channel picked, or None.
        /// </summary>
        public new SelectChannel ShowDialog()
        {
            // Reset on every showing so an earlier answer never carries over. This method hides
            // Form.ShowDialog, so a call through a Form reference gets a DialogResult instead of
            // the channel.
            this.selected = SelectChannel.None;
            base.ShowDialog();
            return this.selected;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender == this.btnLeftCh)
            {
                this.selected = SelectChannel.LeftCh;
            }
            else if (sender == this.btnRightCh)
            {
                this.selected = SelectChannel.RightCh;
            }
            else
            {
                // Reached by Cancel.
                this.selected = SelectChannel.None;
            }
            this.Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(90, 92, 94)))
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the window.
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        private MButton btnLeftCh;
        private MButton btnRightCh;
        private MButton btnCancel;

        /// <summary>
        /// All three buttons share style, size and the one click handler; only name, text and
        /// position differ.
        /// </summary>
        private MButton NewButton(string name, string text, int x)
        {
            MButton button = new MButton();
            button.BackColor = System.Drawing.Color.Transparent;
            button.backDisabled = Resources.btn_disabled;
            button.backHover = Resources.btn_hover;
            button.backNormal = Resources.btn_normal;
            button.backPressed = Resources.btn_pressed;
            button.ForeColor = System.Drawing.Color.White;
            button.Location = new System.Drawing.Point(x, 8);
            button.Name = name;
            button.Size = new System.Drawing.Size(90, 28);
            button.Text = text;
            button.Click += new System.EventHandler(this.btn_Click);
            return button;
        }

        private void InitializeComponent()
        {
            this.btnLeftCh = NewButton("btnLeftCh", "Left Ch", 8);
            this.btnRightCh = NewButton("btnRightCh", "Right Ch", 104);
            this.btnCancel = NewButton("btnCancel", "Cancel", 200);
            this.SuspendLayout();
            // 
            // FormSelectChannel
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(38)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(298, 44);
            this.Controls.Add(this.btnLeftCh);
            this.Controls.Add(this.btnRightCh);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSelectChannel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSelectChannel";
            this.ResumeLayout(false);
        }
    }
}
