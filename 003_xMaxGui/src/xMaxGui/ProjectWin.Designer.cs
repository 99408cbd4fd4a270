namespace xMaxGui
{
    partial class ProjectWin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectWin));
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonSubmit = new System.Windows.Forms.Button();
            this.MovePlane = new System.Windows.Forms.Panel();
            this.taskGroupsComBox = new System.Windows.Forms.ComboBox();
            this.softwareCb = new System.Windows.Forms.ComboBox();
            this.MachineCb = new System.Windows.Forms.ComboBox();
            this.taskgroups = new System.Windows.Forms.Label();
            this.software = new System.Windows.Forms.Label();
            this.machine = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.MichineTypeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            this.ButtonClose.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.ButtonClose.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.ButtonClose.FlatAppearance.BorderSize = 0;
            this.ButtonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.ButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ButtonClose, "ButtonClose");
            this.ButtonClose.ForeColor = System.Drawing.Color.White;
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.UseVisualStyleBackColor = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.ButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.ButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.ButtonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.ForeColor = System.Drawing.Color.White;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonSubmit
            // 
            this.ButtonSubmit.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ButtonSubmit.BackColor = System.Drawing.Color.Transparent;
            this.ButtonSubmit.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.ButtonSubmit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.ButtonSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.ButtonSubmit, "ButtonSubmit");
            this.ButtonSubmit.ForeColor = System.Drawing.Color.White;
            this.ButtonSubmit.Name = "ButtonSubmit";
            this.ButtonSubmit.UseVisualStyleBackColor = false;
            this.ButtonSubmit.Click += new System.EventHandler(this.ButtonSubmit_Click);
            // 
            // MovePlane
            // 
            this.MovePlane.BackColor = System.Drawing.Color.Transparent;
            this.MovePlane.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.MovePlane, "MovePlane");
            this.MovePlane.Name = "MovePlane";
            this.MovePlane.Paint += new System.Windows.Forms.PaintEventHandler(this.MovePlane_Paint);
            // 
            // taskGroupsComBox
            // 
            this.taskGroupsComBox.BackColor = System.Drawing.Color.DimGray;
            this.taskGroupsComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.taskGroupsComBox, "taskGroupsComBox");
            this.taskGroupsComBox.ForeColor = System.Drawing.Color.White;
            this.taskGroupsComBox.FormattingEnabled = true;
            this.taskGroupsComBox.Name = "taskGroupsComBox";
            this.taskGroupsComBox.UseWaitCursor = true;
            // 
            // softwareCb
            // 
            this.softwareCb.BackColor = System.Drawing.Color.DimGray;
            this.softwareCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.softwareCb, "softwareCb");
            this.softwareCb.ForeColor = System.Drawing.Color.White;
            this.softwareCb.FormattingEnabled = true;
            this.softwareCb.Name = "softwareCb";
            this.softwareCb.SelectedIndexChanged += new System.EventHandler(this.softwareCb_SelectedIndexChanged);
            // 
            // MachineCb
            // 
            this.MachineCb.BackColor = System.Drawing.Color.DimGray;
            this.MachineCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.MachineCb, "MachineCb");
            this.MachineCb.ForeColor = System.Drawing.Color.White;
            this.MachineCb.FormattingEnabled = true;
            this.MachineCb.Name = "MachineCb";
            // 
            // taskgroups
            // 
            resources.ApplyResources(this.taskgroups, "taskgroups");
            this.taskgroups.Name = "taskgroups";
            this.taskgroups.Click += new System.EventHandler(this.label1_Click);
            // 
            // software
            // 
            resources.ApplyResources(this.software, "software");
            this.software.Name = "software";
            // 
            // machine
            // 
            resources.ApplyResources(this.machine, "machine");
            this.machine.Name = "machine";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Name = "label5";
            // 
            // MichineTypeBtn
            // 
            this.MichineTypeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.MichineTypeBtn.BackColor = System.Drawing.Color.Transparent;
            this.MichineTypeBtn.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.MichineTypeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.MichineTypeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.MichineTypeBtn, "MichineTypeBtn");
            this.MichineTypeBtn.ForeColor = System.Drawing.Color.White;
            this.MichineTypeBtn.Name = "MichineTypeBtn";
            this.MichineTypeBtn.UseVisualStyleBackColor = false;
            this.MichineTypeBtn.Click += new System.EventHandler(this.MichineTypeBtn_Click);
            // 
            // ProjectWin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.MichineTypeBtn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.machine);
            this.Controls.Add(this.software);
            this.Controls.Add(this.taskgroups);
            this.Controls.Add(this.MachineCb);
            this.Controls.Add(this.softwareCb);
            this.Controls.Add(this.taskGroupsComBox);
            this.Controls.Add(this.MovePlane);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSubmit);
            this.Controls.Add(this.ButtonClose);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectWin";
            this.Load += new System.EventHandler(this.ProjectWin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonSubmit;
        private System.Windows.Forms.Panel MovePlane;
        private System.Windows.Forms.ComboBox taskGroupsComBox;
        private System.Windows.Forms.ComboBox softwareCb;
        private System.Windows.Forms.ComboBox MachineCb;
        private System.Windows.Forms.Label taskgroups;
        private System.Windows.Forms.Label software;
        private System.Windows.Forms.Label machine;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button MichineTypeBtn;
    }
}
