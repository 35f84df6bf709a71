/*
 * Draws a custom window title bar with a logo, caption text and minimize, maximize and close
 * buttons that act on a form supplied through BindMainForm. A mouse press on the bar, logo or
 * label hands the drag to Windows as a caption move of that form, and a double-click toggles
 * maximize while the maximize button is shown. Every window action does nothing until a form is
 * bound.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using renbeRen.Properties;
using renbeRen.solvaTor.Controls;



namespace renbeRen.solvaTor
{
    public class lmCaption : UserControl
    {
        /// <summary>
        /// These are well-known Win32 values. Sending WM_SYSCOMMAND with SC_MOVE plus HTCAPTION
        /// (0xF012) asks Windows to move the window as if its caption were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private IContainer components;
        private Label labelCaption;
        private ButtonX btnClose;
        private ButtonX btnMax;
        private ButtonX btnMin;
        private PictureBox pictureBoxLogo;

        public bool isCanMaximize
        {
            get { return btnMax.Visible; }
            set { btnMax.Visible = value; } 
        }

        public bool isCanMinimize
        {
            get { return btnMin.Visible; }
            set { btnMin.Visible = value; }
        }

        /// <summary>
        /// Maximize and minimize hide their buttons, but close is turned off through Enabled, so
        /// its button stays visible but does nothing.
        /// </summary>
        public bool isCanClose
        {
            get { return btnClose.Enabled; }
            set { btnClose.Enabled = value; }
        }

        /// <summary>
        /// Showing the logo moves the label 5 pixels to the right of the logo image: a logo at x 8
        /// that is 59 pixels wide puts the label at x 72. Hiding the logo, or a logo with no image,
        /// moves the label back to the logo's x.
        /// </summary>
        public bool isShowLogo
        {
            get { return pictureBoxLogo.Visible; }
            set 
            { 
                pictureBoxLogo.Visible = value;

                if (pictureBoxLogo.Visible && pictureBoxLogo.BackgroundImage != null)
                {
                    labelCaption.Location = new Point
                    (
                        pictureBoxLogo.Location.X + pictureBoxLogo.BackgroundImage.Width + 5,
                        labelCaption.Location.Y
                    );
                }
                else
                {
                    labelCaption.Location = new Point
                    (
                        pictureBoxLogo.Location.X ,
                        labelCaption.Location.Y
                    );
                }
            }
        }
        private Form mainForm;

        public lmCaption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hooks the drag handler on the logo and label too, because those children would otherwise
        /// take the mouse press. This layout uses a fixed x of 8 and a 4-pixel gap after the logo
        /// resource, so it replaces any label position set earlier through isShowLogo.
        /// </summary>
        private void lmCaption_Load(object sender, EventArgs e)
        {
            MouseDown += new MouseEventHandler(lmCaption_MouseDown);
            pictureBoxLogo.MouseDown += new MouseEventHandler(lmCaption_MouseDown);
            labelCaption.MouseDown += new MouseEventHandler(lmCaption_MouseDown);

            if (pictureBoxLogo.Visible)
            {
                pictureBoxLogo.Width = Resources.logoInTitleBar.Width;

                labelCaption.Location = new Point
                (
                    8 + Resources.logoInTitleBar.Width + 4, 7
                );
            }
            else
            {
                labelCaption.Location = new Point
                (
                   8, 7
                );
            }
        }

        /// <summary>
        /// Text and Font forward to the label, so the caption's text and font are the label's own.
        /// </summary>
        public override string Text
        {
            get { return labelCaption.Text; }
            set { labelCaption.Text = value; }
        }

        public override Font Font
        {
            get { return labelCaption.Font; }
            set { labelCaption.Font = value; }
        }

        public void SetCaption(string caption)
        {
            labelCaption.Text = caption;
        }

        public void BindMainForm(Form form)
        {
            mainForm = form;
        }


        /// <summary>
        /// ReleaseCapture comes first so this control no longer holds the mouse when the move
        /// command is sent. A press with Clicks equal to 2 toggles maximize, but only while the
        /// maximize button is visible.
        /// </summary>
        private void lmCaption_MouseDown(object sender, MouseEventArgs e)
        {
            if (mainForm != null)
            {
                ReleaseCapture();
                SendMessage(mainForm.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }

            if (btnMax.Visible && e.Clicks == 2)
            {
                Maximize();               
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnClose))
            {
                Close();
            }
            else if (sender.Equals(btnMax))
            {
                Maximize();
            }
            else if (sender.Equals(btnMin))
            {
                Minimize();
            } 
        }

        private void Minimize()
        {
            if (mainForm == null) return;

            mainForm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles between Normal and Maximized. Before maximizing, it caps the form's MaximumSize
        /// at the working area of the screen holding this bar, so the maximized form stays inside
        /// that area. The cap stays after restoring. Any state other than Normal, Minimized
        /// included, goes back to Normal.
        /// </summary>
        private void Maximize()
        {
            if (mainForm == null) return;

            if (mainForm.WindowState == FormWindowState.Normal)
            {
                Screen screen = Screen.FromControl(this);

                mainForm.MaximumSize = screen.WorkingArea.Size;

                mainForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                mainForm.WindowState = FormWindowState.Normal;
            }
        }

        private void Close()
        {
            if (mainForm == null) return;

            mainForm.Close();
        }

        /// <summary>
        /// Hovering shows the pressed artwork for the button under the pointer, and MouseLeave puts
        /// back its normal image. The designer wires only the three caption buttons to these
        /// handlers.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn.Equals(btnMin))
            {
                btn.BackgroundImage = Resources.min_pressed;
            }
            else if (btn.Equals(btnMax))
            {
                btn.BackgroundImage = Resources.max_pressed;
            }
            else if (btn.Equals(btnClose))
            {
                btn.BackgroundImage = Resources.close_pressed;
            } 
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
           Button btn = sender as Button;
            if (btn.Equals(btnMin))
            {
                btn.BackgroundImage = Resources.min_normal;
            }
            else if (btn.Equals(btnMax))
            {
                btn.BackgroundImage = Resources.max_normal;
            }
            else if (btn.Equals(btnClose))
            {
                btn.BackgroundImage = Resources.close_normal;
            } 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelCaption = new Label();
            btnClose = new ButtonX();
            btnMax = new ButtonX();
            btnMin = new ButtonX();
            pictureBoxLogo = new PictureBox();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            SuspendLayout();

            labelCaption.AutoSize = true;
            labelCaption.BackColor = Color.Transparent;
            labelCaption.Font = new Font("Arial", 14F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel, 0);
            labelCaption.ForeColor = Color.White;
            labelCaption.Location = new Point(72, 7);
            labelCaption.Name = "labelCaption";
            labelCaption.Size = new Size(163, 16);
            labelCaption.TabIndex = 0;
            labelCaption.Text = "Audio Effect Controller";

            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.BackColor = Color.Transparent;
            btnClose.BackgroundImage = Resources.close_normal;
            btnClose.BackgroundImageLayout = ImageLayout.None;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnClose.Location = new Point(1248, 2);
            btnClose.Margin = new Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(24, 24);
            btnClose.TabIndex = 2;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btn_Click;
            btnClose.MouseEnter += btn_MouseEnter;
            btnClose.MouseLeave += btn_MouseLeave;

            btnMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMax.BackColor = Color.Transparent;
            btnMax.BackgroundImage = Resources.max_normal;
            btnMax.BackgroundImageLayout = ImageLayout.None;
            btnMax.FlatAppearance.BorderSize = 0;
            btnMax.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnMax.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnMax.FlatStyle = FlatStyle.Flat;
            btnMax.Location = new Point(1220, 2);
            btnMax.Margin = new Padding(0);
            btnMax.Name = "btnMax";
            btnMax.Size = new Size(24, 24);
            btnMax.TabIndex = 2;
            btnMax.UseVisualStyleBackColor = false;
            btnMax.Click += btn_Click;
            btnMax.MouseEnter += btn_MouseEnter;
            btnMax.MouseLeave += btn_MouseLeave;

            btnMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnMin.BackColor = Color.Transparent;
            btnMin.BackgroundImage = Resources.min_normal;
            btnMin.BackgroundImageLayout = ImageLayout.None;
            btnMin.FlatAppearance.BorderSize = 0;
            btnMin.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnMin.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnMin.FlatStyle = FlatStyle.Flat;
            btnMin.Location = new Point(1192, 2);
            btnMin.Margin = new Padding(0);
            btnMin.Name = "btnMin";
            btnMin.Size = new Size(24, 24);
            btnMin.TabIndex = 2;
            btnMin.UseVisualStyleBackColor = false;
            btnMin.Click += btn_Click;
            btnMin.MouseEnter += btn_MouseEnter;
            btnMin.MouseLeave += btn_MouseLeave;

            pictureBoxLogo.BackColor = Color.Transparent;
            pictureBoxLogo.BackgroundImage = Resources.logoInTitleBar;
            pictureBoxLogo.BackgroundImageLayout = ImageLayout.None;
            pictureBoxLogo.Location = new Point(8, 5);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(59, 20);
            pictureBoxLogo.TabIndex = 3;
            pictureBoxLogo.TabStop = false;

            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = Resources.Caption;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(pictureBoxLogo);
            Controls.Add(btnMin);
            Controls.Add(btnMax);
            Controls.Add(btnClose);
            Controls.Add(labelCaption);
            DoubleBuffered = true;
            Font = new Font("Arial", 14F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel);
            Name = "lmCaption";
            Size = new Size(1280, 30);
            Load += lmCaption_Load;
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
