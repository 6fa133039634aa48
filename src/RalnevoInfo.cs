/*
 * Shows a small form that edits an agency user id and a masked password, seeded from the two
 * strings given to the constructor. The constructor only stores the strings. The Load handler
 * copies them into the boxes, and the getters read the boxes back. So the caller constructs the
 * form, shows it, checks which button closed it, and then reads the values.
 */
namespace EVTATEC
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// The agency's credentials. Read the edited values through the getters once the dialog
	/// closes. Save returns OK and Close returns Cancel.
	/// </summary>
	public class RalnevoInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button RalnevoClose;
		private System.Windows.Forms.Button RalnevoSave;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox AgencyUtilPwd;
		private System.Windows.Forms.TextBox AgencyUtilId;
		private string strAgencyUtilId = string.Empty;
		private string strAgencyUtilPwd = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public RalnevoInfo(string strAgencyUtilId_, string strAgencyUtilPwd_)
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			strAgencyUtilId = strAgencyUtilId_;
			strAgencyUtilPwd = strAgencyUtilPwd_;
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
			this.RalnevoClose = new System.Windows.Forms.Button();
			this.RalnevoSave = new System.Windows.Forms.Button();
			this.AgencyUtilPwd = new System.Windows.Forms.TextBox();
			this.AgencyUtilId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// RalnevoClose
			// 
			this.RalnevoClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.RalnevoClose.Location = new System.Drawing.Point(200, 80);
			this.RalnevoClose.Name = "RalnevoClose";
			this.RalnevoClose.Size = new System.Drawing.Size(80, 24);
			this.RalnevoClose.TabIndex = 3;
			this.RalnevoClose.Text = "&Close";
			// 
			// RalnevoSave
			// 
			this.RalnevoSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.RalnevoSave.Location = new System.Drawing.Point(110, 80);
			this.RalnevoSave.Name = "RalnevoSave";
			this.RalnevoSave.Size = new System.Drawing.Size(80, 24);
			this.RalnevoSave.TabIndex = 2;
			this.RalnevoSave.Text = "&Save";
			// 
			// AgencyUtilPwd
			// 
			this.AgencyUtilPwd.Location = new System.Drawing.Point(130, 44);
			this.AgencyUtilPwd.Name = "AgencyUtilPwd";
			this.AgencyUtilPwd.PasswordChar = '*';
			this.AgencyUtilPwd.Size = new System.Drawing.Size(150, 20);
			this.AgencyUtilPwd.TabIndex = 1;
			// 
			// AgencyUtilId
			// 
			this.AgencyUtilId.Location = new System.Drawing.Point(130, 14);
			this.AgencyUtilId.Name = "AgencyUtilId";
			this.AgencyUtilId.Size = new System.Drawing.Size(150, 20);
			this.AgencyUtilId.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "Agency password:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(115, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "Agency user id:";
			// 
			// RalnevoInfo
			// 
			this.ClientSize = new System.Drawing.Size(300, 120);
			this.Controls.Add(this.RalnevoClose);
			this.Controls.Add(this.RalnevoSave);
			this.Controls.Add(this.AgencyUtilPwd);
			this.Controls.Add(this.AgencyUtilId);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "RalnevoInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RALNEVO Agency";
			this.Load += new System.EventHandler(this.RalnevoInfo_Load);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// The controls are filled here, not in the constructor, as in RalnevoMachineId.
		/// </summary>
		private void RalnevoInfo_Load(object sender, System.EventArgs e)
		{
			AgencyUtilId.Text = strAgencyUtilId;
			AgencyUtilPwd.Text = strAgencyUtilPwd;
		}
		/// <summary>
		/// Returns the box's text, not the stored field. Before the form has loaded, this is an
		/// empty string rather than the constructor's value. After Close, it still holds whatever
		/// was typed, so check the dialog result before using it.
		/// </summary>
		public string GetAgencyUtilId()
		{
			return AgencyUtilId.Text;
		}
		public string GetAgencyUtilPwd()
		{
			return AgencyUtilPwd.Text;
		}
	}
}
