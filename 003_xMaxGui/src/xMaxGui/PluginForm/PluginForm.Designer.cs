using System;
using System.Windows.Forms;

namespace xMaxGui.PluginForm
{

    partial class PluginForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginForm));
            this.ButtonClose = new System.Windows.Forms.Button();
            this.MovePlane = new System.Windows.Forms.Panel();
            this.lableTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PluginCB = new System.Windows.Forms.ComboBox();
            this.OriginPlugin = new System.Windows.Forms.ListBox();
            this.selectedPlugin = new System.Windows.Forms.ListBox();
            this.addBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.MovePlane.SuspendLayout();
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
            // MovePlane
            // 
            this.MovePlane.BackColor = System.Drawing.Color.Transparent;
            this.MovePlane.Controls.Add(this.lableTitle);
            this.MovePlane.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.MovePlane, "MovePlane");
            this.MovePlane.Name = "MovePlane";
            // 
            // lableTitle
            // 
            resources.ApplyResources(this.lableTitle, "lableTitle");
            this.lableTitle.ForeColor = System.Drawing.Color.White;
            this.lableTitle.Name = "lableTitle";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // PluginCB
            // 
            this.PluginCB.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.PluginCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PluginCB, "PluginCB");
            this.PluginCB.ForeColor = System.Drawing.Color.White;
            this.PluginCB.FormattingEnabled = true;
            this.PluginCB.Name = "PluginCB";
            // 
            // OriginPlugin
            // 
            this.OriginPlugin.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.OriginPlugin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OriginPlugin.ForeColor = System.Drawing.Color.White;
            this.OriginPlugin.FormattingEnabled = true;
            resources.ApplyResources(this.OriginPlugin, "OriginPlugin");
            this.OriginPlugin.Name = "OriginPlugin";
            // 
            // selectedPlugin
            // 
            this.selectedPlugin.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.selectedPlugin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectedPlugin.ForeColor = System.Drawing.Color.White;
            this.selectedPlugin.FormattingEnabled = true;
            resources.ApplyResources(this.selectedPlugin, "selectedPlugin");
            this.selectedPlugin.Name = "selectedPlugin";
            this.selectedPlugin.SelectedIndexChanged += new System.EventHandler(this.selectedPlugin_SelectedIndexChanged);
            // 
            // addBtn
            // 
            this.addBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.addBtn, "addBtn");
            this.addBtn.Name = "addBtn";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PluginForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.addBtn);
            this.Controls.Add(this.selectedPlugin);
            this.Controls.Add(this.OriginPlugin);
            this.Controls.Add(this.PluginCB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MovePlane);
            this.Controls.Add(this.ButtonClose);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PluginForm";
            this.Load += new System.EventHandler(this.PluginForm_Load);
            this.MovePlane.ResumeLayout(false);
            this.MovePlane.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Panel MovePlane;
        private System.Windows.Forms.Label lableTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PluginCB;
        private System.Windows.Forms.ListBox OriginPlugin;
        private System.Windows.Forms.ListBox selectedPlugin;
        private System.Windows.Forms.Button addBtn;
        private System.Windows.Forms.Button button1;
    }
}
