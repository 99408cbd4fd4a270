/*
 * Edits the render settings of each camera part of the current scene and submits them as a job.
 * The grid is bound to maxData.model.parts, so cell edits and the global boxes (which
 * ButtonAllApplication_Click copies to every part) write straight into the PartsItem objects,
 * while key-press and validation handlers keep widths, heights and frame strings in shape.
 * ButtonSubmit_Click copies the selected parts and the GI, block, key-frame and plugin choices
 * into the static SubmitToClientInfo.subJobInfo. It then saves a numbered backup copy of the scene
 * through MaxScriptOption, serializes the job to JSON and passes it to
 * ClientAPI.SubmitJobToClient. FormBack_Load must run first, because it binds the grid and wires
 * most handlers.
 */
using CCWin;
using CCWin.SkinClass;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;
using System.Text;
using xMaxGui.PluginForm;

namespace xMaxGui
{
    public partial class FormBack : Form
    {
        /// <summary>
        /// Only builds the designer controls here; data binding and most event wiring wait until
        /// FormBack_Load.
        /// </summary>
        public FormBack()
        {
            InitializeComponent();

        }

        // 拖动窗体时鼠标按下的位置
        private int x;
        private int y;

        // 定义当前窗口正在使用的DataFrameMax对象
        private DataFormMax maxData = AnalyzerInfo.maxData;

        // 用以多语言缓存
        private ComponentResourceManager res = new ComponentResourceManager(typeof(FormBack));

        // 最大像素观念
        private int maxPix = 32768;  

        // 当前窗口的加载函数
        private void FormBack_Load(object sender, EventArgs e)
        {
            // Binds the grid and fills the global boxes from the first part; the grid handlers
            // below are attached only after that.
            InitParameters();

            // 增加dataGrid相关事件处理函数
            // 添加dataGrid相应变化事件
            this.MainGridView.CellValueChanged += new DataGridViewCellEventHandler(Grid_XY_CellValueChanged);

            // 当DataGrid或combox发生异常出现这个处理函数
            this.MainGridView.DataError += new DataGridViewDataErrorEventHandler(MainDataGridView_DataError);

            // 重写弹出事件，触发校验机制
            this.MainGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(MainGridView_EditingControlShowing);

            // 校验数据，确保用户输入正确的值
            this.MainGridView.CellValidating += new DataGridViewCellValidatingEventHandler(MainGridView_CellValidating);

            // 生成设置默认选项，subtask关键帧设置
            RadioButtonSettingTwo.Checked = true;
            // Columns are looked up by their Name, so renaming a column in the designer makes the
            // indexer return null and these lines throw.
            this.MainGridView.Columns["selectedDataGridViewTextBoxColumn"].HeaderText = MultiLanguage.GetString("selected", MultiLanguage.DefaultLanguage);
            this.MainGridView.Columns["partDataGridViewTextBoxColumn"].HeaderText = MultiLanguage.GetString("cameras", MultiLanguage.DefaultLanguage);
            this.MainGridView.Columns["widthDataGridViewTextBoxColumn"].HeaderText = MultiLanguage.GetString("width", MultiLanguage.DefaultLanguage);
            this.MainGridView.Columns["heightDataGridViewTextBoxColumn"].HeaderText = MultiLanguage.GetString("height", MultiLanguage.DefaultLanguage);
            this.MainGridView.Columns["ratio"].HeaderText = MultiLanguage.GetString("ratio", MultiLanguage.DefaultLanguage);
            this.MainGridView.Columns["PriorityFrame"].HeaderText = MultiLanguage.GetString("priorityFrames", MultiLanguage.DefaultLanguage);
            this.MainGridView.Columns["framesDataGridViewTextBoxColumn"].HeaderText = MultiLanguage.GetString("frames", MultiLanguage.DefaultLanguage);
            this.MainGridView.Columns["subFrame"].HeaderText = MultiLanguage.GetString("subFrame", MultiLanguage.DefaultLanguage);

            // 拖动表单
            this.MovePlane.MouseDown += new MouseEventHandler(SubmitForm_MouseDown);
            this.MovePlane.MouseMove += new MouseEventHandler(SubmitForm_MouseMove);

            // The title label sits inside MovePlane and receives its own mouse events, so it is
            // wired to the same drag handlers as the panel.
            this.LabelTitle.MouseDown += new MouseEventHandler(SubmitForm_MouseDown);
            this.LabelTitle.MouseMove += new MouseEventHandler(SubmitForm_MouseMove);

            // 宽度
            this.GlobalWidthEditBox.MouseWheel += new MouseEventHandler(GlobalWidthEditBox_MouseWheel);
            // Width and height share one digit-only key filter; their Validating handlers replace
            // empty, zero or oversized values instead of holding focus.
            this.GlobalWidthEditBox.Validating += new CancelEventHandler(this.GlobalWidthTextBox_Validating);
            this.GlobalWidthEditBox.KeyPress += new KeyPressEventHandler(GlobalReslutionEditBox_KeyPress);

            // 高度
            this.GlobalHightEditBox.MouseWheel += new MouseEventHandler(GlobalHeightEditBox_MouseWheel);
            this.GlobalHightEditBox.Validating += new CancelEventHandler(this.GlobalHeightTextBox_Validating);
            this.GlobalHightEditBox.KeyPress += new KeyPressEventHandler(GlobalReslutionEditBox_KeyPress);

            // 帧数
            this.GlobalFrames.KeyPress += new KeyPressEventHandler(GlobalFramesEditBox_KeyPress);
            // Validating rejects a malformed frame string and keeps focus; Validated runs only
            // after it succeeds and rebuilds the priority-frame box from the accepted text.
            this.GlobalFrames.Validating += new CancelEventHandler(GlobalFrameEditBox_Validating);
            this.GlobalFrames.Validated += new EventHandler(GlobalFrameEditBox_Validated);

            // 优先帧
            this.TextBoxPFrame.KeyPress += new KeyPressEventHandler(GlobalProprityFrames_KeyPress);
            // The sub-frame box takes digits only, while the priority-frame box also lets '-' and
            // ',' through.
            this.TextBoxSuFrame.KeyPress += new KeyPressEventHandler(GlobalsSubFrames_KeyPress);

            // Keeps the drag panel above the other controls; both drag handlers bring it to front
            // again on every event.
            MovePlane.BringToFront();

            // 添加checkboxFour nine sixteen
            RadioButtonSettingOne.Click += new EventHandler(this.onRadioButtonSettingOne_checked);
            // These radio buttons have AutoCheck turned off in the designer, so each Click handler
            // sets Checked itself and clears its partners.
            RadioButtonSettingTwo.Click += new EventHandler(this.onRadioButtonSettingTwo_checked);
            RadioButtonFour.Click += new EventHandler(this.onRadioButtonFour_checked);
            RadioButtonNine.Click += new EventHandler(this.onRadioButtonNine_checked);
            RadioButtonSixteen.Click += new EventHandler(this.onRadioButtonSixteen_checked);

            /******************** VRGi 设置 *********************/
            VRGiSettingCB.SelectedIndexChanged += new EventHandler(onVRGiSettingCB_Changed);
            // Both rate boxes use the same handler, which checks the pair together whichever box
            // lost focus.
            VRGIRate1.Validating += new CancelEventHandler(Ratio1_Validating);
            VRGIRate2.Validating += new CancelEventHandler(Ratio1_Validating);
            MultiLanguage.SetDefaultLanguage(MultiLanguage.DefaultLanguage);
            MultiLanguage.LoadLanguage(this, typeof(FormBack));
            // The title shows only the scene's file name, without its folder.
            LabelTitle.Text = Path.GetFileName(maxData.model.scenePath);
            string ext = maxData.model.ext;
            // av is the output format in upper case, taken from the extension of the stored output
            // name: "frame.png" gives "PNG".
            string av = Path.GetExtension(ext).Replace(".", "").ToUpper();
            // The loop leaves i on the matching item, or on the last item when none match; the
            // check below tells those two cases apart.
            int i = -1;
            foreach (Object it in ComboBoxFormat.Items)
            {
                i++;
                if (it.ToString() == av)
                    break;
            }
            // With no match, or an empty list (i stays -1), the first format is preselected.
            if (i == -1 || ComboBoxFormat.Items[i].ToString() != av)
                ComboBoxFormat.SelectedIndex = 0;
            else
                ComboBoxFormat.SelectedIndex = i;
            // Strips the extension in its upper-case or lower-case spelling to leave the bare
            // name: "frame.png" becomes "frame". A mixed spelling such as ".Png" is left in place,
            // and an empty result keeps the box's designer text.
            string fn = ext.Replace("." + av.ToUpper(), "");
            fn = fn.Replace("." + av.ToLower(), "");
            if (fn != "")
            {
                TextBoxFileName.Text = fn;

            }
            // A null GI mode hides the whole GI panel, and ButtonSubmit_Click then skips its GI
            // branch.
            int? mode = maxData.model.custom.giMode; 
            if (mode == null)
            {
                VRPlane.Visible = false;
            }
            else
            {
                // SelectedIndexChanged is already wired above, so this assignment also shows the
                // matching path or rate sub-panel. The stored mode must be -1 or a valid item
                // index, or the assignment throws.
                VRGiSettingCB.SelectedIndex = mode.Value;
            }

            // Rate and step boxes accept digits only; their Validating handlers supply defaults
            // for empty or invalid values.
            VRGIRate1.KeyPress += new KeyPressEventHandler(GlobalReslutionEditBox_KeyPress);
            VRGIRate2.KeyPress += new KeyPressEventHandler(GlobalReslutionEditBox_KeyPress);
            GIStepFrame.KeyPress += new KeyPressEventHandler(GlobalReslutionEditBox_KeyPress);
            GIStepFrame.Validating += new CancelEventHandler(GIStepFrame_Validting);

            /// 文件名称添加默认值
            TextBoxFileName.Enter += new EventHandler(onTextBoxFileNameEnter);
            // Enter clears the placeholder and Validating restores it when the box is left empty;
            // ButtonSubmit_Click refuses to go on while the placeholder is shown.
            TextBoxFileName.Validating += new CancelEventHandler(onTextBoxFileNameValidating);

            // The plugin list is filled in either mode; only the panel's visibility and the modify
            // button depend on useFilePlugin.
            initPluginParams();
            if (AnalyzerInfo.useFilePlugin)
                Plugin_Plane.Visible = true;
            else
                Plugin_Plane.Visible = false;
        }

