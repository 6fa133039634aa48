/*
 * A dialog that shows a machine id, a current password and a new password, filled in from the
 * constructor's arguments, and hands back the edited values. The constructor stores the three
 * strings, the Load handler copies them into the text boxes, and the getters read the boxes. The
 * Save button carries DialogResult OK and the Close button carries Cancel, so callers can check
 * the result before reading the values.
 */
namespace EVTATEC
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class RalnevoMachineId : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button RalnevoClose;
		private System.Windows.Forms.Button RalnevoSave;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox MachineIdPwd;
		private System.Windows.Forms.TextBox MachineId;
		private System.Windows.Forms.TextBox MachineIdNewPwd;
		private string strIdMachine = string.Empty;
		private string strPwdMachine = string.Empty;
		private string strOldPwdMachine = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The second argument is the new password and the third is the old one; they appear only
		/// when Load runs.
		/// </summary>
		public RalnevoMachineId(string strIdMachine_, string strPwdMachine_, string strOldPwdMachine_)
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			strIdMachine = strIdMachine_;
			strPwdMachine = strPwdMachine_;
			strOldPwdMachine = strOldPwdMachine_;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

				#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RalnevoMachineId));
			this.RalnevoClose = new System.Windows.Forms.Button();
			this.RalnevoSave = new System.Windows.Forms.Button();
			this.MachineIdNewPwd = new System.Windows.Forms.TextBox();
			this.MachineIdPwd = new System.Windows.Forms.TextBox();
			this.MachineId = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// RalnevoClose
			// 
			this.RalnevoClose.AccessibleDescription = resources.GetString("RalnevoClose.AccessibleDescription");
			this.RalnevoClose.AccessibleName = resources.GetString("RalnevoClose.AccessibleName");
			this.RalnevoClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RalnevoClose.Anchor")));
			this.RalnevoClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RalnevoClose.BackgroundImage")));
			this.RalnevoClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.RalnevoClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RalnevoClose.Dock")));
			this.RalnevoClose.Enabled = ((bool)(resources.GetObject("RalnevoClose.Enabled")));
			this.RalnevoClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RalnevoClose.FlatStyle")));
			this.RalnevoClose.Font = ((System.Drawing.Font)(resources.GetObject("RalnevoClose.Font")));
			this.RalnevoClose.Image = ((System.Drawing.Image)(resources.GetObject("RalnevoClose.Image")));
			this.RalnevoClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RalnevoClose.ImageAlign")));
			this.RalnevoClose.ImageIndex = ((int)(resources.GetObject("RalnevoClose.ImageIndex")));
			this.RalnevoClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RalnevoClose.ImeMode")));
			this.RalnevoClose.Location = ((System.Drawing.Point)(resources.GetObject("RalnevoClose.Location")));
			this.RalnevoClose.Name = "RalnevoClose";
			this.RalnevoClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RalnevoClose.RightToLeft")));
			this.RalnevoClose.Size = ((System.Drawing.Size)(resources.GetObject("RalnevoClose.Size")));
			this.RalnevoClose.TabIndex = ((int)(resources.GetObject("RalnevoClose.TabIndex")));
			this.RalnevoClose.Text = resources.GetString("RalnevoClose.Text");
			this.RalnevoClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RalnevoClose.TextAlign")));
			this.RalnevoClose.Visible = ((bool)(resources.GetObject("RalnevoClose.Visible")));
			// 
			// RalnevoSave
			// 
			this.RalnevoSave.AccessibleDescription = resources.GetString("RalnevoSave.AccessibleDescription");
			this.RalnevoSave.AccessibleName = resources.GetString("RalnevoSave.AccessibleName");
			this.RalnevoSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RalnevoSave.Anchor")));
			this.RalnevoSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RalnevoSave.BackgroundImage")));
			this.RalnevoSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.RalnevoSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RalnevoSave.Dock")));
			this.RalnevoSave.Enabled = ((bool)(resources.GetObject("RalnevoSave.Enabled")));
			this.RalnevoSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RalnevoSave.FlatStyle")));
			this.RalnevoSave.Font = ((System.Drawing.Font)(resources.GetObject("RalnevoSave.Font")));
			this.RalnevoSave.Image = ((System.Drawing.Image)(resources.GetObject("RalnevoSave.Image")));
			this.RalnevoSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RalnevoSave.ImageAlign")));
			this.RalnevoSave.ImageIndex = ((int)(resources.GetObject("RalnevoSave.ImageIndex")));
			this.RalnevoSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RalnevoSave.ImeMode")));
			this.RalnevoSave.Location = ((System.Drawing.Point)(resources.GetObject("RalnevoSave.Location")));
			this.RalnevoSave.Name = "RalnevoSave";
			this.RalnevoSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RalnevoSave.RightToLeft")));
			this.RalnevoSave.Size = ((System.Drawing.Size)(resources.GetObject("RalnevoSave.Size")));
			this.RalnevoSave.TabIndex = ((int)(resources.GetObject("RalnevoSave.TabIndex")));
			this.RalnevoSave.Text = resources.GetString("RalnevoSave.Text");
			this.RalnevoSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RalnevoSave.TextAlign")));
			this.RalnevoSave.Visible = ((bool)(resources.GetObject("RalnevoSave.Visible")));
			// 
			// MachineIdNewPwd
			// 
			this.MachineIdNewPwd.AccessibleDescription = resources.GetString("MachineIdNewPwd.AccessibleDescription");
			this.MachineIdNewPwd.AccessibleName = resources.GetString("MachineIdNewPwd.AccessibleName");
			this.MachineIdNewPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MachineIdNewPwd.Anchor")));
			this.MachineIdNewPwd.AutoSize = ((bool)(resources.GetObject("MachineIdNewPwd.AutoSize")));
			this.MachineIdNewPwd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MachineIdNewPwd.BackgroundImage")));
			this.MachineIdNewPwd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MachineIdNewPwd.Dock")));
			this.MachineIdNewPwd.Enabled = ((bool)(resources.GetObject("MachineIdNewPwd.Enabled")));
			this.MachineIdNewPwd.Font = ((System.Drawing.Font)(resources.GetObject("MachineIdNewPwd.Font")));
			this.MachineIdNewPwd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MachineIdNewPwd.ImeMode")));
			this.MachineIdNewPwd.Location = ((System.Drawing.Point)(resources.GetObject("MachineIdNewPwd.Location")));
			this.MachineIdNewPwd.MaxLength = ((int)(resources.GetObject("MachineIdNewPwd.MaxLength")));
			this.MachineIdNewPwd.Multiline = ((bool)(resources.GetObject("MachineIdNewPwd.Multiline")));
			this.MachineIdNewPwd.Name = "MachineIdNewPwd";
			this.MachineIdNewPwd.PasswordChar = ((char)(resources.GetObject("MachineIdNewPwd.PasswordChar")));
			this.MachineIdNewPwd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MachineIdNewPwd.RightToLeft")));
			this.MachineIdNewPwd.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("MachineIdNewPwd.ScrollBars")));
			this.MachineIdNewPwd.Size = ((System.Drawing.Size)(resources.GetObject("MachineIdNewPwd.Size")));
			this.MachineIdNewPwd.TabIndex = ((int)(resources.GetObject("MachineIdNewPwd.TabIndex")));
			this.MachineIdNewPwd.Text = resources.GetString("MachineIdNewPwd.Text");
			this.MachineIdNewPwd.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("MachineIdNewPwd.TextAlign")));
			this.MachineIdNewPwd.Visible = ((bool)(resources.GetObject("MachineIdNewPwd.Visible")));
			this.MachineIdNewPwd.WordWrap = ((bool)(resources.GetObject("MachineIdNewPwd.WordWrap")));
			// 
			// MachineIdPwd
			// 
			this.MachineIdPwd.AccessibleDescription = resources.GetString("MachineIdPwd.AccessibleDescription");
			this.MachineIdPwd.AccessibleName = resources.GetString("MachineIdPwd.AccessibleName");
			this.MachineIdPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MachineIdPwd.Anchor")));
			this.MachineIdPwd.AutoSize = ((bool)(resources.GetObject("MachineIdPwd.AutoSize")));
			this.MachineIdPwd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MachineIdPwd.BackgroundImage")));
			this.MachineIdPwd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MachineIdPwd.Dock")));
			this.MachineIdPwd.Enabled = ((bool)(resources.GetObject("MachineIdPwd.Enabled")));
			this.MachineIdPwd.Font = ((System.Drawing.Font)(resources.GetObject("MachineIdPwd.Font")));
			this.MachineIdPwd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MachineIdPwd.ImeMode")));
			this.MachineIdPwd.Location = ((System.Drawing.Point)(resources.GetObject("MachineIdPwd.Location")));
			this.MachineIdPwd.MaxLength = ((int)(resources.GetObject("MachineIdPwd.MaxLength")));
			this.MachineIdPwd.Multiline = ((bool)(resources.GetObject("MachineIdPwd.Multiline")));
			this.MachineIdPwd.Name = "MachineIdPwd";
			this.MachineIdPwd.PasswordChar = ((char)(resources.GetObject("MachineIdPwd.PasswordChar")));
			this.MachineIdPwd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MachineIdPwd.RightToLeft")));
			this.MachineIdPwd.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("MachineIdPwd.ScrollBars")));
			this.MachineIdPwd.Size = ((System.Drawing.Size)(resources.GetObject("MachineIdPwd.Size")));
			this.MachineIdPwd.TabIndex = ((int)(resources.GetObject("MachineIdPwd.TabIndex")));
			this.MachineIdPwd.Text = resources.GetString("MachineIdPwd.Text");
			this.MachineIdPwd.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("MachineIdPwd.TextAlign")));
			this.MachineIdPwd.Visible = ((bool)(resources.GetObject("MachineIdPwd.Visible")));
			this.MachineIdPwd.WordWrap = ((bool)(resources.GetObject("MachineIdPwd.WordWrap")));
			// 
			// MachineId
			// 
			this.MachineId.AccessibleDescription = resources.GetString("MachineId.AccessibleDescription");
			this.MachineId.AccessibleName = resources.GetString("MachineId.AccessibleName");
			this.MachineId.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MachineId.Anchor")));
			this.MachineId.AutoSize = ((bool)(resources.GetObject("MachineId.AutoSize")));
			this.MachineId.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MachineId.BackgroundImage")));
			this.MachineId.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MachineId.Dock")));
			this.MachineId.Enabled = ((bool)(resources.GetObject("MachineId.Enabled")));
			this.MachineId.Font = ((System.Drawing.Font)(resources.GetObject("MachineId.Font")));
			this.MachineId.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MachineId.ImeMode")));
			this.MachineId.Location = ((System.Drawing.Point)(resources.GetObject("MachineId.Location")));
			this.MachineId.MaxLength = ((int)(resources.GetObject("MachineId.MaxLength")));
			this.MachineId.Multiline = ((bool)(resources.GetObject("MachineId.Multiline")));
			this.MachineId.Name = "MachineId";
			this.MachineId.PasswordChar = ((char)(resources.GetObject("MachineId.PasswordChar")));
			this.MachineId.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MachineId.RightToLeft")));
			this.MachineId.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("MachineId.ScrollBars")));
			this.MachineId.Size = ((System.Drawing.Size)(resources.GetObject("MachineId.Size")));
			this.MachineId.TabIndex = ((int)(resources.GetObject("MachineId.TabIndex")));
			this.MachineId.Text = resources.GetString("MachineId.Text");
			this.MachineId.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("MachineId.TextAlign")));
			this.MachineId.Visible = ((bool)(resources.GetObject("MachineId.Visible")));
			this.MachineId.WordWrap = ((bool)(resources.GetObject("MachineId.WordWrap")));
			// 
			// label6
			// 
			this.label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
			this.label6.AccessibleName = resources.GetString("label6.AccessibleName");
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
			this.label5.AccessibleName = resources.GetString("label5.AccessibleName");
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
			this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
			this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
			this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
			this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
			this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
			this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
			this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
			this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
			this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
			this.label5.Name = "label5";
			this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
			this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
			this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
			this.label5.Text = resources.GetString("label5.Text");
			this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
			this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// RalnevoMachineId
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.RalnevoClose);
			this.Controls.Add(this.RalnevoSave);
			this.Controls.Add(this.MachineIdNewPwd);
			this.Controls.Add(this.MachineIdPwd);
			this.Controls.Add(this.MachineId);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "RalnevoMachineId";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.RalnevoMachineId_Load);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// This runs after InitializeComponent, so it replaces any Text values loaded from
		/// resources.
		/// </summary>
		private void RalnevoMachineId_Load(object sender, System.EventArgs e)
		{
			MachineId.Text = strIdMachine;
			MachineIdPwd.Text = strOldPwdMachine;
			MachineIdNewPwd.Text = strPwdMachine;
		}
		public string GetMachineId()
		{
			return MachineId.Text;
		}
		public string GetMachinePwd()
		{
			// Reads the new-password box, not MachineIdPwd.
			return  MachineIdNewPwd.Text;
		}
		public string GetMachineOldPwd()
		{
			return MachineIdPwd.Text;
		}
	}
}
