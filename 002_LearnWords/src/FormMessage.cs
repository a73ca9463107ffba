/*
 * Shows showinfo in a small topmost window that closes itself after showtime seconds while
 * autoclose is true. Callers set these fields before Show, because Load reads them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LearnWords
{
	/// <summary>
	/// 弹出式提示小窗，缺省在 showtime 秒后自动关闭。
	/// </summary>
	public class FormMessage : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Timer timerClose;
		public string showinfo = "";
		public int showtime = 3;        //自动关闭前显示的秒数
		public bool autoclose = true;

		public FormMessage()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelInfo = new System.Windows.Forms.Label();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerClose
			// 
			this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
			// 
			// FormMessage
			// 
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(300, 80);
			this.Controls.Add(this.labelInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormMessage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Program.appname;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FormMessage_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void FormMessage_Load(object sender, System.EventArgs e)
		{
			labelInfo.Text = showinfo;
			labelInfo.Refresh();
			// showtime 0 or autoclose false leaves the window open until the user closes it;
			// showtime 3 gives a 3000 ms interval.
			if (autoclose && showtime > 0)
			{
				timerClose.Interval = showtime * 1000;
				timerClose.Start();
			}
		}

		private void timerClose_Tick(object sender, System.EventArgs e)
		{
			timerClose.Stop();
			this.Close();
		}
	}
}