        private void initPluginParams()
        {
            // Shows the job's software and rebuilds the plugin list; pluginModifyBtn_Click calls
            // this again after PluginForm closes so the list reflects AnalyzerInfo.pluginsInfile.
            Plugin_Software_Text.Text = SubmitToClientInfo.subJobInfo.software;

            Plugin_ListBox.Items.Clear();
            try
            {
                if (AnalyzerInfo.useFilePlugin)
                {
                    foreach (PluginsInFileItem pluginAndVersion in AnalyzerInfo.pluginsInfile.pluginsInFile)
                    {
                        // Each entry is written as name, space, version; ButtonSubmit_Click splits
                        // it back at the last space, so both places must keep this format.
                        string pluginItem = pluginAndVersion.name + " " + pluginAndVersion.version;
                        Plugin_ListBox.Items.Add(pluginItem);
                    }

                    // Both branches list the same plugins; they differ only in whether the user
                    // may open PluginForm to change them.
                    pluginModifyBtn.Enabled = true;
                    logger.LogRecord.WriteInfo("btn-Info pluginModifyBtn.Enabled useFilePlugin is " + pluginModifyBtn.Enabled);
                }
                else
                {
                    pluginModifyBtn.Enabled = false;
                    foreach (PluginsInFileItem pluginAndVersion in AnalyzerInfo.pluginsInfile.pluginsInFile)
                    {
                        string pluginItem = pluginAndVersion.name + " " + pluginAndVersion.version;
                        Plugin_ListBox.Items.Add(pluginItem);
                    }
                    logger.LogRecord.WriteInfo("btn-Info pluginModifyBtn.Enabled useClientPlugin is " + pluginModifyBtn.Enabled);


                }
            }
            catch (Exception e)
            {
                // Failures are logged and rethrown, so the rest of FormBack_Load does not run.
                logger.LogRecord.WriteInfo("initPluginParams Error:" + e);
                Console.WriteLine(e);
                throw;
            }
            
        }

