/*
 * Shows a fixed-size About dialog. Its labels are filled from the running assembly's title and
 * version, and one OK button both accepts and cancels it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace I_7565_FD_Utility
{
    public partial class AboutBox : Form
    {
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnOK;

        public AboutBox()
        {
            // The labels must be created before the constructor sets their text.
            InitializeComponent();

            // Name and version come from the assembly, so they follow the project file.
            Assembly asm = Assembly.GetExecutingAssembly();
            object[] titles = asm.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            // Uses the assembly name when no AssemblyTitle attribute is present.
            lblProductName.Text = (titles.Length > 0) ? ((AssemblyTitleAttribute)titles[0]).Title : asm.GetName().Name;
            lblVersion.Text = String.Format("Version {0}", asm.GetName().Version);
        }

        private void InitializeComponent()
        {
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(20, 20);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(260, 20);
            this.lblProductName.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(20, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(260, 20);
            this.lblVersion.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(205, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(300, 124);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
