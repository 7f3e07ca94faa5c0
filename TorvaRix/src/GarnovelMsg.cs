/*
 * Shows a modeless message window and returns right after showing it. Each constructor runs the
 * designer setup first and then CreateMsgForm. CreateMsgForm pads the text into the auto-sized
 * label, sizes the window and buttons from that label, picks the icon and buttons for the message
 * type, stacks the icons on one spot, then centres and shows the form. A button click stores its
 * DialogResult in Result and closes the window. Callers poll Result, and can call EnableButton to
 * turn OK on or off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaRix
{
    public class GarnovelMsg : System.Windows.Forms.Form
    {
        /// <summary>
        /// This keeps DialogResult.None if the window is closed without using a button.
        /// </summary>
        public System.Windows.Forms.DialogResult Result;
        #region 创建窗体
        /// <summary>
        /// Values start at 1, running from Question = 1 to Information = 6. A default or zero value
        /// is not a member, so ChangeFormType sends it to its default case.
        /// </summary>
        public enum enumMsgType : int { Question = 1, Stop, Warning, OKOnly, NewMessage, Information }

        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Panel iconPanel;
        private System.Windows.Forms.PictureBox iconOK;
        private System.Windows.Forms.PictureBox iconInfo;
        private System.Windows.Forms.PictureBox iconAsk;
        private System.Windows.Forms.PictureBox iconAlert;
        private System.Windows.Forms.PictureBox iconNew;
        private System.Windows.Forms.PictureBox iconStop;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label lblInfo;
        /// <summary>
        /// 创建窗体默认类型为信息窗体＝6－Information
        /// </summary>
        /// <param name="Text">主要信息显示文字</param>
        public GarnovelMsg(string Text)
        {
            // 打开设计器生成的代码
            this.InitializeComponent();
            // This defaults to Information, so OK stays disabled and the user cannot press it
            // until the caller runs EnableButton(true).
            this.CreateMsgForm(Text, enumMsgType.Information);
        }

        /// <summary>
        /// 创建窗体
        /// </summary>
        /// <param name="Text">主要信息显示文字</param>
        /// <param name="msgType">窗口类型</param>
        public GarnovelMsg(string Text, enumMsgType msgType)
        {
            // 打开设计器生成的代码
            this.InitializeComponent();
            this.CreateMsgForm(Text, msgType);
        }

        /// <summary>
        /// 创建窗体
        /// </summary>
        /// <param name="Text">主要信息显示文字</param>
        /// <param name="Title">窗体显示标题文字</param>
        /// <param name="msgType">窗口类型</param>
        public GarnovelMsg(string Text, string Title, enumMsgType msgType)
        {
            // 打开设计器生成的代码
            this.InitializeComponent();
            this.CreateMsgForm(Text, msgType);
            // The title must be set after CreateMsgForm, which overwrites the caption with a fixed
            // string.
            this.Text = Title;
        }

        /// <summary>
        /// 创建信息文字
        /// </summary>
        /// <param name="Text">主要信息显示文字</param>
        /// <param name="msgType">窗口类型</param>
        private void CreateMsgForm(string Text, enumMsgType msgType)
        {
            // The line of spaces gives the auto-sized label a minimum width, and the added line
            // breaks pad it above and below. ChangeFormSize builds the window from this label, so
            // removing the padding shrinks the window for short messages.
            this.lblInfo.Text = "\r                                           \r" + Text + "\r\r\r";

            // This must run after the text is set, because it reads the label size that AutoSize
            // has just recomputed.
            this.ChangeFormSize();
            // This only changes visibility and enabled state, not positions. ChangeFormSize places
            // all three buttons whether they are shown or not, so the order of these two calls
            // does not affect layout.
            this.ChangeFormType(msgType);
            //改变图标的位置
            Point FormPoint = new Point(20, 30);
            // For short messages under 70 pixels tall, the icon is raised to y = 20.
            if (lblInfo.Size.Height < 70) FormPoint.Y = 20;
            // All six icons are moved to the same point, whichever of them ChangeFormType left
            // visible.
            iconNew.Location = FormPoint;
            iconAlert.Location = FormPoint;
            iconAsk.Location = FormPoint;
            iconInfo.Location = FormPoint;
            iconOK.Location = FormPoint;
            iconStop.Location = FormPoint;
            // The two constructors without a Title keep this caption. The three-argument one
            // replaces it afterwards.
            this.Text = "Garnovel Modeless Message Box.";
            this.CenterToParent();
            // Every constructor shows the window modelessly before returning. Result is only
            // filled in once a button is clicked.
            base.Show();
            // This forces a paint now, so the message is drawn before control returns to the
            // caller.
            this.Refresh();
        }
        #endregion
        #region Event Handling
        /// <summary>
        /// 所有事件处理代码
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Result is set before Close, so code that reads it when the window closes sees the
            // button's value.
            Result = DialogResult.OK;
            this.Close();
        }

        private void btnYes_Click(object sender, System.EventArgs e)
        {
            Result = DialogResult.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, System.EventArgs e)
        {
            Result = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// This touches only OK. Passing false on a Stop, Warning, OKOnly or NewMessage window
        /// disables the one visible button.
        /// </summary>
        public void EnableButton(bool Enable)
        {
            this.btnOK.Enabled = Enable;
        }

        private void ChangeFormType(enumMsgType msgType)
        {
            //隐藏所有图标
            iconNew.Visible = false;
            iconAlert.Visible = false;
            iconAsk.Visible = false;
            iconInfo.Visible = false;
            iconStop.Visible = false;
            iconOK.Visible = false;
            //隐藏所有按键
            btnYes.Visible = false;
            btnNo.Visible = false;
            btnOK.Visible = true;

            switch (msgType)
            {

                case enumMsgType.Question:
                    iconAsk.Visible = true;
                    btnYes.Visible = true;
                    btnNo.Visible = true;
                    // Question swaps OK for Yes/No, so EnableButton has no visible effect here.
                    btnOK.Visible = false;
                    break;
                case enumMsgType.Stop:
                    iconStop.Visible = true;
                    // OK starts disabled in the designer, so every OK-style type except
                    // Information must enable it here.
                    btnOK.Enabled = true;
                    break;
                case enumMsgType.Warning:
                    iconAlert.Visible = true;
                    btnOK.Enabled = true;
                    break;
                case enumMsgType.OKOnly:
                    iconOK.Visible = true;
                    btnOK.Enabled = true;
                    break;
                case enumMsgType.NewMessage:
                    iconNew.Visible = true;
                    btnOK.Enabled = true;
                    break;
                // OK starts disabled in the designer and is left disabled here. EnableButton is
                // the only way to enable it.
                case enumMsgType.Information:
                    iconInfo.Visible = true;
                    break;
                // This catches values cast from outside 1–6. It shows the OK icon while OK stays
                // disabled.
                default:
                    iconOK.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Works in two passes. First it sizes both panels to the label and drops all buttons 20
        /// pixels below the label's bottom edge. Then it sizes the window from the label and the
        /// button row, and re-centres the buttons using the window's new outer width.
        /// </summary>
        private void ChangeFormSize()
        {
            int x;				//控制窗体横坐标
            int y;				//控制窗体纵坐标
            int w;				//控制窗体宽度
            int h;				//控制窗体高度

            // lblInfo is docked to the top of infoPanel, so these coordinates are relative to the
            // panel, which itself sits at y = 0 on the form.
            x = lblInfo.Location.X;
            y = lblInfo.Location.Y;
            w = lblInfo.Size.Width;
            h = lblInfo.Size.Height;
            infoPanel.Size = new Size(w, h);
            iconPanel.Size = new Size(w, h);
            y = y + h + 20;
            // Only the vertical position matters in this pass. Each x is replaced below once the
            // window width is known.
            x = btnOK.Location.X;
            btnOK.Location = new Point(x, y);
            x = btnYes.Location.X;
            btnYes.Location = new Point(x, y);
            x = btnNo.Location.X;             //提问按钮
            btnNo.Location = new Point(x, y);
            // For example, with a 300×80 label at (0,0), the buttons go to y=100 and the window
            // becomes 380×175.
            w = lblInfo.Size.Width + 80;
            // The 75 pixels leave room for the 28-pixel button plus the title bar and borders,
            // because Size includes the non-client area.
            h = btnOK.Location.Y + 75;
            this.Size = new Size(w, h);

            //计算OK按钮新坐标并移动
            y = btnOK.Location.Y;
            // The 37 is about half the 75-pixel button width, so OK is centred: x = 190 − 37 =
            // 153.
            x = Size.Width / 2 - 37;
            btnOK.Location = new Point(x, y);
            // Yes sits 110 pixels left of centre. In the 380-wide example, x = 190 − 110 = 80.
            x = Size.Width / 2 - 110;
            y = btnYes.Location.Y;
            btnYes.Location = new Point(x, y);
            // No mirrors Yes about the centre: 380 − 80 − 75 = 225.
            x = this.Size.Width - this.btnYes.Location.X - 75;
            btnNo.Location = new Point(x, y);
        }
        #endregion
        #region 代码设置
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not when called from
            // a finalizer with disposing false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call must run in both cases so the form's own window handle and child
            // controls are freed.
            base.Dispose(disposing);
        }
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarnovelMsg));
            this.btnYes = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.iconPanel = new System.Windows.Forms.Panel();
            this.iconStop = new System.Windows.Forms.PictureBox();
            this.iconOK = new System.Windows.Forms.PictureBox();
            this.iconInfo = new System.Windows.Forms.PictureBox();
            this.iconAsk = new System.Windows.Forms.PictureBox();
            this.iconAlert = new System.Windows.Forms.PictureBox();
            this.iconNew = new System.Windows.Forms.PictureBox();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.iconPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconAsk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconNew)).BeginInit();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(120, 534);
            this.btnYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 28);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(302, 534);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(241, 533);
            this.btnNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 28);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // iconPanel
            // 
            this.iconPanel.BackColor = System.Drawing.Color.White;
            this.iconPanel.Controls.Add(this.iconStop);
            this.iconPanel.Controls.Add(this.iconOK);
            this.iconPanel.Controls.Add(this.iconInfo);
            this.iconPanel.Controls.Add(this.iconAsk);
            this.iconPanel.Controls.Add(this.iconAlert);
            this.iconPanel.Controls.Add(this.iconNew);
            this.iconPanel.Location = new System.Drawing.Point(-2, 0);
            this.iconPanel.Name = "iconPanel";
            this.iconPanel.Size = new System.Drawing.Size(123, 513);
            this.iconPanel.TabIndex = 22;
            // 
            // iconStop
            // 
            this.iconStop.Image = ((System.Drawing.Image)(resources.GetObject("iconStop.Image")));
            this.iconStop.Location = new System.Drawing.Point(29, 204);
            this.iconStop.Name = "iconStop";
            this.iconStop.Size = new System.Drawing.Size(32, 32);
            this.iconStop.TabIndex = 21;
            this.iconStop.TabStop = false;
            // 
            // iconOK
            // 
            this.iconOK.Image = ((System.Drawing.Image)(resources.GetObject("iconOK.Image")));
            this.iconOK.Location = new System.Drawing.Point(29, 167);
            this.iconOK.Name = "iconOK";
            this.iconOK.Size = new System.Drawing.Size(32, 32);
            this.iconOK.TabIndex = 21;
            this.iconOK.TabStop = false;
            this.iconOK.Visible = false;
            // 
            // iconInfo
            // 
            this.iconInfo.Image = ((System.Drawing.Image)(resources.GetObject("iconInfo.Image")));
            this.iconInfo.Location = new System.Drawing.Point(29, 130);
            this.iconInfo.Name = "iconInfo";
            this.iconInfo.Size = new System.Drawing.Size(32, 32);
            this.iconInfo.TabIndex = 21;
            this.iconInfo.TabStop = false;
            // 
            // iconAsk
            // 
            this.iconAsk.Image = ((System.Drawing.Image)(resources.GetObject("iconAsk.Image")));
            this.iconAsk.Location = new System.Drawing.Point(29, 93);
            this.iconAsk.Name = "iconAsk";
            this.iconAsk.Size = new System.Drawing.Size(32, 32);
            this.iconAsk.TabIndex = 21;
            this.iconAsk.TabStop = false;
            this.iconAsk.Visible = false;
            // 
            // iconAlert
            // 
            this.iconAlert.Image = ((System.Drawing.Image)(resources.GetObject("iconAlert.Image")));
            this.iconAlert.Location = new System.Drawing.Point(29, 56);
            this.iconAlert.Name = "iconAlert";
            this.iconAlert.Size = new System.Drawing.Size(32, 32);
            this.iconAlert.TabIndex = 21;
            this.iconAlert.TabStop = false;
            this.iconAlert.Visible = false;
            // 
            // iconNew
            // 
            this.iconNew.Image = ((System.Drawing.Image)(resources.GetObject("iconNew.Image")));
            this.iconNew.Location = new System.Drawing.Point(29, 19);
            this.iconNew.Name = "iconNew";
            this.iconNew.Size = new System.Drawing.Size(32, 32);
            this.iconNew.TabIndex = 21;
            this.iconNew.TabStop = false;
            this.iconNew.Visible = false;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.SystemColors.Menu;
            this.infoPanel.Controls.Add(this.lblInfo);
            this.infoPanel.Location = new System.Drawing.Point(76, 0);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(343, 516);
            this.infoPanel.TabIndex = 23;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.White;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.lblInfo.Size = new System.Drawing.Size(99, 13);
            this.lblInfo.TabIndex = 11;
            this.lblInfo.Text = "Infomation";
            // 
            // GarnovelMsg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(418, 586);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.iconPanel);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnYes);
            this.Font = new System.Drawing.Font("Verdana", 7.854546F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarnovelMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Demo Programm of TalreRel .NET Componet 6.x";
            this.iconPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconAsk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconNew)).EndInit();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