        // 使得该窗体可以被拖动
        private void SubmitForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button ==MouseButtons.Left )
            {
             
                // x and y hold the press point relative to the control, so each move shifts the
                // form by the offset since the press: pressed at (10, 5) and moved to (30, 8), the
                // form moves 20 right and 3 down.
                Location = new Point(this.Location.X + (e.X - x), this.Location.Y + (e.Y - y));
            }
            this.MovePlane.BringToFront();
        }

        // 使得该窗体可以被拖动
        private void SubmitForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left press records the anchor, and MouseMove also acts only while the
                // left button is held.
                x = e.X;
                y = e.Y;
            }
            this.MovePlane.BringToFront();
        }
        /// <summary>
        ///  如果文本框里面为<请输入内容>，点击文本框里面文字清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onTextBoxFileNameEnter(object sender, EventArgs e)
        {
            // Both placeholder spellings are checked because the text depends on the language that
            // was active when the box was left empty.
            if (TextBoxFileName.Text == "<Please Input Content>" || TextBoxFileName.Text == "<请输入内容>")
            {
                TextBoxFileName.Text = "";
            }
        }
        /// <summary>
        /// 透传Output 文件名称添加到单个分段，如文本为空，恢复默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onTextBoxFileNameValidating(object sender, CancelEventArgs e)
        {
            string s = TextBoxFileName.Text;
            if (s == "")
            {
                // Never holds focus; an empty name becomes the English placeholder when the
                // default language is en-US and the Chinese one otherwise.
                e.Cancel = false;
                if (MultiLanguage.DefaultLanguage == "en-US")
                    TextBoxFileName.Text = "<Please Input Content>";
                else
                    TextBoxFileName.Text = "<请输入内容>";
            }
        }

        /// <summary>
        /// The GI item index picks the sub-panel: 0 and 5 need neither, 2 and 7 need a map path,
        /// and every other index needs the rate and step fields. ButtonSubmit_Click tests 2 and 7
        /// the same way and sends rate settings for every other index, 0 and 5 included.
        /// </summary>
        private void onVRGiSettingCB_Changed(object sender, EventArgs e)
        {
            // 0
            if (VRGiSettingCB.SelectedIndex == 0  || VRGiSettingCB.SelectedIndex == 5)
            {
                VRPathPlane.Visible = false;
                VRRaitPlane.Visible = false;
            }
            // 2 share 7 
            else if (VRGiSettingCB.SelectedIndex == 2 || VRGiSettingCB.SelectedIndex == 7)
            {            
                VRPathPlane.Visible = true;
                VRRaitPlane.Visible = false;
                // The path box is refilled from the scene's stored GI path each time 2 or 7 is
                // chosen, replacing any path picked earlier.
                string path = maxData.model.custom.giPath;
                this.GIPathtextBox.Text = path;
                 
            }
            else
            {
                VRPathPlane.Visible = false;
                VRRaitPlane.Visible = true;
            }
        }

        private void InitParameters()
        {
            // The grid edits the parts list objects directly, so every later read of
            // maxData.model.parts sees the user's changes.
            this.MainGridView.DataSource = maxData.model.parts;
            foreach (PartsItem part in maxData.model.parts)
            {
                // Priority frames are derived from each part's frame string and the sub-frame
                // count is reset to 1, overwriting what the parts held.
                part.keyFrames = getKeyFrame(part.frames);
                part.subFrame = 1;
            }
            // Expects at least one part: the first part supplies the starting values of the global
            // boxes.
            PartsItem p0 = maxData.model.parts[0];
            GlobalHightEditBox.Text = p0.height.ToString();
            this.GlobalWidthEditBox.Text = p0.width.ToString();
            this.GlobalFrames.Text = p0.frames.ToString();
            this.TextBoxPFrame.Text = getKeyFrame(p0.frames);
            this.TextBoxSuFrame.Text = "1";
        }

        // DataGridView处理函数
        private void MainDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            // Marks both the row and the cell with an error text, then shows the cell and a
            // message for the error context.
            DataGridView dgv = (DataGridView)sender;
            dgv.Rows[anError.RowIndex].ErrorText = "an error";
            dgv.Rows[anError.RowIndex].Cells[anError.ColumnIndex].ErrorText = "an error";
            MessageBox.Show(dgv.Rows[anError.RowIndex].Cells[anError.ColumnIndex].ToString());

            switch (anError.Context)//datagridview错误环境类型判定处理 
            {
                case DataGridViewDataErrorContexts.CurrentCellChange:// 写入数据失败时可能只是由于数据输入不完整导致 
                    MessageBox.Show("Cell change");
                    break;
                case DataGridViewDataErrorContexts.Parsing:// 单元格解析失败时 
                    MessageBox.Show("parsing error");
                    break;
                case DataGridViewDataErrorContexts.LeaveControl:// 当焦点离开单元格导致数据无效时 
                    MessageBox.Show("leave control error");
                    break;
            }
            // 判断是否是数据约束异常 
            if (anError.Exception is ConstraintException)
            {
                dgv.Rows[anError.RowIndex].ErrorText = "an error";
                dgv.Rows[anError.RowIndex].Cells[anError.ColumnIndex].ErrorText = "an error";
                anError.ThrowException = false;//设置当前异常无需处理，这样将跳过DataError事件中的异常处理流程 
            }
        }

        // 验证datagridview数据正确性
        private void MainGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 验证帧的正确性
            if (e.ColumnIndex == 5 && e.RowIndex != -1)
            {

                // Column 5 is the frames column. All grid handlers use the designer order: 0
                // selected, 1 part, 2 width, 3 height, 4 ratio, 5 frames, 6 priority frames, 7
                // sub-frame.
                string str = e.FormattedValue.ToString();
                // Accepted frame shapes are "7", "100-200", "1,5,9", "1,5,9-20" (a range only at
                // the end), and "1-100:2" (a step of 1 or more, frames column only).
                Regex reg1 = new Regex(@"^\d+-?\d+$");
                Regex reg2 = new Regex(@"^\d+?(,\d+)+$");
                Regex reg3 = new Regex(@"^\d+?(,\d+)+-\d+$");
                Regex reg4 = new Regex(@"^\d+-?\d+:0*[1-9]\d*$");
                Regex reg5 = new Regex(@"^\d+$");
                if (reg1.IsMatch(str, 0))
                    e.Cancel = false;
                else if (reg2.IsMatch(str, 0))
                    e.Cancel = false;
                else if (reg3.IsMatch(str, 0))
                    e.Cancel = false;
                else if (reg4.IsMatch(str, 0))
                    e.Cancel = false;
                else if (reg5.IsMatch(str, 0))
                    e.Cancel = false;
                else
                {
                    // A rejected value shows the message, keeps the cell in edit mode, and
                    // CancelEdit puts the previous value back.
                    string mess = MultiLanguage.GetString("frameMessageBox", MultiLanguage.DefaultLanguage);// "帧数输入有问题！请参考正确范例修改：100-200 or 100,200,100-200,111 please!";
                    MessageBox.Show(mess);
                    e.Cancel = true;
                    this.MainGridView.CancelEdit();
                }
            }
            //验证宽度高度
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                // Width and height cells cannot be empty. The editor allows at most five digits,
                // so int.Parse sees at most 99999, and anything above maxPix (32768) is refused.
                if (e.FormattedValue.ToString() == "")
                {
                    e.Cancel = true;
                    this.MainGridView.CancelEdit();
                    return;
                }
                int s = int.Parse(e.FormattedValue.ToString());
                if (s > maxPix)
                {
                    string som = MultiLanguage.GetString("maxPixMsg", MultiLanguage.DefaultLanguage); // "最大像素不能超过";
                    MessageBox.Show(som);
                    e.Cancel = true;
                    this.MainGridView.CancelEdit();
                }
                else
                    e.Cancel = false;
            }

            // 优先帧
            if (e.ColumnIndex == 6 && e.RowIndex != -1)
            {
                // Priority frames accept the same shapes as frames except the ':' step form,
                // matching the characters Cells_KeyPress lets through for column 6.
                string str = e.FormattedValue.ToString();
                Regex reg1 = new Regex(@"^\d+-?\d+$");
                Regex reg2 = new Regex(@"^\d+?(,\d+)+$");
                Regex reg3 = new Regex(@"^\d+?(,\d+)+-\d+$");
                Regex reg5 = new Regex(@"^\d+$");
                if (reg1.IsMatch(str, 0))
                    e.Cancel = false;
                else if (reg2.IsMatch(str, 0))
                    e.Cancel = false;
                else if (reg3.IsMatch(str, 0))
                    e.Cancel = false;
                else if (reg5.IsMatch(str, 0))
                    e.Cancel = false;
                else
                {
                    string mess = MultiLanguage.GetString("frameMessageBox", MultiLanguage.DefaultLanguage);// "帧数输入有问题！请参考正确范例修改：100-200 or 100,200,100-200,111 please!";
                    MessageBox.Show(mess);
                    e.Cancel = true;
                    this.MainGridView.CancelEdit();
                }
            }
        }

        // 该段代码主要是随着用户的更改变化其他数据
        private void Grid_XY_CellValueChanged(object sender, EventArgs e)
        {
            // Works from the current cell rather than the event arguments, so the row and column
            // come from where the user is editing.
            int i = this.MainGridView.CurrentCell.ColumnIndex;
            int j = this.MainGridView.CurrentCell.RowIndex;
            // Ticking the ratio box (column 4) stores width / height in that cell's Tag: 1920 and
            // 1080 give about 1.7778. Unticking leaves the old Tag in place.
            if (this.MainGridView.CurrentCell.ColumnIndex == 4 && this.MainGridView.CurrentCell.RowIndex != -1)
            {
                int width = CCWin.SkinClass.Conversion.ToInt32(this.MainGridView.Rows[j].Cells[i - 2].Value);
                int height = CCWin.SkinClass.Conversion.ToInt32(this.MainGridView.Rows[j].Cells[i - 1].Value);
                bool selected = CCWin.SkinClass.Conversion.ToBoolean(this.MainGridView.CurrentCell.Value, false);
                if (selected)
                {
                    this.MainGridView.CurrentCell.Tag = (decimal)width / (decimal)height;
                }
            }

            // 计算长宽待修改
            if (this.MainGridView.CurrentCell.ColumnIndex == 2 || this.MainGridView.CurrentCell.ColumnIndex == 3)
            {
                if (this.MainGridView.CurrentCell.RowIndex != -1)
                {
                    // 判断是否是宽度
                    if (this.MainGridView.CurrentCell.ColumnIndex == 2)
                    {
                        int width = CCWin.SkinClass.Conversion.ToInt32(this.MainGridView.Rows[j].Cells[i].Value);
                        int height = CCWin.SkinClass.Conversion.ToInt32(this.MainGridView.Rows[j].Cells[i + 1].Value);
                        bool selected = CCWin.SkinClass.Conversion.ToBoolean(this.MainGridView.Rows[j].Cells[i + 2].Value, false);
                        if (selected)
                        {
                            // With the ratio box ticked, a new width sets the height from the
                            // stored Tag: 1280 divided by 1.7778 gives about 720, capped at
                            // maxPix. The Tag is not refreshed here, so the proportion stays the
                            // one captured when the box was ticked.
                            height = CCWin.SkinClass.Conversion.ToInt32((decimal)width / CCWin.SkinClass.Conversion.ToDecimal(this.MainGridView.Rows[j].Cells[i + 2].Tag, decimal.Zero));
                            if (height > maxPix)
                            {
                                height = maxPix;
                            }
                            this.MainGridView.Rows[j].Cells[i + 1].Value = height;
                            this.MainGridView.Rows[j].Cells[i].Value = width;
                        }
                    }

                    // 判断是否是高度
                    else if (this.MainGridView.CurrentCell.ColumnIndex == 3)
                    {
                        int width = CCWin.SkinClass.Conversion.ToInt32(this.MainGridView.Rows[j].Cells[i - 1].Value);
                        int height = CCWin.SkinClass.Conversion.ToInt32(this.MainGridView.Rows[j].Cells[i].Value);
                        bool selected = CCWin.SkinClass.Conversion.ToBoolean(this.MainGridView.Rows[j].Cells[i + 1].Value, false);

                        if (selected)
                        {
                            // The height edit mirrors the width case: 720 times 1.7778 gives a
                            // width of about 1280, also capped at maxPix.
                            width = CCWin.SkinClass.Conversion.ToInt32((decimal)height * CCWin.SkinClass.Conversion.ToDecimal(this.MainGridView.Rows[j].Cells[i + 1].Tag, decimal.Zero));
                            if (width > maxPix)
                            {
                                width = maxPix;
                            }
                            this.MainGridView.Rows[j].Cells[i - 1].Value = width;
                            this.MainGridView.Rows[j].Cells[i].Value = height;
                        }
                    }
                }
            }

            // 随着用户改变帧数自动生成帧数
            if (this.MainGridView.CurrentCell.ColumnIndex == 5 && this.MainGridView.CurrentCell.RowIndex != -1)
            {
                // A changed frames string (column 5) rewrites the priority-frames cell (column 6)
                // next to it, replacing any manual entry.
                string frame = this.MainGridView.Rows[j].Cells[i].Value.ToString();
                this.MainGridView.Rows[j].Cells[i + 1].Value = getKeyFrame(frame);
            }
        }

        private void GlobalWidthEditBox_MouseWheel(object sender, MouseEventArgs e)
        {
            int w = 0;
            // Each wheel notch moves the width by 100 in the wheel's direction. A result above
            // maxPix is capped (32700 up gives 32768), and a result of 0 or less leaves the text
            // unchanged (50 down stays 50).
            if (e.Delta > 0)
            {
                w = int.Parse(GlobalWidthEditBox.Text) + 100;
            }
            else
            {
                w = int.Parse(GlobalWidthEditBox.Text) - 100;
            }
            if ((w > 0) && (w <= maxPix))
            {
                GlobalWidthEditBox.Text = w.ToString();
            }
            else if (w > maxPix)
            {
                GlobalWidthEditBox.Text = maxPix.ToString();
            }
        }

        private void GlobalWidthTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string s = GlobalWidthEditBox.Text;
            // Never cancels: empty or zero becomes 1 and anything above maxPix becomes maxPix, so
            // the box holds a usable width once focus leaves.
            if (s == "")
            {
                e.Cancel = false;
                GlobalWidthEditBox.Text = "1";
            }
            else if (int.Parse(s) == 0)
            {
                e.Cancel = false;
                GlobalWidthEditBox.Text = "1";
            }
            else
            {
                int i = int.Parse(s);
                if (i > maxPix)
                {
                    e.Cancel = false;
                    GlobalWidthEditBox.Text = maxPix.ToString();
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        // 透传宽度高度只允许数字输入
        private void GlobalReslutionEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key outside 0-9 is swallowed, then backspace (char 8) is allowed again so digits
            // can still be deleted.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }
            if (e.KeyChar == 8) //退格键  
                e.Handled = false;
        }

        // 透传帧数只允许数字 - , : ,，
        private void GlobalFramesEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Frames also allow '-', ':' and ',' for ranges, steps and lists, the same set
                // Cells_KeyPress allows in column 5.
                if (e.KeyChar != '-' && e.KeyChar != ':' && e.KeyChar != ',')
                    e.Handled = true;
            }
            // 可输入退回键
            if (e.KeyChar == 8) //退格键  
                e.Handled = false;
        }

        // 透传帧数输入框校验帧数输入
        private void GlobalFrameEditBox_Validating(object sender, CancelEventArgs e)
        {
            // Accepts the same shapes as the frames column in MainGridView_CellValidating; a
            // failure keeps focus in the box and selects all of its text for retyping.
            string str = this.GlobalFrames.Text;
            Regex reg1 = new Regex(@"^\d+-?\d+$");
            Regex reg2 = new Regex(@"^\d+?(,\d+)+$");
            Regex reg3 = new Regex(@"^\d+?(,\d+)+-\d+$");
            Regex reg4 = new Regex(@"^\d+-?\d+:0*[1-9]\d*$");
            Regex reg5 = new Regex(@"^\d+$");
            if (reg1.IsMatch(str, 0))
                e.Cancel = false;
            else if (reg2.IsMatch(str, 0))
                e.Cancel = false;
            else if (reg3.IsMatch(str, 0))
                e.Cancel = false;
            else if (reg4.IsMatch(str, 0))
                e.Cancel = false;
            else if (reg5.IsMatch(str, 0))
                e.Cancel = false;
            else
            {
                string mess = MultiLanguage.GetString("frameMessageBox", MultiLanguage.DefaultLanguage); // "帧数输入有问题！请参考正确范例修改：100-200 or 100,200,100-200,111 please!";
                MessageBox.Show(mess);
                e.Cancel = true;
                this.GlobalFrames.Select(0, this.GlobalFrames.Text.Length);
            }
        }

        private void Ratio1_Validating(object sender, CancelEventArgs e)
        {
            // Shared by both rate boxes. If either is empty, the second is 0, or the first exceeds
            // the second, both reset to 1:4.
            int ratio1;
            int ratio2;
            // For 3 and 2 the first exceeds the second and the pair resets; 1 and 4 passes
            // unchanged.
            if (!int.TryParse(VRGIRate1.Text, out ratio1) || !int.TryParse(VRGIRate2.Text, out ratio2) || ratio2 == 0 || ratio1 > ratio2)
            {
                e.Cancel = false;
                VRGIRate1.Text = "1";
                VRGIRate2.Text = "4";
            }
        }

        private void Ratio2_Validating(object sender, CancelEventArgs e)
        {
           
        }

        // 当透传帧数切换时无需点击应用即可对帧数进行处理
        private void GlobalFrameEditBox_Validated(object sender, EventArgs e)
        {
            // 补充关键帧透传帧数自动生成
            this.TextBoxPFrame.Text = getKeyFrame(this.GlobalFrames.Text);
        }

        // 计算优先帧输入框优先帧截取
        private static String getKeyFrame(String framesText)
        {
            // The grid, the global boxes and InitParameters all use this, so priority frames are
            // always derived the same way: ProcessMaxData expands the frame text into frame
            // numbers and then builds the key-frame text from them.
            ArrayList frameNumbers = ProcessMaxData.caculateFrames(framesText);
            return ProcessMaxData.caculateKeyFrames(frameNumbers);
        }
        
        // 优先帧的输入错误处理（不允许输入字符串）
        private void GlobalProprityFrames_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Priority frames allow digits, '-' and ',' but not ':', since no step form is
                // accepted for them.
                if (e.KeyChar != '-' && e.KeyChar != ',')
                    e.Handled = true;
            }
            if (e.KeyChar == 8) //退格键  
                e.Handled = false;
        }

        // 优先帧的验证函数
        private void GlobalProprityFrames_Validating(object sender, CancelEventArgs e)
        {
        }

        private void onRadioButtonSettingOne_checked(object sender, EventArgs e)
        {
            // subtask打包策略一选择

            RadioButtonSettingOne.Checked = true;
            // Strategy 1 is written to the shared job at once, so it stays even if the form is
            // closed without submitting; ButtonSubmit_Click writes it again from the Checked
            // states.
            if(RadioButtonSettingOne.Checked){
                SubmitToClientInfo.subJobInfo.keyFramesStrategy = 1;
                RadioButtonSettingTwo.Checked = false;
            }else
            {
                RadioButtonSettingTwo.Checked = true;
            }
        }

        private void onRadioButtonSettingTwo_checked(object sender, EventArgs e)
        {
            // subtask打包策略二选择
            RadioButtonSettingTwo.Checked = true;
            if (RadioButtonSettingTwo.Checked)
            {
                RadioButtonSettingOne.Checked = false;
                // Mirrors strategy one: strategy 2 goes to the shared job immediately.
                SubmitToClientInfo.subJobInfo.keyFramesStrategy = 2;
            }else
            {
                RadioButtonSettingOne.Checked = true;
            }
          
        }

        private void onRadioButtonFour_checked(object sender, EventArgs e)
        {
            // Four, nine and sixteen form a group by hand because AutoCheck is off; each handler
            // leaves exactly one checked, with four checked by default.
            RadioButtonFour.Checked = true;
            RadioButtonNine.Checked = false;
            RadioButtonSixteen.Checked = false;
        }

        private void onRadioButtonNine_checked(object sender, EventArgs e)
        {
            RadioButtonNine.Checked = true;
            RadioButtonFour.Checked = false;
            RadioButtonSixteen.Checked = false;
        }

        private void onRadioButtonSixteen_checked(object sender, EventArgs e)
        {
            RadioButtonSixteen.Checked = true;
            RadioButtonNine.Checked = false;
            RadioButtonFour.Checked = false;
        }

        // 副帧数只允许输入数字
        private void GlobalsSubFrames_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Sub-frame is a whole count, so only digits and backspace pass.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }
            if (e.KeyChar == 8) //退格键  
                e.Handled = false;
        }

        private void GlobalHeightTextBox_Validating(object sender, CancelEventArgs e)
        {
            // 应用此前透传高度函数
            string s = GlobalHightEditBox.Text;
            // Same rules as the width box: empty or zero becomes 1, above maxPix becomes maxPix,
            // and focus is never held.
            if (s == "")
            {
                e.Cancel = false;
                GlobalHightEditBox.Text = "1";
            }
            else if (int.Parse(s) == 0)
            {
                e.Cancel = false;
                GlobalHightEditBox.Text = "1";
            }
            else
            {
                int i = int.Parse(s);
                if (i > maxPix)
                {
                    e.Cancel = false;
                    GlobalHightEditBox.Text = maxPix.ToString();
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        private void GlobalHeightEditBox_MouseWheel(object sender, MouseEventArgs e)
        {
            int h = 0;
            // Same stepping as the width wheel: 100 per notch, capped at maxPix, and ignored when
            // the result would be 0 or less.
            if (e.Delta > 0)
            {
                h = int.Parse(GlobalHightEditBox.Text) + 100;
            }
            else
            {
                h = int.Parse(GlobalHightEditBox.Text) - 100;
            }
            if ((h > 0) && (h <= maxPix))
            {
                GlobalHightEditBox.Text = h.ToString();
            }
            else if (h > maxPix)
            {
                GlobalHightEditBox.Text = maxPix.ToString();
            }
        }

        private void Grid_RaiseMouseWheel(object sender, MouseEventArgs e)
        {
        }

        // 添加datagrid校验机制，输入不允许输入字符，value单元格处理事件
        private void MainGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Columns 2, 3, 5, 6 and 7 (width, height, frames, priority frames, sub-frame) get the
            // key filter; every other column skips the cast to a text-box editor below.
            if (MainGridView.CurrentCell.ColumnIndex == 2 || MainGridView.CurrentCell.ColumnIndex == 3 || MainGridView.CurrentCell.ColumnIndex == 6 || MainGridView.CurrentCell.ColumnIndex == 5 || MainGridView.CurrentCell.ColumnIndex == 7)
            {
                if (MainGridView.CurrentCell.RowIndex != -1)
                {
                    // The editor is kept in CellEdit and all its text is selected, so typing
                    // replaces the whole value.
                    CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                    CellEdit.SelectAll();
                    // The grid reuses its editing control, so the handler is removed before it is added.
                    CellEdit.KeyPress -= new KeyPressEventHandler(Cells_KeyPress);
                    CellEdit.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
                }
            }

        }

        /// <summary>
        /// The last text-box editor the grid handed out; set in MainGridView_EditingControlShowing.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit;

        // 添加datagrid校验机制，输入不允许输入字符，value单元格输入事件
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 判断是否为宽度或高度或帧数输入框
            if (MainGridView.CurrentCell.ColumnIndex == 2 || MainGridView.CurrentCell.ColumnIndex == 3 || MainGridView.CurrentCell.ColumnIndex == 7)
            {
                // Width, height and sub-frame take digits only; one editor serves every column, so
                // the current column chooses the rule on each key.
                if (MainGridView.CurrentCell.RowIndex != -1)
                {
                    // 输入数字0-9
                    if (e.KeyChar < '0' || e.KeyChar > '9')
                    {
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8) //退格键  
                        e.Handled = false;
                }
            }
            // 透传帧数只允许数字 - : ,
            if (MainGridView.CurrentCell.ColumnIndex == 5 && MainGridView.CurrentCell.RowIndex != -1)
            {
                // 输入数字0-9
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    // Frames cells follow GlobalFramesEditBox_KeyPress: digits plus '-', ':' and
                    // ','.
                    if (e.KeyChar != '-' && e.KeyChar != ':' && e.KeyChar != ',')
                        e.Handled = true;
                }
                if (e.KeyChar == 8) //退格键  
                    e.Handled = false;
            }

            /* 优先帧输入框数字输入控制
             * */
            if (MainGridView.CurrentCell.ColumnIndex == 6 && MainGridView.CurrentCell.RowIndex != -1)
            {
                // 输入数字0-9
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    // Priority-frame cells drop ':' as GlobalProprityFrames_KeyPress does.
                    if (e.KeyChar != '-' && e.KeyChar != ',')
                        e.Handled = true;
                }
                if (e.KeyChar == 8) //退格键  
                    e.Handled = false;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {

        }

        private void rectangleShape5_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void GIStepFrame_Validting(object sender, CancelEventArgs e)
        {
            int a;
            // The step must be a whole number of 1 or more; otherwise the box becomes 1 and focus
            // stays, and 1 passes when the user leaves again.
            if (!int.TryParse(GIStepFrame.Text, out a) || a < 1)
            {
                e.Cancel = true;
                GIStepFrame.Text = "1";
            }
        }

        private void ButtonSubmit_Click(object sender, EventArgs e)
        {
            // Only parts whose selected value is 1 are sent, which matches the TrueValue of the
            // selected checkbox column.
            int willSelServerToRender = 0;
            List<PartsItem> parts = new List<PartsItem>();
            foreach (PartsItem part in maxData.model.parts)
            {
                if (part.selected == 1)
                {
                    willSelServerToRender++;

                    parts.Add(part);
                }
            }
            // When no part is ticked nothing is saved or sent; a message is shown instead.
            if (willSelServerToRender > 0)
            {
                // output添加空验证，在保存备份场景和添加文件之前
                if (TextBoxFileName.Text == "<Please Input Content>" || TextBoxFileName.Text == "<请输入内容>")
                {
                    MessageBox.Show(MultiLanguage.GetString("inputExt", MultiLanguage.DefaultLanguage));
                    return;
                }
                // The job gets the selected PartsItem objects themselves, so the photon parameters
                // added below land on those same parts.
                SubmitToClientInfo.subJobInfo.modelParameters = parts;
                // A fresh Custom is created on each submit attempt, so a retried submit starts
                // from empty GI settings.
                SubmitToClientInfo.subJobInfo.custom = new Custom();
                if (VRPlane.Visible == true)
                {
                    // GI settings are written only while the GI panel is visible, which is when
                    // the scene carried a GI mode.
                    SubmitToClientInfo.subJobInfo.custom.giMode = VRGiSettingCB.SelectedIndex;

                    // 把需要导出的gi路径加入mxss传递json

                    // gi fast
                    if (VRGiSettingCB.SelectedIndex == 2)
                    {
                        // Mode 2 needs one existing map file, which is added to the upload list; a
                        // nonexistent file stops the submit before anything is saved.
                        if (File.Exists(GIPathtextBox.Text))
                        {
                            SubmitToClientInfo.subJobInfo.custom.giPath = GIPathtextBox.Text;
                            // 添加gi irradiance map
                            maxData.files.Add(GIPathtextBox.Text);
                        }
                        else
                        {
                            MessageBox.Show(MultiLanguage.GetString("noGiPath", MultiLanguage.DefaultLanguage));
                            logger.LogRecord.WriteInfo("no gipath check -02.");
                            return;
                        }
                    }
                    // share 
                    else if (VRGiSettingCB.SelectedIndex == 7)
                    {
                        int needLoad = 0;
                        // bruteForce method to find vrmap files and add them to parts, and get the count of needed group to load
                        string dirPath = GIPathtextBox.Text == "" ? "" : System.IO.Path.GetDirectoryName(GIPathtextBox.Text);
                        // Mode 7 treats the chosen file as one of a numbered series: digits are
                        // stripped from its name to form a pattern, so "gi_0003.vrmap" gives
                        // "gi_.vrmap", and every file in the same folder whose digit-free name
                        // matches is added.
                        string basename = System.IO.Path.GetFileName(GIPathtextBox.Text);
                        Regex reg = new Regex(@"\d");
                        string pattern = reg.Replace(basename, "");
                        // 遍历目录下的文件；路径为空或目录不存在时没有文件，下面提示光子路径不正确
                        System.IO.FileInfo[] fileInfoArray = Directory.Exists(dirPath) ? new System.IO.DirectoryInfo(dirPath).GetFiles() : new System.IO.FileInfo[0];
                        foreach (System.IO.FileInfo NextFile in fileInfoArray) //遍历文件
                        {
                            // Matching is exact once digits are removed, so "gi_12.vrmap" joins
                            // the series but "gi_a1.vrmap" does not.
                            string fileToBeTested = reg.Replace(NextFile.Name, "");
                            if (fileToBeTested == pattern)
                            {
                                needLoad++;
                                maxData.files.Add(System.IO.Path.Combine(NextFile.DirectoryName, NextFile.Name));
                            }
                        }

                        // 成功处理
                        if (needLoad > 0)
                        {
                            SubmitToClientInfo.subJobInfo.custom.giPath = GIPathtextBox.Text;
                        }
                        else
                        {
                            // No matching file, which includes an empty path or a nonexistent
                            // folder, stops the submit with the same message as mode 2.
                            MessageBox.Show(MultiLanguage.GetString("noGiPath", MultiLanguage.DefaultLanguage));
                            logger.LogRecord.WriteInfo("no gipath check -07.");
                            return;
                        }
                    }
                    else
                    {
                        foreach (PartsItem part in SubmitToClientInfo.subJobInfo.modelParameters)
                        {
                            PhotonParam photonParam = new PhotonParam();
                            // Every other mode, 0 and 5 included, gives each selected part a
                            // photon size scaled by rate1 / rate2 and rounded up: 1920x1080 at 1:4
                            // gives 480x270, and a width of 1000 at 1:3 gives 334.
                            decimal ratio = (decimal)int.Parse(VRGIRate1.Text) / (decimal)int.Parse(VRGIRate2.Text);
                            photonParam.width = (int)Math.Ceiling((decimal)part.width * ratio);
                            photonParam.height = (int)Math.Ceiling((decimal)part.height * ratio);
                            // The step box feeds both the per-part step and the job-wide frame
                            // offset.
                            photonParam.step = int.Parse(GIStepFrame.Text);
                            //帧偏移
                            SubmitToClientInfo.subJobInfo.custom.front_photonDeltaFrame = int.Parse(GIStepFrame.Text);
                            photonParam.mode = VRGiSettingCB.SelectedIndex;
                            part.photonParam = photonParam;
                            SubmitToClientInfo.subJobInfo.custom.front_photonRatioA = int.Parse(VRGIRate1.Text);
                            SubmitToClientInfo.subJobInfo.custom.front_photonRatioB = int.Parse(VRGIRate2.Text);
                        }
                    }
                }
                // The key-frame strategy is written again from the buttons' final state, over
                // whatever the Click handlers stored.
                if (RadioButtonSettingOne.Checked == true)
                {
                    SubmitToClientInfo.subJobInfo.keyFramesStrategy = 1;
                }
                else
                {
                    SubmitToClientInfo.subJobInfo.keyFramesStrategy = 2;
                }

                // 块渲染模式，默认为四等分
                if (CheckBoxBlock.Checked)
                {
                    // The block count is 4, 9 or 16 from the checked button, with 4 if none is
                    // checked.
                    int count = 4;
                    if (RadioButtonFour.Checked)
                    {
                        count = 4;
                    }
                    else if (RadioButtonNine.Checked)
                    {
                        count = 9;
                    }
                    else if (RadioButtonSixteen.Checked)
                    {
                        count = 16;
                    }
                    SubmitToClientInfo.subJobInfo.blockCount = count;
                }
                else
                {
                    // A null blockCount is left out of the JSON by the NullValueHandling.Ignore
                    // setting below.
                    SubmitToClientInfo.subJobInfo.blockCount = null;
                }

                // 从xneo获取软件对应的插件信息
                PluginInfos pluginInfos = xMaxGui.TalvozoAPI.GetTALVOZOPluginInfos(SubmitToClientInfo.subJobInfo.softwareId);





                // In file-plugin mode each entry also takes a client version from
                // AnalyzerInfo.PluginInfiles by name, or "select" when no name matches.
                if (AnalyzerInfo.useFilePlugin)
                {
                    List<PluginsItem> focusPlugins = new List<PluginsItem>();

                    foreach (string pluginAndVersion in Plugin_ListBox.Items)
                    {
                        PluginsItem item = new PluginsItem();
                        // Each list item is "name version": the last space splits them, so a
                        // name may hold spaces. An item without a space throws.
                        int space = pluginAndVersion.LastIndexOf(' ');
                        // For example, "my plugin 2.1" gives the name "my plugin" and the version
                        // "2.1".
                        item.name = pluginAndVersion.Substring(0, space);
                        item.version = pluginAndVersion.Substring(space + 1);
                        foreach (PluginsItemToTalvozo i in AnalyzerInfo.PluginInfiles.pluginsInFile)
                        {
                            if (i.name == item.name)
                            {
                                // If several entries share the name, the last one's client version
                                // is kept.
                                item.clientVersion = i.clientVersion;
                            }
                        }
                        if (item.clientVersion == null)
                        {
                            item.clientVersion = "select";
                        }
                        focusPlugins.Add(item);
                    }

                    // Version ids come from the service lookup: a plugin matches when a data
                    // item's key equals its name and a child's key equals "name version".
                    foreach (DataItem dataItem in pluginInfos.data.data)
                    {
                        foreach (PluginsItem it in focusPlugins)
                        {
                            if (it.name == dataItem.key)
                            {
                                foreach (ChildrenItem subit in dataItem.children)
                                {
                                    string pn = it.name + " " + it.version;
                                    if (pn == subit.key)
                                    {
                                        // Later matching children overwrite earlier ones; a plugin
                                        // with no match keeps a null pluginVersionId, which the
                                        // JSON then omits.
                                        it.pluginVersionId = subit.value;
                                    }
                                }
                            }
                        }
                    }
                    SubmitToClientInfo.subJobInfo.plugins = focusPlugins;//提交的插件															
                }
                else
                {
                    // Client-plugin mode builds the same list without client versions and matches
                    // version ids the same way.
                    List<PluginsItem> focusPlugins = new List<PluginsItem>();

                    foreach (string pluginAndVersion in Plugin_ListBox.Items)
                    {
                        PluginsItem item = new PluginsItem();
                        int space = pluginAndVersion.LastIndexOf(' ');
                        item.name = pluginAndVersion.Substring(0, space);
                        item.version = pluginAndVersion.Substring(space + 1);
                        focusPlugins.Add(item);
                    }

                    foreach (DataItem dataItem in pluginInfos.data.data)
                    {
                        foreach (PluginsItem it in focusPlugins)
                        {
                            if (it.name == dataItem.key)
                            {
                                foreach (ChildrenItem subit in dataItem.children)
                                {
                                    string pn = it.name + " " + it.version;
                                    if (pn == subit.key)
                                    {
                                        it.pluginVersionId = subit.value;
                                    }
                                }
                            }
                        }
                    }
                    SubmitToClientInfo.subJobInfo.plugins = focusPlugins;//提交的插件
                }


                // 解决windows文件并发操作
                string savePath = maxData.model.scenePath;
                // Builds a backup name in the scene's folder, so "scene.max" becomes
                // "scene-xbackupN.max".
                string fileDir = Path.GetDirectoryName(savePath);
                string fileNameOnly = Path.GetFileName(savePath);
                Regex rebackup = new Regex(@"-xbackup\d+");
                string fileExtension = Path.GetExtension(savePath);
                // Replace removes every occurrence of the extension text in the name, not only the
                // trailing one.
                fileNameOnly = fileNameOnly.Replace(fileExtension, "");
                string fileName = ""; // result
                string myPath = "";   // result

                // judge if it has a backup file name
                if (rebackup.IsMatch(fileNameOnly) == true)
                {
                    // A name that already carries a backup tag keeps it here, so the tag is
                    // swapped rather than stacked: "scene-xbackup3" goes back to "scene" before
                    // numbering.
                    fileName = fileNameOnly;
                }
                else
                {
                    fileName = fileNameOnly + "-xbackup1";
                }
                string waitEdit = rebackup.Match(fileName).Groups[0].Value; // have to match


                Regex recount = new Regex("\\d+");
                int index = int.Parse(recount.Match(waitEdit).Groups[0].Value);
                string newNameString = fileName.Replace(waitEdit, "");

                // Tries -xbackup1 up to -xbackup999 and keeps the first path that does not exist
                // yet: with -xbackup1 and -xbackup2 present, -xbackup3 is used. If all of them
                // exist, myPath holds the -xbackup999 path.
                for (int i = 1; i < 1000; i++)
                {
                    myPath = Path.Combine(fileDir, newNameString + "-xbackup" + i.ToString() + fileExtension);
                    if (File.Exists(myPath) == false)
                    {
                        break;//i是不重复的
                    }
                }


                logger.LogRecord.WriteInfo("UI-->checkout resave max file name" + myPath);

                if (myPath == "")
                {
                    return;
                }
                // Outside the editor nothing is saved or submitted; the chosen path is only shown.
                if (MaxScriptOption.inMax)
                {
                    // A failed save stops the submit before the job is changed further.
                    bool success = MaxScriptOption.saveMaxFile(myPath);
                    if (success)
                    {
                        logger.LogRecord.WriteInfo("UI--> resave max file name" + myPath);
                    }
                    else
                    {
                        MessageBox.Show(MultiLanguage.GetString("resaveErr", MultiLanguage.DefaultLanguage));

                        return;
                    }
                }
                else
                {
                    MessageBox.Show(myPath);
                    return;
                }

                // The backup copy takes the open scene's place in the upload list; List.Remove
                // returns false rather than throwing when the path is not there.
                maxData.files.Add(myPath);

                // 数据结构中删除原材质

                try
                {
                    maxData.files.Remove(savePath);
                    logger.LogRecord.WriteInfo("UI--> remove max file name: " + savePath);

                }
                catch (Exception ex)
                {
                    logger.LogRecord.WriteInfo("UI--> remove max file name: " + savePath + ex);
                }

                // scenePath and scenes both point to the backup copy, not the open scene.
                SubmitToClientInfo.subJobInfo.scenePath = myPath;
                List<string> scenes = new List<string>() { myPath };
                SubmitToClientInfo.subJobInfo.scenes = scenes;
                // The rate boxes are parsed here whatever the GI mode, so they must hold integers
                // even when the GI panel is hidden.
                SubmitToClientInfo.subJobInfo.custom.front_photonRatioA = int.Parse(VRGIRate1.Text);
                SubmitToClientInfo.subJobInfo.custom.front_photonRatioB = int.Parse(VRGIRate2.Text);
                // 用户手动设置的材质
                SubmitToClientInfo.subJobInfo.files = maxData.files;
                // The output name is the file name box plus the chosen format: "frame" and "PNG"
                // give "frame.PNG".
                SubmitToClientInfo.subJobInfo.ext = TextBoxFileName.Text + "." + ComboBoxFormat.Items[ComboBoxFormat.SelectedIndex].ToString();

                // 过滤json空值
                JsonSerializerSettings setting = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                // Indented JSON without null members; this one string is both logged and
                // submitted.
                string jsonStr = JsonConvert.SerializeObject(SubmitToClientInfo.subJobInfo, Formatting.Indented, setting);
                // 尝试打印到前框
                try
                {
                    // Printing to the editor is best effort; its errors are ignored so they cannot
                    // stop the submit.
                    MaxScriptOption.maxPrint(jsonStr);
                }
                catch (Exception) { }
                logger.LogRecord.WriteInfo("UI-->:json:" + jsonStr);

                // 提交任务
                ClientAPI.SubmitJobToClient(jsonStr);


                logger.LogRecord.WriteInfo("UI-->:Closed.");
                logger.LogRecord.WriteInfo("-----------------------------------end max Plane---------------------------------");
                MessageBox.Show(MultiLanguage.GetString("submitok", MultiLanguage.DefaultLanguage));
                // After a successful submit the form is disposed and closed.
                base.Dispose();
                this.Close();
            }
            else
            {
                MessageBox.Show(MultiLanguage.GetString("noSelected", MultiLanguage.DefaultLanguage));
            }
        }

        private void RadioButtonSettingTwo_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void LabResolution_Click(object sender, EventArgs e)
        {

        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // The close button disposes the form without submitting, though strategy clicks have
            // already reached the shared job.
            this.Dispose(true);
        }

        private void skinCheckBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged_1(object sender, EventArgs e)
        {

        }

        private void reSubmit_Click(object sender, EventArgs e)
        {
            // Resets every part's priority frames and sub-frame, and the global boxes, from the
            // first part.
            InitParameters();
        }

        private void ButtonAllApplication_Click(object sender, EventArgs e)
        {
            // Copies the global values to every part, ticked or not; the width, height and
            // sub-frame boxes are parsed with int.Parse, so they must hold integers.
            foreach (PartsItem part in maxData.model.parts)
            {
                part.frames = this.GlobalFrames.Text;
                part.height = int.Parse(this.GlobalHightEditBox.Text);
                part.width = int.Parse(this.GlobalWidthEditBox.Text);
                // The priority-frame text is copied as shown, not derived again for each part.
                part.keyFrames = this.TextBoxPFrame.Text;

                // 副帧的面板
                part.subFrame = int.Parse(this.TextBoxSuFrame.Text);
            }
            // The parts were changed directly rather than through the grid, so the grid is redrawn
            // and any open edit is committed.
            this.MainGridView.Refresh();
            this.MainGridView.Update();
            this.MainGridView.EndEdit();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void selectGIPath_Click(object sender, EventArgs e)
        {

            // The dialog opens in the folder of the current path, or in its default folder when
            // the path is empty, and lists only .vrmap files.
            string dirsPath = GIPathtextBox.Text == "" ? "" : System.IO.Path.GetDirectoryName(GIPathtextBox.Text);
            // 读取max GI path open to max GI path

            OpenFileDialog filedia = new OpenFileDialog();
            filedia.InitialDirectory = dirsPath;
            filedia.Filter = "vrmap(*.vrmap)|*.vrmap";
            DialogResult dr = filedia.ShowDialog(this);

            if (dr == DialogResult.OK)
            {
                // The chosen file always goes into the path box; modes 2 and 7 also log it.
                GIPathtextBox.Text = filedia.FileName;
                // GI
                if (VRGiSettingCB.SelectedIndex == 2)
                {
                    GIPathtextBox.Text = filedia.FileName;

                    logger.LogRecord.WriteInfo("UI-->:" + VRGiSettingCB.SelectedText + " " + filedia.FileName);
                }
                // Share
                else if (VRGiSettingCB.SelectedIndex == 7)
                {
                    GIPathtextBox.Text = filedia.FileName;
                    logger.LogRecord.WriteInfo("UI-->:" + VRGiSettingCB.SelectedText + " " + filedia.FileName);
                }
            }
        }

        private void VRRati1_Click(object sender, EventArgs e)
        {
            // Preset rate buttons keep rate1 at 1 and set rate2 as the divisor, from 1:1 here up
            // to 1:4 on VRRati4.
            VRGIRate1.Text = "1";
            VRGIRate2.Text = "1";
        }

        private void VRRati2_Click(object sender, EventArgs e)
        {
            VRGIRate1.Text = "1";
            VRGIRate2.Text = "2";
        }

        private void VRRati3_Click(object sender, EventArgs e)
        {
            VRGIRate1.Text = "1";
            VRGIRate2.Text = "3";
        }

        private void VRRati4_Click(object sender, EventArgs e)
        {
            VRGIRate1.Text = "1";
            VRGIRate2.Text = "4";
        }

        private void RadioButtonSettingOne_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void GlobalHightEditBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void pluginModifyBtn_Click(object sender, EventArgs e)
        {
            // The plugin dialog is modal; once it closes, the list is rebuilt from
            // AnalyzerInfo.pluginsInfile.
            PluginForm.PluginForm plugin = new PluginForm.PluginForm();

            plugin.ShowDialog(this);
            plugin.Dispose();
            initPluginParams();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel disposes the form the same way the close button does, without submitting.
            this.Dispose(true);
        }
    }
}
