namespace xMaxGui
{
    partial class FormBack
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBack));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LabResolution = new System.Windows.Forms.Label();
            this.LabParameter = new System.Windows.Forms.Label();
            this.LabMultiply = new System.Windows.Forms.Label();
            this.LabSequence = new System.Windows.Forms.Label();
            this.GlobalFrames = new System.Windows.Forms.TextBox();
            this.TextBoxPFrame = new System.Windows.Forms.TextBox();
            this.LabPriorityFrame = new System.Windows.Forms.Label();
            this.TextBoxSuFrame = new System.Windows.Forms.TextBox();
            this.LabSubtasks = new System.Windows.Forms.Label();
            this.ButtonAllApplication = new System.Windows.Forms.Button();
            this.LabParameterTwo = new System.Windows.Forms.Label();
            this.LabOutPut = new System.Windows.Forms.Label();
            this.TextBoxFileName = new System.Windows.Forms.TextBox();
            this.ComboBoxFormat = new System.Windows.Forms.ComboBox();
            this.RadioButtonSettingOne = new System.Windows.Forms.RadioButton();
            this.RadioButtonSettingTwo = new System.Windows.Forms.RadioButton();
            this.ButtonSubmit = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.LabelTitle = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.MainGridView = new System.Windows.Forms.DataGridView();
            this.ratio = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PriorityFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MovePlane = new System.Windows.Forms.Panel();
            this.GlobalWidthEditBox = new System.Windows.Forms.TextBox();
            this.GlobalHightEditBox = new System.Windows.Forms.TextBox();
            this.RadioButtonSixteen = new System.Windows.Forms.RadioButton();
            this.RadioButtonNine = new System.Windows.Forms.RadioButton();
            this.RadioButtonFour = new System.Windows.Forms.RadioButton();
            this.CheckBoxBlock = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.VRGiSetting = new System.Windows.Forms.Label();
            this.VRGiSettingCB = new System.Windows.Forms.ComboBox();
            this.VRPlane = new System.Windows.Forms.Panel();
            this.VRGiSettingModeLab = new System.Windows.Forms.Label();
            this.VRRaitPlane = new System.Windows.Forms.Panel();
            this.GIStepFrame = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.VRGIRate2 = new System.Windows.Forms.TextBox();
            this.VRGIRate1 = new System.Windows.Forms.TextBox();
            this.VRRati1 = new System.Windows.Forms.Button();
            this.VRRati4 = new System.Windows.Forms.Button();
            this.VRRatiLab = new System.Windows.Forms.Label();
            this.VRRati2 = new System.Windows.Forms.Button();
            this.VRRati3 = new System.Windows.Forms.Button();
            this.VRPathPlane = new System.Windows.Forms.Panel();
            this.selectGIPath = new System.Windows.Forms.Button();
            this.GIPathtextBox = new System.Windows.Forms.TextBox();
            this.GIPathLab = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.camerasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Plugin_Software_Text = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pluginSoftwareLab = new System.Windows.Forms.Label();
            this.pluginModifyBtn = new System.Windows.Forms.Button();
            this.Plugin_ListBox = new System.Windows.Forms.ListBox();
            this.Plugin_Plane = new System.Windows.Forms.Panel();
            this.selectedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.partDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.framesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partsItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataFormMaxBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).BeginInit();
            this.MovePlane.SuspendLayout();
            this.VRPlane.SuspendLayout();
            this.VRRaitPlane.SuspendLayout();
            this.VRPathPlane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.camerasBindingSource)).BeginInit();
            this.Plugin_Plane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partsItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFormMaxBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // LabResolution
            // 
            resources.ApplyResources(this.LabResolution, "LabResolution");
            this.LabResolution.BackColor = System.Drawing.Color.Transparent;
            this.LabResolution.ForeColor = System.Drawing.Color.White;
            this.LabResolution.Name = "LabResolution";
            this.LabResolution.Click += new System.EventHandler(this.LabResolution_Click);
            // 
            // LabParameter
            // 
            resources.ApplyResources(this.LabParameter, "LabParameter");
            this.LabParameter.BackColor = System.Drawing.Color.Transparent;
            this.LabParameter.ForeColor = System.Drawing.Color.White;
            this.LabParameter.Name = "LabParameter";
            this.LabParameter.Click += new System.EventHandler(this.label2_Click);
            // 
            // LabMultiply
            // 
            resources.ApplyResources(this.LabMultiply, "LabMultiply");
            this.LabMultiply.BackColor = System.Drawing.Color.Transparent;
            this.LabMultiply.ForeColor = System.Drawing.Color.White;
            this.LabMultiply.Name = "LabMultiply";
            // 
            // LabSequence
            // 
            resources.ApplyResources(this.LabSequence, "LabSequence");
            this.LabSequence.BackColor = System.Drawing.Color.Transparent;
            this.LabSequence.ForeColor = System.Drawing.Color.White;
            this.LabSequence.Name = "LabSequence";
            // 
            // GlobalFrames
            // 
            this.GlobalFrames.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.GlobalFrames, "GlobalFrames");
            this.GlobalFrames.ForeColor = System.Drawing.Color.White;
            this.GlobalFrames.Name = "GlobalFrames";
            // 
            // TextBoxPFrame
            // 
            this.TextBoxPFrame.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.TextBoxPFrame, "TextBoxPFrame");
            this.TextBoxPFrame.ForeColor = System.Drawing.Color.White;
            this.TextBoxPFrame.Name = "TextBoxPFrame";
            // 
            // LabPriorityFrame
            // 
            resources.ApplyResources(this.LabPriorityFrame, "LabPriorityFrame");
            this.LabPriorityFrame.BackColor = System.Drawing.Color.Transparent;
            this.LabPriorityFrame.ForeColor = System.Drawing.Color.White;
            this.LabPriorityFrame.Name = "LabPriorityFrame";
            // 
            // TextBoxSuFrame
            // 
            this.TextBoxSuFrame.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.TextBoxSuFrame, "TextBoxSuFrame");
            this.TextBoxSuFrame.ForeColor = System.Drawing.Color.White;
            this.TextBoxSuFrame.Name = "TextBoxSuFrame";
            // 
            // LabSubtasks
            // 
            resources.ApplyResources(this.LabSubtasks, "LabSubtasks");
            this.LabSubtasks.BackColor = System.Drawing.Color.Transparent;
            this.LabSubtasks.ForeColor = System.Drawing.Color.White;
            this.LabSubtasks.Name = "LabSubtasks";
            // 
            // ButtonAllApplication
            // 
            this.ButtonAllApplication.BackColor = System.Drawing.Color.Transparent;
            this.ButtonAllApplication.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.ButtonAllApplication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.ButtonAllApplication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.ButtonAllApplication, "ButtonAllApplication");
            this.ButtonAllApplication.ForeColor = System.Drawing.Color.White;
            this.ButtonAllApplication.Name = "ButtonAllApplication";
            this.ButtonAllApplication.UseVisualStyleBackColor = false;
            this.ButtonAllApplication.Click += new System.EventHandler(this.ButtonAllApplication_Click);
            // 
            // LabParameterTwo
            // 
            resources.ApplyResources(this.LabParameterTwo, "LabParameterTwo");
            this.LabParameterTwo.BackColor = System.Drawing.Color.Transparent;
            this.LabParameterTwo.ForeColor = System.Drawing.Color.White;
            this.LabParameterTwo.Name = "LabParameterTwo";
            // 
            // LabOutPut
            // 
            resources.ApplyResources(this.LabOutPut, "LabOutPut");
            this.LabOutPut.BackColor = System.Drawing.Color.Transparent;
            this.LabOutPut.ForeColor = System.Drawing.Color.White;
            this.LabOutPut.Name = "LabOutPut";
            // 
            // TextBoxFileName
            // 
            this.TextBoxFileName.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TextBoxFileName.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.TextBoxFileName, "TextBoxFileName");
            this.TextBoxFileName.ForeColor = System.Drawing.Color.White;
            this.TextBoxFileName.Name = "TextBoxFileName";
            // 
            // ComboBoxFormat
            // 
            this.ComboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ComboBoxFormat, "ComboBoxFormat");
            this.ComboBoxFormat.FormattingEnabled = true;
            this.ComboBoxFormat.Items.AddRange(new object[] {
            resources.GetString("ComboBoxFormat.Items"),
            resources.GetString("ComboBoxFormat.Items1"),
            resources.GetString("ComboBoxFormat.Items2"),
            resources.GetString("ComboBoxFormat.Items3"),
            resources.GetString("ComboBoxFormat.Items4"),
            resources.GetString("ComboBoxFormat.Items5"),
            resources.GetString("ComboBoxFormat.Items6"),
            resources.GetString("ComboBoxFormat.Items7")});
            this.ComboBoxFormat.Name = "ComboBoxFormat";
            // 
            // RadioButtonSettingOne
            // 
            this.RadioButtonSettingOne.AutoCheck = false;
            resources.ApplyResources(this.RadioButtonSettingOne, "RadioButtonSettingOne");
            this.RadioButtonSettingOne.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonSettingOne.ForeColor = System.Drawing.Color.White;
            this.RadioButtonSettingOne.Name = "RadioButtonSettingOne";
            this.RadioButtonSettingOne.UseVisualStyleBackColor = false;
            this.RadioButtonSettingOne.CheckedChanged += new System.EventHandler(this.RadioButtonSettingOne_CheckedChanged);
            // 
            // RadioButtonSettingTwo
            // 
            this.RadioButtonSettingTwo.AutoCheck = false;
            resources.ApplyResources(this.RadioButtonSettingTwo, "RadioButtonSettingTwo");
            this.RadioButtonSettingTwo.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonSettingTwo.Checked = true;
            this.RadioButtonSettingTwo.ForeColor = System.Drawing.Color.White;
            this.RadioButtonSettingTwo.Name = "RadioButtonSettingTwo";
            this.RadioButtonSettingTwo.UseVisualStyleBackColor = false;
            this.RadioButtonSettingTwo.CheckedChanged += new System.EventHandler(this.RadioButtonSettingTwo_CheckedChanged);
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
            // LabelTitle
            // 
            resources.ApplyResources(this.LabelTitle, "LabelTitle");
            this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelTitle.ForeColor = System.Drawing.Color.White;
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Click += new System.EventHandler(this.label1_Click);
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
            // MainGridView
            // 
            this.MainGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            this.MainGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.MainGridView.AutoGenerateColumns = false;
            this.MainGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MainGridView.BackgroundColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.MainGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MainGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.MainGridView, "MainGridView");
            this.MainGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedDataGridViewTextBoxColumn,
            this.partDataGridViewTextBoxColumn,
            this.widthDataGridViewTextBoxColumn,
            this.heightDataGridViewTextBoxColumn,
            this.ratio,
            this.framesDataGridViewTextBoxColumn,
            this.PriorityFrame,
            this.subFrame});
            this.MainGridView.DataSource = this.partsItemBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.MainGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.MainGridView.EnableHeadersVisualStyles = false;
            this.MainGridView.GridColor = System.Drawing.Color.DarkGray;
            this.MainGridView.MultiSelect = false;
            this.MainGridView.Name = "MainGridView";
            this.MainGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.MainGridView.RowHeadersVisible = false;
            this.MainGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.MainGridView.RowTemplate.Height = 23;
            this.MainGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // ratio
            // 
            this.ratio.FillWeight = 17F;
            resources.ApplyResources(this.ratio, "ratio");
            this.ratio.Name = "ratio";
            this.ratio.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // PriorityFrame
            // 
            this.PriorityFrame.DataPropertyName = "keyFrames";
            this.PriorityFrame.FillWeight = 93.88806F;
            resources.ApplyResources(this.PriorityFrame, "PriorityFrame");
            this.PriorityFrame.MaxInputLength = 100;
            this.PriorityFrame.Name = "PriorityFrame";
            // 
            // subFrame
            // 
            this.subFrame.DataPropertyName = "subFrame";
            dataGridViewCellStyle4.NullValue = "1";
            this.subFrame.DefaultCellStyle = dataGridViewCellStyle4;
            this.subFrame.FillWeight = 93.88806F;
            resources.ApplyResources(this.subFrame, "subFrame");
            this.subFrame.MaxInputLength = 4;
            this.subFrame.Name = "subFrame";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 93.88806F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 93.88806F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // MovePlane
            // 
            this.MovePlane.BackColor = System.Drawing.Color.Transparent;
            this.MovePlane.Controls.Add(this.LabelTitle);
            this.MovePlane.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.MovePlane, "MovePlane");
            this.MovePlane.Name = "MovePlane";
            // 
            // GlobalWidthEditBox
            // 
            this.GlobalWidthEditBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.GlobalWidthEditBox, "GlobalWidthEditBox");
            this.GlobalWidthEditBox.ForeColor = System.Drawing.Color.White;
            this.GlobalWidthEditBox.Name = "GlobalWidthEditBox";
            this.GlobalWidthEditBox.TextChanged += new System.EventHandler(this.textBox1_TextChanged_1);
            // 
            // GlobalHightEditBox
            // 
            this.GlobalHightEditBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.GlobalHightEditBox, "GlobalHightEditBox");
            this.GlobalHightEditBox.ForeColor = System.Drawing.Color.White;
            this.GlobalHightEditBox.Name = "GlobalHightEditBox";
            this.GlobalHightEditBox.TextChanged += new System.EventHandler(this.GlobalHightEditBox_TextChanged);
            // 
            // RadioButtonSixteen
            // 
            this.RadioButtonSixteen.AutoCheck = false;
            resources.ApplyResources(this.RadioButtonSixteen, "RadioButtonSixteen");
            this.RadioButtonSixteen.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonSixteen.ForeColor = System.Drawing.Color.White;
            this.RadioButtonSixteen.Name = "RadioButtonSixteen";
            this.RadioButtonSixteen.UseVisualStyleBackColor = false;
            // 
            // RadioButtonNine
            // 
            this.RadioButtonNine.AutoCheck = false;
            resources.ApplyResources(this.RadioButtonNine, "RadioButtonNine");
            this.RadioButtonNine.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonNine.ForeColor = System.Drawing.Color.Transparent;
            this.RadioButtonNine.Name = "RadioButtonNine";
            this.RadioButtonNine.UseVisualStyleBackColor = false;
            // 
            // RadioButtonFour
            // 
            this.RadioButtonFour.AutoCheck = false;
            resources.ApplyResources(this.RadioButtonFour, "RadioButtonFour");
            this.RadioButtonFour.BackColor = System.Drawing.Color.Transparent;
            this.RadioButtonFour.Checked = true;
            this.RadioButtonFour.ForeColor = System.Drawing.Color.White;
            this.RadioButtonFour.Name = "RadioButtonFour";
            this.RadioButtonFour.UseVisualStyleBackColor = false;
            // 
            // CheckBoxBlock
            // 
            resources.ApplyResources(this.CheckBoxBlock, "CheckBoxBlock");
            this.CheckBoxBlock.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxBlock.ForeColor = System.Drawing.Color.Transparent;
            this.CheckBoxBlock.Name = "CheckBoxBlock";
            this.CheckBoxBlock.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.ForeColor = System.Drawing.Color.GhostWhite;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.ForeColor = System.Drawing.Color.GhostWhite;
            this.label2.Name = "label2";
            // 
            // VRGiSetting
            // 
            resources.ApplyResources(this.VRGiSetting, "VRGiSetting");
            this.VRGiSetting.ForeColor = System.Drawing.Color.White;
            this.VRGiSetting.Name = "VRGiSetting";
            // 
            // VRGiSettingCB
            // 
            this.VRGiSettingCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VRGiSettingCB.FormattingEnabled = true;
            this.VRGiSettingCB.Items.AddRange(new object[] {
            resources.GetString("VRGiSettingCB.Items"),
            resources.GetString("VRGiSettingCB.Items1"),
            resources.GetString("VRGiSettingCB.Items2"),
            resources.GetString("VRGiSettingCB.Items3"),
            resources.GetString("VRGiSettingCB.Items4"),
            resources.GetString("VRGiSettingCB.Items5"),
            resources.GetString("VRGiSettingCB.Items6"),
            resources.GetString("VRGiSettingCB.Items7")});
            resources.ApplyResources(this.VRGiSettingCB, "VRGiSettingCB");
            this.VRGiSettingCB.Name = "VRGiSettingCB";
            // 
            // VRPlane
            // 
            this.VRPlane.Controls.Add(this.VRGiSettingModeLab);
            this.VRPlane.Controls.Add(this.VRGiSettingCB);
            this.VRPlane.Controls.Add(this.VRGiSetting);
            this.VRPlane.Controls.Add(this.VRRaitPlane);
            this.VRPlane.Controls.Add(this.VRPathPlane);
            resources.ApplyResources(this.VRPlane, "VRPlane");
            this.VRPlane.Name = "VRPlane";
            // 
            // VRGiSettingModeLab
            // 
            resources.ApplyResources(this.VRGiSettingModeLab, "VRGiSettingModeLab");
            this.VRGiSettingModeLab.ForeColor = System.Drawing.Color.White;
            this.VRGiSettingModeLab.Name = "VRGiSettingModeLab";
            // 
            // VRRaitPlane
            // 
            this.VRRaitPlane.Controls.Add(this.GIStepFrame);
            this.VRRaitPlane.Controls.Add(this.label4);
            this.VRRaitPlane.Controls.Add(this.label3);
            this.VRRaitPlane.Controls.Add(this.VRGIRate2);
            this.VRRaitPlane.Controls.Add(this.VRGIRate1);
            this.VRRaitPlane.Controls.Add(this.VRRati1);
            this.VRRaitPlane.Controls.Add(this.VRRati4);
            this.VRRaitPlane.Controls.Add(this.VRRatiLab);
            this.VRRaitPlane.Controls.Add(this.VRRati2);
            this.VRRaitPlane.Controls.Add(this.VRRati3);
            resources.ApplyResources(this.VRRaitPlane, "VRRaitPlane");
            this.VRRaitPlane.Name = "VRRaitPlane";
            // 
            // GIStepFrame
            // 
            this.GIStepFrame.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.GIStepFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GIStepFrame.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.GIStepFrame, "GIStepFrame");
            this.GIStepFrame.Name = "GIStepFrame";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // VRGIRate2
            // 
            this.VRGIRate2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.VRGIRate2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VRGIRate2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.VRGIRate2, "VRGIRate2");
            this.VRGIRate2.Name = "VRGIRate2";
            // 
            // VRGIRate1
            // 
            this.VRGIRate1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.VRGIRate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VRGIRate1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.VRGIRate1, "VRGIRate1");
            this.VRGIRate1.Name = "VRGIRate1";
            // 
            // VRRati1
            // 
            this.VRRati1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.VRRati1.BackColor = System.Drawing.Color.Transparent;
            this.VRRati1.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.VRRati1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.VRRati1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.VRRati1, "VRRati1");
            this.VRRati1.ForeColor = System.Drawing.Color.White;
            this.VRRati1.Name = "VRRati1";
            this.VRRati1.UseVisualStyleBackColor = false;
            this.VRRati1.Click += new System.EventHandler(this.VRRati1_Click);
            // 
            // VRRati4
            // 
            this.VRRati4.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.VRRati4.BackColor = System.Drawing.Color.Transparent;
            this.VRRati4.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.VRRati4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.VRRati4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.VRRati4, "VRRati4");
            this.VRRati4.ForeColor = System.Drawing.Color.White;
            this.VRRati4.Name = "VRRati4";
            this.VRRati4.UseVisualStyleBackColor = false;
            this.VRRati4.Click += new System.EventHandler(this.VRRati4_Click);
            // 
            // VRRatiLab
            // 
            resources.ApplyResources(this.VRRatiLab, "VRRatiLab");
            this.VRRatiLab.ForeColor = System.Drawing.Color.White;
            this.VRRatiLab.Name = "VRRatiLab";
            // 
            // VRRati2
            // 
            this.VRRati2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.VRRati2.BackColor = System.Drawing.Color.Transparent;
            this.VRRati2.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.VRRati2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.VRRati2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.VRRati2, "VRRati2");
            this.VRRati2.ForeColor = System.Drawing.Color.White;
            this.VRRati2.Name = "VRRati2";
            this.VRRati2.UseVisualStyleBackColor = false;
            this.VRRati2.Click += new System.EventHandler(this.VRRati2_Click);
            // 
            // VRRati3
            // 
            this.VRRati3.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.VRRati3.BackColor = System.Drawing.Color.Transparent;
            this.VRRati3.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.VRRati3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.VRRati3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.VRRati3, "VRRati3");
            this.VRRati3.ForeColor = System.Drawing.Color.White;
            this.VRRati3.Name = "VRRati3";
            this.VRRati3.UseVisualStyleBackColor = false;
            this.VRRati3.Click += new System.EventHandler(this.VRRati3_Click);
            // 
            // VRPathPlane
            // 
            this.VRPathPlane.Controls.Add(this.selectGIPath);
            this.VRPathPlane.Controls.Add(this.GIPathtextBox);
            this.VRPathPlane.Controls.Add(this.GIPathLab);
            resources.ApplyResources(this.VRPathPlane, "VRPathPlane");
            this.VRPathPlane.Name = "VRPathPlane";
            // 
            // selectGIPath
            // 
            this.selectGIPath.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.selectGIPath.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.selectGIPath, "selectGIPath");
            this.selectGIPath.ForeColor = System.Drawing.Color.White;
            this.selectGIPath.Name = "selectGIPath";
            this.selectGIPath.UseVisualStyleBackColor = false;
            this.selectGIPath.Click += new System.EventHandler(this.selectGIPath_Click);
            // 
            // GIPathtextBox
            // 
            this.GIPathtextBox.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.GIPathtextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.GIPathtextBox.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.GIPathtextBox, "GIPathtextBox");
            this.GIPathtextBox.Name = "GIPathtextBox";
            // 
            // GIPathLab
            // 
            resources.ApplyResources(this.GIPathLab, "GIPathLab");
            this.GIPathLab.ForeColor = System.Drawing.Color.White;
            this.GIPathLab.Name = "GIPathLab";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Name = "label5";
            // 
            // camerasBindingSource
            // 
            this.camerasBindingSource.DataMember = "cameras";
            this.camerasBindingSource.DataSource = this.partsItemBindingSource;
            // 
            // Plugin_Software_Text
            // 
            this.Plugin_Software_Text.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Plugin_Software_Text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.Plugin_Software_Text, "Plugin_Software_Text");
            this.Plugin_Software_Text.ForeColor = System.Drawing.Color.White;
            this.Plugin_Software_Text.Name = "Plugin_Software_Text";
            this.Plugin_Software_Text.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // pluginSoftwareLab
            // 
            resources.ApplyResources(this.pluginSoftwareLab, "pluginSoftwareLab");
            this.pluginSoftwareLab.ForeColor = System.Drawing.Color.White;
            this.pluginSoftwareLab.Name = "pluginSoftwareLab";
            // 
            // pluginModifyBtn
            // 
            this.pluginModifyBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.pluginModifyBtn.BackColor = System.Drawing.Color.Transparent;
            this.pluginModifyBtn.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.pluginModifyBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.pluginModifyBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.pluginModifyBtn, "pluginModifyBtn");
            this.pluginModifyBtn.ForeColor = System.Drawing.Color.White;
            this.pluginModifyBtn.Name = "pluginModifyBtn";
            this.pluginModifyBtn.UseVisualStyleBackColor = false;
            this.pluginModifyBtn.Click += new System.EventHandler(this.pluginModifyBtn_Click);
            // 
            // Plugin_ListBox
            // 
            this.Plugin_ListBox.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Plugin_ListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.Plugin_ListBox, "Plugin_ListBox");
            this.Plugin_ListBox.ForeColor = System.Drawing.SystemColors.Window;
            this.Plugin_ListBox.FormattingEnabled = true;
            this.Plugin_ListBox.Items.AddRange(new object[] {
            resources.GetString("Plugin_ListBox.Items"),
            resources.GetString("Plugin_ListBox.Items1"),
            resources.GetString("Plugin_ListBox.Items2"),
            resources.GetString("Plugin_ListBox.Items3"),
            resources.GetString("Plugin_ListBox.Items4"),
            resources.GetString("Plugin_ListBox.Items5"),
            resources.GetString("Plugin_ListBox.Items6"),
            resources.GetString("Plugin_ListBox.Items7")});
            this.Plugin_ListBox.Name = "Plugin_ListBox";
            // 
            // Plugin_Plane
            // 
            this.Plugin_Plane.Controls.Add(this.Plugin_ListBox);
            this.Plugin_Plane.Controls.Add(this.pluginSoftwareLab);
            this.Plugin_Plane.Controls.Add(this.pluginModifyBtn);
            this.Plugin_Plane.Controls.Add(this.label6);
            this.Plugin_Plane.Controls.Add(this.Plugin_Software_Text);
            resources.ApplyResources(this.Plugin_Plane, "Plugin_Plane");
            this.Plugin_Plane.ForeColor = System.Drawing.Color.White;
            this.Plugin_Plane.Name = "Plugin_Plane";
            // 
            // selectedDataGridViewTextBoxColumn
            // 
            this.selectedDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.selectedDataGridViewTextBoxColumn.DataPropertyName = "selected";
            this.selectedDataGridViewTextBoxColumn.FalseValue = "0";
            this.selectedDataGridViewTextBoxColumn.FillWeight = 15.96097F;
            resources.ApplyResources(this.selectedDataGridViewTextBoxColumn, "selectedDataGridViewTextBoxColumn");
            this.selectedDataGridViewTextBoxColumn.Name = "selectedDataGridViewTextBoxColumn";
            this.selectedDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.selectedDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.selectedDataGridViewTextBoxColumn.TrueValue = "1";
            // 
            // partDataGridViewTextBoxColumn
            // 
            this.partDataGridViewTextBoxColumn.DataPropertyName = "part";
            this.partDataGridViewTextBoxColumn.FillWeight = 122F;
            resources.ApplyResources(this.partDataGridViewTextBoxColumn, "partDataGridViewTextBoxColumn");
            this.partDataGridViewTextBoxColumn.Name = "partDataGridViewTextBoxColumn";
            this.partDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // widthDataGridViewTextBoxColumn
            // 
            this.widthDataGridViewTextBoxColumn.DataPropertyName = "width";
            dataGridViewCellStyle5.Format = "0";
            dataGridViewCellStyle5.NullValue = "1000";
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.DeepSkyBlue;
            this.widthDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.widthDataGridViewTextBoxColumn.FillWeight = 93.88806F;
            resources.ApplyResources(this.widthDataGridViewTextBoxColumn, "widthDataGridViewTextBoxColumn");
            this.widthDataGridViewTextBoxColumn.MaxInputLength = 5;
            this.widthDataGridViewTextBoxColumn.Name = "widthDataGridViewTextBoxColumn";
            this.widthDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // heightDataGridViewTextBoxColumn
            // 
            this.heightDataGridViewTextBoxColumn.DataPropertyName = "height";
            dataGridViewCellStyle6.Format = "0";
            dataGridViewCellStyle6.NullValue = "10";
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.DeepSkyBlue;
            this.heightDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.heightDataGridViewTextBoxColumn.FillWeight = 93.88806F;
            resources.ApplyResources(this.heightDataGridViewTextBoxColumn, "heightDataGridViewTextBoxColumn");
            this.heightDataGridViewTextBoxColumn.MaxInputLength = 5;
            this.heightDataGridViewTextBoxColumn.Name = "heightDataGridViewTextBoxColumn";
            this.heightDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // framesDataGridViewTextBoxColumn
            // 
            this.framesDataGridViewTextBoxColumn.DataPropertyName = "frames";
            this.framesDataGridViewTextBoxColumn.FillWeight = 93.88806F;
            resources.ApplyResources(this.framesDataGridViewTextBoxColumn, "framesDataGridViewTextBoxColumn");
            this.framesDataGridViewTextBoxColumn.Name = "framesDataGridViewTextBoxColumn";
            // 
            // partsItemBindingSource
            // 
            this.partsItemBindingSource.DataSource = typeof(PartsItem);
            // 
            // dataFormMaxBindingSource
            // 
            this.dataFormMaxBindingSource.DataSource = typeof(DataFormMax);
            // 
            // FormBack
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.Plugin_Plane);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.VRPlane);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RadioButtonSettingOne);
            this.Controls.Add(this.CheckBoxBlock);
            this.Controls.Add(this.RadioButtonSettingTwo);
            this.Controls.Add(this.RadioButtonFour);
            this.Controls.Add(this.RadioButtonNine);
            this.Controls.Add(this.RadioButtonSixteen);
            this.Controls.Add(this.GlobalHightEditBox);
            this.Controls.Add(this.GlobalWidthEditBox);
            this.Controls.Add(this.MovePlane);
            this.Controls.Add(this.MainGridView);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSubmit);
            this.Controls.Add(this.ComboBoxFormat);
            this.Controls.Add(this.TextBoxFileName);
            this.Controls.Add(this.LabOutPut);
            this.Controls.Add(this.LabParameterTwo);
            this.Controls.Add(this.ButtonAllApplication);
            this.Controls.Add(this.TextBoxSuFrame);
            this.Controls.Add(this.LabSubtasks);
            this.Controls.Add(this.TextBoxPFrame);
            this.Controls.Add(this.LabPriorityFrame);
            this.Controls.Add(this.GlobalFrames);
            this.Controls.Add(this.LabMultiply);
            this.Controls.Add(this.LabParameter);
            this.Controls.Add(this.LabResolution);
            this.Controls.Add(this.LabSequence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBack";
            this.Load += new System.EventHandler(this.FormBack_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).EndInit();
            this.MovePlane.ResumeLayout(false);
            this.MovePlane.PerformLayout();
            this.VRPlane.ResumeLayout(false);
            this.VRPlane.PerformLayout();
            this.VRRaitPlane.ResumeLayout(false);
            this.VRRaitPlane.PerformLayout();
            this.VRPathPlane.ResumeLayout(false);
            this.VRPathPlane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.camerasBindingSource)).EndInit();
            this.Plugin_Plane.ResumeLayout(false);
            this.Plugin_Plane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partsItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFormMaxBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LabResolution;
        private System.Windows.Forms.Label LabParameter;
        private System.Windows.Forms.Label LabMultiply;
        private System.Windows.Forms.Label LabSequence;
        private System.Windows.Forms.TextBox GlobalFrames;
        private System.Windows.Forms.TextBox TextBoxPFrame;
        private System.Windows.Forms.Label LabPriorityFrame;
        private System.Windows.Forms.TextBox TextBoxSuFrame;
        private System.Windows.Forms.Label LabSubtasks;
        private System.Windows.Forms.Button ButtonAllApplication;
        private System.Windows.Forms.Label LabParameterTwo;
        private System.Windows.Forms.Label LabOutPut;
        private System.Windows.Forms.TextBox TextBoxFileName;
        private System.Windows.Forms.ComboBox ComboBoxFormat;
        private System.Windows.Forms.RadioButton RadioButtonSettingOne;
        private System.Windows.Forms.RadioButton RadioButtonSettingTwo;
        private System.Windows.Forms.Button ButtonSubmit;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.DataGridView MainGridView;
        private System.Windows.Forms.BindingSource dataFormMaxBindingSource;
        private System.Windows.Forms.BindingSource partsItemBindingSource;
        private System.Windows.Forms.BindingSource camerasBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Panel MovePlane;
        private System.Windows.Forms.TextBox GlobalWidthEditBox;
        private System.Windows.Forms.TextBox GlobalHightEditBox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ratio;
        private System.Windows.Forms.DataGridViewTextBoxColumn framesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriorityFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn subFrame;
        private System.Windows.Forms.RadioButton RadioButtonSixteen;
        private System.Windows.Forms.RadioButton RadioButtonNine;
        private System.Windows.Forms.RadioButton RadioButtonFour;
        private System.Windows.Forms.CheckBox CheckBoxBlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label VRGiSetting;
        private System.Windows.Forms.ComboBox VRGiSettingCB;
        private System.Windows.Forms.Panel VRPlane;
        private System.Windows.Forms.Label VRGiSettingModeLab;
        private System.Windows.Forms.Button VRRati4;
        private System.Windows.Forms.Button VRRati3;
        private System.Windows.Forms.Button VRRati2;
        private System.Windows.Forms.Button VRRati1;
        private System.Windows.Forms.Label VRRatiLab;
        private System.Windows.Forms.Label GIPathLab;
        private System.Windows.Forms.Panel VRPathPlane;
        private System.Windows.Forms.Panel VRRaitPlane;
        private System.Windows.Forms.TextBox GIPathtextBox;
        private System.Windows.Forms.Button selectGIPath;
        private System.Windows.Forms.TextBox VRGIRate1;
        private System.Windows.Forms.TextBox VRGIRate2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox GIStepFrame;
        private System.Windows.Forms.TextBox Plugin_Software_Text;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label pluginSoftwareLab;
        private System.Windows.Forms.Button pluginModifyBtn;
        private System.Windows.Forms.ListBox Plugin_ListBox;
        private System.Windows.Forms.Panel Plugin_Plane;
    }
}
