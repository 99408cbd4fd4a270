/*
 * Shows the result of a scene analysis and decides whether the user may go on to the submit
 * window. When the form is first shown, it loads localized text and hooks window dragging. It then
 * fills the shared AnalyzerInfo state, either from MaxScriptOption JSON or from built-in example
 * JSON, and matches plugins through TalvozoAPI when they come from the file. processMsg then reads
 * maxData.status: 0 opens FormBack at once, 1 lists warnings, and 2 lists errors and blocks
 * submission. Text changes recolour the status header, and the re-find button moves files that now
 * exist into the submit list, then redraws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft;
using logger;


namespace xMaxGui
{
    public class Analyzer : Form
    {
        /// <summary>
        /// Holds the cursor position inside MovePlane at the last left-button press;
        /// SubmitForm_MouseMove subtracts it to get the drag offset.
        /// </summary>
        private int x;

        private int y;

        private IContainer components = null;

        private Panel MovePlane;

        private Button ButtonClose;

        private RichTextBox richTextBox1;

        private Button ButtonSubmit;

        private Label head;

        private Button refindfile;

        private Label label5;
        /// <summary>
        /// Holds the last plugin-match reply. Because it is static, it is shared by every Analyzer
        /// instance and keeps the previous reply whenever the match call is skipped.
        /// </summary>
        private static PluginFormTALVOZO pluginFormTALVOZO = new PluginFormTALVOZO();

        // One font for every coloured header, so redraws make no new font handles.
        private static Font selectionFont = new Font(FontFamily.GenericMonospace, 10f, FontStyle.Bold);

        /// <summary>
        /// Only builds the controls. Data loading waits for Analyzer_Load, which is wired to the
        /// Shown event.
        /// </summary>
        public Analyzer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes and then disposes the form. The plugin-match failure paths call this and then
        /// return, so nothing further runs on the form.
        /// </summary>
        private void close()
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Fills AnalyzerInfo.maxData and AnalyzerInfo.pluginsInfile before processMsg reads them.
        /// The window stays a 37-pixel strip while loading and grows to 357 pixels only when no
        /// early return happened.
        /// </summary>
        private void initParms()
        {
            //init veribale 
            this.Size = new Size(603, 37);
            // Live data comes from MaxScriptOption; otherwise the example JSON below is used.
            if (MaxScriptOption.inMax)//from 3dsmax call in
            {
                string reciveInfo = MaxScriptOption.getMaxAnalyzerInfo();

                // maxData carries the status, msg list and files list that processMsg and
                // refindfile_Click work on.
                AnalyzerInfo.maxData = JsonConvert.DeserializeObject<DataFormMax>(reciveInfo);

                    
                    // In file mode, plugins come from the scene and are checked by the remote
                    // match. Otherwise they are copied from the client's job info.
                    if (AnalyzerInfo.useFilePlugin)  // user get plugins info form file
                    {


                        LogRecord.WriteInfo("plugins use file data");

                        string pluginInfo = MaxScriptOption.getPluginsInFile();

                        LogRecord.WriteInfo("recive MaxScripts-->pluginInfo: " + pluginInfo);

                        AnalyzerInfo.PluginInfiles = JsonConvert.DeserializeObject<pluginsInFileRoot>(pluginInfo);

                        PluginsToTalvozo pluginToxneo = new PluginsToTalvozo();

                        // When no plugins are found in the file, the remote match is skipped and
                        // the else branch sets the plugin list empty.
                        if (AnalyzerInfo.PluginInfiles.pluginsInFile.Count > 0)
                        {


                            pluginToxneo.plugins = AnalyzerInfo.PluginInfiles.pluginsInFile;
                            pluginToxneo.softwareId = SubmitToClientInfo.subJobInfo.softwareId;
                            pluginToxneo.softwareType = SubmitToClientInfo.subJobInfo.softwareType;
                            pluginToxneo.software = SubmitToClientInfo.subJobInfo.software;

                            //serive  to match talvozo
                            string inputinfo = JsonConvert.SerializeObject(pluginToxneo);
                            LogRecord.WriteInfo("match plugins info:" + inputinfo);

                            pluginFormTALVOZO = TalvozoAPI.GetMatchPluginsInfo(inputinfo);



                            LogRecord.WriteInfo("- PluginInFileinfo:" + inputinfo);
                            LogRecord.WriteInfo("- analyzerinfo:" + inputinfo);

                            //plugins match condition deal
                            if (pluginFormTALVOZO.code == 200 && AnalyzerInfo.useFilePlugin)
                            {

                                // Code 207302 ends with a generic error and 207304 with an
                                // unsupported-software error. Code 207303 only warns and then
                                // continues with the remaining plugins.
                                if (pluginFormTALVOZO.data.code == 207302)
                                {
                                    LogRecord.WriteInfo("-Recive Plugin/commit code:" + pluginFormTALVOZO.data.code.ToString());
                                    LogRecord.WriteInfo("-Recive Plugin/commit msg:" + pluginFormTALVOZO.data.msg);
                                    MessageBox.Show(MultiLanguage.GetString("unknowErr", MultiLanguage.DefaultLanguage));
                                    close();
                                    return;
                                }

                                if (pluginFormTALVOZO.data.code == 207303)
                                {
                                    // Collects the names of plugins returned without a version.
                                    // For example, entries "a" with a version and "b" without one
                                    // give "b  \r\n".
                                    string pluginNameErr = "";
                                    foreach (var item in pluginFormTALVOZO.data.data.plugins)
                                    {
                                        if (item.version == null)
                                        {
                                            pluginNameErr += item.name;
                                            pluginNameErr += "  \r\n";
                                        }
                                    }
                                    LogRecord.WriteInfo("-Recive Plugin/commit code:" + pluginFormTALVOZO.data.code.ToString());
                                    LogRecord.WriteInfo("-Recive Plugin/commit msg:" + pluginFormTALVOZO.data.msg);
                                    MessageBox.Show(MultiLanguage.GetString("pluginNotSupport", MultiLanguage.DefaultLanguage) + "  " + pluginNameErr + "           ");

                                    }
                                else if (pluginFormTALVOZO.data.code == 207304)
                                {
                                    LogRecord.WriteInfo("-Recive Plugin/commit code:" + pluginFormTALVOZO.data.code.ToString());
                                    LogRecord.WriteInfo("-Recive Plugin/commit msg:" + pluginFormTALVOZO.data.msg);
                                    MessageBox.Show(MultiLanguage.GetString("softwareNotSupport", MultiLanguage.DefaultLanguage));
                                    close();
                                    return;
                                }

                                // Keeps only entries that have a version, so under 207303 the
                                // unsupported plugins are dropped. A reply of two plugins with one
                                // null version leaves one item.
                                List<PluginsInFileItem> plugins = new List<PluginsInFileItem>();
                                foreach (var item in pluginFormTALVOZO.data.data.plugins)
                                {
                                    PluginsInFileItem pluginItem = new PluginsInFileItem();
                                    pluginItem.name = item.name;
                                    pluginItem.version = item.version;
                                    if (pluginItem.version!=null)
                                    {
                                        plugins.Add(pluginItem);
                                    }
                                }

                                AnalyzerInfo.pluginsInfile.pluginsInFile = plugins;
                            }
                        }
                        else
                        {
                            AnalyzerInfo.pluginsInfile.pluginsInFile = new List<PluginsInFileItem>();
                        }
                    }
                    else// user submit from exe UI 
                    {
                        LogRecord.WriteInfo("plugins use client data");
                        // Applies the same version filter as the matched list, so plugins without
                        // a version never reach pluginsInfile.
                        List<PluginsInFileItem> plugins = new List<PluginsInFileItem>();
                        foreach (var item in SubmitToClientInfo.subJobInfo.plugins)
                        {
                            PluginsInFileItem pluginItem = new PluginsInFileItem();
                            pluginItem.name = item.name;
                            pluginItem.version = item.version;
                            if (pluginItem.version != null)
                            {
                                plugins.Add(pluginItem);
                            }
                        }

                        AnalyzerInfo.pluginsInfile.pluginsInFile = plugins;

                    }
                



            }
            else//debug mode 
            {

                AnalyzerInfo.maxData = JsonConvert.DeserializeObject<DataFormMax>(Example.TestMaxExample);
                AnalyzerInfo.pluginsInfile = JsonConvert.DeserializeObject<PluginsInFile>(Example.TestPluginExample);




                // A fixed request used only in debug mode. Its reply only updates
                // pluginFormTALVOZO; pluginsInfile stays as loaded from the example JSON.
                string tempinputforpluginsmatchxneo = "{\"plugins\": [{\"name\": \"vray\",\"clientVersion\": \"3.7\"},{\"name\": \"sampleplugin\",\"clientVersion\": \"1.2\"}],\"software\": \"3ds Max 2018\",\"softwareId\": 1302,\"softwareType\": 2}";

                if (AnalyzerInfo.useFilePlugin)
                {
                    pluginFormTALVOZO = TalvozoAPI.GetMatchPluginsInfo(tempinputforpluginsmatchxneo);
                    LogRecord.WriteInfo("- PluginInFileinfo:" + tempinputforpluginsmatchxneo);
                }
                LogRecord.WriteInfo("ues example data");
            }






            // Reached only when no early return happened. processMsg then renders maxData.status.
            this.Size = new Size(603, 357);
            processMsg();
           
        
        }

      

        /// <summary>
        /// Moves the borderless window by the cursor's offset from the press point. A press at
        /// (10,5) followed by a move event at (14,8) shifts the form by (4,3).
        /// </summary>
        private void SubmitForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                base.Location = new Point(base.Location.X + (e.X - x), base.Location.Y + (e.Y - y));
            }

            MovePlane.BringToFront();
        }

        /// <summary>
        /// Records the press point that the move handler measures from, for left clicks only.
        /// </summary>
        private void SubmitForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                x = e.X;
                y = e.Y;
            }

            MovePlane.BringToFront();
        }

      

       

        /// <summary>
        /// Disposes and closes the form without opening the submit form.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        /// <summary>
        /// Returns every non-overlapping start index of findStr, because the search resumes just
        /// past each match. For example, "aaaa" with "aa" gives 0 and 2, and an empty inputStr
        /// gives an empty list.
        /// </summary>
        public ArrayList getIndexArray(string inputStr, string findStr)
        {
            ArrayList arrayList = new ArrayList();
            int found;
            for (int i = 0; i < inputStr.Length; i = found + findStr.Length)
            {
                found = inputStr.IndexOf(findStr, i);
                if (found < 0)
                {
                    break;
                }
                arrayList.Add(found);
            }
            return arrayList;
        }

        /// <summary>
        /// Selects each occurrence and applies the colour and the shared bold monospace font. The
        /// selection is left on the last occurrence.
        /// </summary>
        public void changeColor(string str, Color color)
        {
            ArrayList indexArray = this.getIndexArray(this.richTextBox1.Text, str);
            for (int i = 0; i < indexArray.Count; i++)
            {
                int start = (int)indexArray[i];
                this.richTextBox1.Select(start, str.Length);
                this.richTextBox1.SelectionColor = color;
                this.richTextBox1.SelectionFont = selectionFont;
            }
        }

        /// <summary>
        /// Runs every time processMsg clears or sets Text, so the header line it writes is coloured
        /// orange for status 1 and red for status 2. Any other status leaves the text plain.
        /// </summary>
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            int status = AnalyzerInfo.maxData.status;
            if (status != 1)
            {
                if (status == 2)
                {
                    string str = MultiLanguage.GetString("analyzerError", MultiLanguage.DefaultLanguage);
                    this.changeColor(str, Color.Red);
                }
            }
            else
            {
                string str = MultiLanguage.GetString("analyzerWarring", MultiLanguage.DefaultLanguage);
                this.changeColor(str, Color.DarkOrange);
            }
        }

        /// <summary>
        /// Rebuilds the text box from maxData according to status. Any status other than 0, 1 or 2
        /// leaves the box empty.
        /// </summary>
        private void processMsg()
        { 

            richTextBox1.Clear();
            int status = AnalyzerInfo.maxData.status;

            if (status == 0)
            {
                // Status 0 has nothing to report, so the form goes straight to the submit form,
                // which disposes this form afterwards.
                showSubmitForm();
                return;
            }
            else if (status == 1)
            {
                //Has  Wraring data
                string warrstr = MultiLanguage.GetString("analyzerWarring", MultiLanguage.DefaultLanguage);
                string textarea1warr = warrstr + "\r\n";

                List<MsgItem> msgwarr = AnalyzerInfo.maxData.msg;
                bool foundflag = false;

                foreach (var item in msgwarr)
                {
                    // Code 10001 marks the missing-files message that refindfile_Click parses.
                    // Only that message enables the re-find button.
                    if (item.code == 10001)
                    {
                        foundflag = true;
                    }

                    // Any language other than "en-US" shows the cn text.
                    if (MultiLanguage.DefaultLanguage == "en-US")
                    {
                        textarea1warr = textarea1warr + item.en.ToString() + "\r\n";
                    }
                    else
                    {
                        textarea1warr = textarea1warr + item.cn.ToString() + "\r\n";
                    }
                }
                richTextBox1.Text = textarea1warr;

                if (foundflag)
                {
                    refindfile.Enabled = true;
                }
                else
                {
                    refindfile.Enabled = false;
                }


                return;

            }
            else if (status == 2)
            {
                //Error data
                string err = MultiLanguage.GetString("analyzerError", MultiLanguage.DefaultLanguage);
                string textareaerr = err + "\r\n";

                List<MsgItem> msgerr = AnalyzerInfo.maxData.msg;

                foreach (var item in msgerr)
                {
                    if (MultiLanguage.DefaultLanguage == "en-US")
                    {
                        textareaerr = textareaerr + item.en.ToString() + "\r\n";
                    }
                    else
                    {
                        textareaerr = textareaerr + item.cn.ToString() + "\r\n";
                    }
                }
                richTextBox1.Text = textareaerr;

                //no passe sdk analyzer
                ButtonSubmit.Enabled = false;

                return;

            }

        }

        /// <summary>
        /// Wired to Shown rather than Load. Language is applied before initParms so that its
        /// message boxes and processMsg use the chosen language.
        /// </summary>
        private void Analyzer_Load(object sender, EventArgs e)
        {
            //Language
            MultiLanguage.SetDefaultLanguage(MultiLanguage.DefaultLanguage);
            MultiLanguage.LoadLanguage(this, typeof(Analyzer));

            // Starts disabled; processMsg enables it only for a 10001 warning.
            this.refindfile.Enabled = false;

            //Many other events add
            MovePlane.MouseDown += SubmitForm_MouseDown;
            MovePlane.MouseMove += SubmitForm_MouseMove;
            initParms();
        }

        /// <summary>
        /// Treats each line of the English 10001 text as a path, except the heading and empty
        /// strings. Files that exist are appended to maxData.files and removed from the en and cn
        /// text, then processMsg redraws.
        /// </summary>
        private void refindfile_Click(object sender, EventArgs e)
        {
            //deal miss file  

            List<MsgItem> msgwarr = AnalyzerInfo.maxData.msg;

            foreach (var item in msgwarr)
            {
                if (item.code == 10001)
                {
                    string warrmsg = item.en;
                    // Splitting on both CR and LF turns "heading\r\nC:\a.png" into "heading", ""
                    // and "C:\a.png". That is why empty strings are skipped below.
                    string[] fileinfo = warrmsg.Split(Environment.NewLine.ToCharArray());
                    foreach (string filepatch in fileinfo)
                    {

                        if (filepatch != "No found assest files:" && filepatch != "")
                        {
                            LogRecord.WriteInfo("- Check File Exeist:" + filepatch);
                            if (File.Exists(filepatch))
                            {
                                LogRecord.WriteInfo("-  File Exeist:" + filepatch);
                                AnalyzerInfo.maxData.files.Add(filepatch);//add submit files to finded patch

                                // Replace removes only the path text and keeps its line breaks, so
                                // the shown message keeps blank lines where found files were.
                                item.en = item.en.Replace(filepatch, "");
                                item.cn = item.cn.Replace(filepatch, "");

                            }
                        }

                    }



                }
            }

            // The 10001 entry stays in the list even when every path was found, so the re-find
            // button remains enabled.
            processMsg();
        }


        /// <summary>
        /// Hides this form and shows FormBack modally with this form as owner. This form is
        /// disposed only after FormBack closes.
        /// </summary>
        private void showSubmitForm()//show submit form
        {
            this.Hide();
            FormBack submit = new FormBack();
            submit.ShowDialog(this);
            Dispose();
            Close();
        }

        private void ButtonSubmit_Click(object sender, EventArgs e)
        {
            showSubmitForm();
        }

        /// <summary>
        /// Disposes the designer container along with the form when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, text and positions come from the resource file through ApplyResources. The
        /// TextChanged and Shown handlers wired here drive the header colouring and the data
        /// loading.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Analyzer));
            this.MovePlane = new System.Windows.Forms.Panel();
            this.head = new System.Windows.Forms.Label();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.ButtonSubmit = new System.Windows.Forms.Button();
            this.refindfile = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.MovePlane.SuspendLayout();
            this.SuspendLayout();
            // 
            // MovePlane
            // 
            this.MovePlane.BackColor = System.Drawing.Color.Transparent;
            this.MovePlane.Controls.Add(this.head);
            this.MovePlane.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.MovePlane, "MovePlane");
            this.MovePlane.Name = "MovePlane";
            // 
            // head
            // 
            resources.ApplyResources(this.head, "head");
            this.head.ForeColor = System.Drawing.Color.White;
            this.head.Name = "head";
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
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(64,64,64);
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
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
            // refindfile
            // 
            this.refindfile.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.refindfile.BackColor = System.Drawing.Color.Transparent;
            this.refindfile.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.refindfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.refindfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.refindfile, "refindfile");
            this.refindfile.ForeColor = System.Drawing.Color.White;
            this.refindfile.Name = "refindfile";
            this.refindfile.UseVisualStyleBackColor = false;
            this.refindfile.Click += new System.EventHandler(this.refindfile_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Name = "label5";
            // 
            // Analyzer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64,64,64);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.refindfile);
            this.Controls.Add(this.ButtonSubmit);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.MovePlane);
            this.Controls.Add(this.ButtonClose);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Analyzer";
            this.Shown += new System.EventHandler(this.Analyzer_Load);
            this.MovePlane.ResumeLayout(false);
            this.MovePlane.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



    }
}
