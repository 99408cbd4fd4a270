/*
 * Dialog that gathers a render job's task group, software environment and machine, fills the
 * shared SubmitToClientInfo.subJobInfo and then opens the Analyzer dialog. ProjectWin_Load reads
 * the Max version, wires the handlers and calls initClient, which signs in through the local
 * client, loads the task groups and picks one of two modes from the common settings. Setting
 * taskGroupsComBox.SelectedIndex runs setUpSoftware, which fills softwareCb; setting
 * softwareCb.SelectedIndex runs softwareCb_SelectedValueChanged, which fills MachineCb. In
 * file-plugin mode, setupCustomMachine fills MachineCb instead, using a CPU/GPU toggle. The fields
 * taskGroups, envSets, machineInfo, taskid and MachineCustomType carry state from these steps to
 * ButtonSubmit_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using logger;
using CCWin;
using Newtonsoft.Json.Linq;
using xMaxGui.Properties;
using ManagedServices;
using System.Diagnostics;

namespace xMaxGui
{
    public partial class ProjectWin : Form
    {

        /// <summary>
        /// Set in ProjectWin_Load as "3ds Max " plus the detected version, or "3ds Max 2018" when
        /// detection throws; it is compared without case against the server's software keys and env
        /// set names.
        /// </summary>
        private String softVersionName;
        private LogRecord lg = new LogRecord();
        /// <summary>
        /// Group list from GetGroups; setUpSoftware, softwareCb_SelectedValueChanged and
        /// setupCustomMachine look up the selected combo text in it by name.
        /// </summary>
        private TaskGroup taskGroups;
        private CommonSetting commonSetting;
        /// <summary>
        /// Assigned only in client-plugin mode by setUpSoftware, so file-plugin mode leaves it
        /// unassigned.
        /// </summary>
        private EnvrionSets envSets;
        /// <summary>
        /// Machine type sent to GetMachines in file-plugin mode; it starts at 0, and
        /// setupCustomMachine switches it between 0 and 1.
        /// </summary>
        private int MachineCustomType;
        /// <summary>
        /// The machine list fetched most recently; ButtonSubmit_Click maps the chosen machine name
        /// back to its id through it, so it must belong to the list shown in MachineCb.
        /// </summary>
        private MachineInfo machineInfo;
        private ChildItem pluginInfos = new ChildItem();
        /// <summary>
        /// Cursor position inside MovePlane at the last left-button press, used as the drag anchor.
        /// </summary>
        private int x;
        private int y;

        /// <summary>
        /// Id of the matched task group; it is not reset between calls, so a group name with no
        /// match keeps the previous id.
        /// </summary>
        string taskid = "";
        public ProjectWin()
        {
            // The constructor only builds the controls; all server calls wait for ProjectWin_Load.
            InitializeComponent();
        }



        private void initClient()
        {
            // Read Client Json 
            string ClientPath = ClientAPI.CheckClientJsonPath();
            // Client path and server come from the client JSON file before any online call is
            // made.
            string ClientJson = ClientAPI.ReadClientJson(ClientPath);
            ClientAPI.clientPath = ClientAPI.GetClientPath(ClientJson);
            LogRecord.WriteInfo("- ClientAPI - ClientPath:" + ClientAPI.clientPath);
            ClientAPI.clientServer = ClientAPI.GetClientServer(ClientJson);
            // GetOnline
            try
            {
                string ClientOnline = ClientAPI.CallUserOnline();
                LogRecord.WriteHTTPInfo("- Client:-->" + ClientOnline);
                JObject OnlineData = JObject.Parse(ClientOnline);
                // A missing key yields a null token, so indexing or ToString throws and control
                // passes to the catch below, the same as a failed call.
                string appname = OnlineData["data"]["data"]["appname"].ToString();
                string sign = OnlineData["data"]["data"]["sign"].ToString();
                string talvozo = OnlineData["data"]["data"]["talvozo"].ToString();
                string session = OnlineData["data"]["data"]["session"].ToString();
                string userId = OnlineData["data"]["data"]["userId"].ToString();

                // These statics are the session that every later TalvozoAPI and ClientAPI call in
                // this form depends on.
                TalvozoAPI.sign = sign;
                TalvozoAPI.appname = appname;
                TalvozoAPI.serverIP = talvozo;
                TalvozoAPI.cookies = session;
                TalvozoAPI.userId = userId;
                ClientAPI.userId = userId;
                ClientAPI.userSession = session;
                ClientAPI.userType = appname;
                //talvozo 软件支持查询及限制
                SoftwareInfos softwareInfos = TalvozoAPI.GetSoftwareInfos();
                bool softwareInData = false;

                foreach (var item in softwareInfos.data.data)
                {
                    // A single case-insensitive key match is enough; a version with no match ends
                    // the dialog below.
                    if (item.key.ToLower() == softVersionName.ToLower())
                    {
                        softwareInData = true;
                    }
                }

                if (!softwareInData)
                {
                    MessageBox.Show("当前Max版本不支持:" + softVersionName);
                    // The return is needed because Dispose and Close do not stop this method from
                    // running.
                    this.Dispose();
                    this.Close();
                    return;
                }
            }
            catch (Exception e)
            {
                // Any failure in the online step ends up here; a running client only gets a
                // message, while a missing client is started from clientPath first.
                if (talvozoIsRunning())
                {
                    MessageBox.Show(MultiLanguage.GetString("clientISRunning", MultiLanguage.DefaultLanguage));
                }
                else
                {
                    Process.Start(ClientAPI.clientPath);
                    MessageBox.Show(MultiLanguage.GetString("loggingAndRetry", MultiLanguage.DefaultLanguage));
                }
                LogRecord.WriteInfo(e.ToString());
                this.Dispose();
                this.Close();
                return;


            }

            // setup TaskGroup
            if (TalvozoAPI.serverIP != null)
            {
                taskGroups = TalvozoAPI.GetGroups();
                // Any code other than 200 ends the dialog before the combo box is filled.
                if (taskGroups.code != 200)
                {
                    LogRecord.WriteHTTPError("- TALVOZO:-->Get TaskGroups " + taskGroups.message.ToString());
                    MessageBox.Show("TALVOZO 请求错误");
                    this.Dispose();
                    return;
                }
                foreach (var item in taskGroups.data.data)
                {
                    string GroupName = item.name.ToString();
                    taskGroupsComBox.Items.Add(GroupName);
                }
                // The handler was wired in Load before this call, so this assignment already runs
                // setUpSoftware once.
                taskGroupsComBox.SelectedIndex = 0;
                // 获取优先模式
                commonSetting = TalvozoAPI.GetCommonSetting();
                // Resets the shared plugin list before the mode is chosen.
                AnalyzerInfo.PluginInfiles = new pluginsInFileRoot();

                // maxAccess 1 selects file-plugin mode, which hides the software combo; any other
                // value selects client-plugin mode, which lists the env sets from the server.
                if (commonSetting.data.resultData.maxAccess == 1)
                {
                    // 可自定义CPU or GPU 
                    softwareCb.Visible = false;
                    software.Visible = false;
                    AnalyzerInfo.useFilePlugin = true;
                }
                else
                {
                    // 不允许任意选择CPU or GPU
                    softwareCb.Visible = true;
                    software.Visible = true;
                    AnalyzerInfo.useFilePlugin = false;
                }
                // Runs setUpSoftware again in both modes because the run fired by SelectedIndex = 0
                // happened before useFilePlugin and the visibility were set; softwareCb must be
                // visible first for env sets to be listed.
                setUpSoftware();
                // 获取优先模式 end
            }
            else
            {
                // With no server address, the dialog closes without a message.
                this.Dispose();
            }
        }
        private bool talvozoIsRunning()
        {
            // The name must match exactly, including case, and is compared without a file
            // extension.
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)
            {
                if (p.ProcessName == "talvozo")
                {
                    return true;
                }
            }

            return false;
        }


        private void taskGroupsComBox_SelectedValueChanged(object sender, EventArgs e)
        {
            setUpSoftware();
        }
        /// <summary>
        /// Rebuilds softwareCb for the selected group. In file-plugin mode it hands over to
        /// setupCustomMachine; otherwise it selects the first entry, which runs
        /// softwareCb_SelectedValueChanged.
        /// </summary>
        private void setUpSoftware()
        {
            string GroupText = taskGroupsComBox.Text;
            softwareCb.Items.Clear();
            // 获取taskId
            foreach (var item in taskGroups.data.data)
            {

                // When several groups share a name, the last one sets taskid.
                if (item.name == GroupText)
                {
                    taskid = item.id;
                    LogRecord.WriteInfo("taskid_" + taskid);
                }
            }
            // 获取task内的所有组
            if (taskid != "")
            {
                // 获取environmentId
                string environmentId = "";
                groupInfos groupInfos = TalvozoAPI.GetGroupInfos(taskid);
                if (groupInfos.code == 200)
                {
                    foreach (var item in groupInfos.data.data)
                    {
                        // environmentId becomes the id of the last group item whose softId is "2";
                        // if none has it, nothing below runs and the machine list stays as it was.
                        if (item.softId == "2")
                        {
                            environmentId = item.id;
                        }
                    }
                }

                if (environmentId != "")
                {
                    // Use File Plugins
                    if (AnalyzerInfo.useFilePlugin)
                    {
                        softwareCb.Visible = false;
                        // The items were cleared at the top of this method, so this branch is
                        // always taken here.
                        if (softwareCb.Items.Count == 0)
                        {
                            MichineTypeBtn.Visible = true;
                            softwareCb.Items.Add(softVersionName);
                        }
                        // Setting "GPU" first makes setupCustomMachine switch to type 0 and show
                        // "CPU", so each group change resets the machine type.
                        MichineTypeBtn.Text = "GPU";
                        setupCustomMachine();
                    }
                    else
                    {
                        envSets = TalvozoAPI.GetEnvrionSets(environmentId);
                        if (envSets.code == 200)
                        {
                            // 当 可选择 "允许任意切换"
                            if (softwareCb.Visible == true)
                            {
                                foreach (var item in envSets.data.data)
                                {
                                    //　判断是否是当前maX版本
                                    if (item.softVersionName.ToLower() == softVersionName.ToLower())
                                    {
                                        // Example: version "3ds Max 2018" with one child plugin
                                        // "P" at version "1.0" gives "3ds Max 2018  P 1.0  ".
                                        string Key = softVersionName + "  ";
                                        foreach (var child in item.child)
                                        {
                                            string pluginName = child.pluginName;
                                            string pluginVersion = child.pluginVersionName;
                                            Key = Key + pluginName + " ";
                                            Key = Key + pluginVersion + "  ";
                                        }
                                        MichineTypeBtn.Visible = false;
                                        // Entries are added in env-set order, and
                                        // ButtonSubmit_Click relies on that order when it maps
                                        // SelectedIndex back to an env set.
                                        softwareCb.Items.Add(Key);
                                    }
                                }
                            }
                            // When no env set matches, only the plain version name is listed and
                            // the type toggle is shown; softwareCb_SelectedValueChanged checks for
                            // that name.
                            if (softwareCb.Items.Count == 0)
                            {
                                MichineTypeBtn.Visible = true;
                                softwareCb.Items.Add(softVersionName);

                            }
                            LogRecord.WriteInfo(" Cilent --> UI: custom Plugin & MachineType " + AnalyzerInfo.useFilePlugin.ToString());
                            // The index goes from -1 (the list was cleared) to 0, which fires
                            // softwareCb_SelectedValueChanged.
                            softwareCb.SelectedIndex = 0;
                        }
                    }


                }
            }
            else
            {
                // Reached only when no group has ever matched, because taskid keeps its last
                // value.
                MessageBox.Show("wrong taskID");
                this.Dispose();
            }
        }


        /// <summary>
        /// Rebuilds MachineCb for the selected software entry, using the machine type of the env
        /// set that the entry came from.
        /// </summary>
        private void softwareCb_SelectedValueChanged(object sender, EventArgs e)
        {

            MachineCb.Items.Clear();

            //　获取GroupID 
            string GroupText = taskGroupsComBox.Text;
            string GroupID = "";
            int index;
            foreach (var item in taskGroups.data.data)
            {

                if (item.name == GroupText)
                {
                    // The machine query is keyed by the group's project, not its id.
                    GroupID = item.project;
                }
            }

            // Converts the index to a 1-based position, so it can be compared with the running
            // count of env sets that match this version.
            index = softwareCb.SelectedIndex + 1;

            // 自动匹配对应maX版本
            if (envSets.code == 200)
            {
                int indexEnvSets = 0;
                if (envSets.data.data.Count > 0)
                {
                    foreach (var item in envSets.data.data)
                    {
                        if (item.softVersionName.ToLower() == softVersionName.ToLower())
                        {
                            indexEnvSets = indexEnvSets + 1;
                            // Example: SelectedIndex 1 gives index 2, so the second matching env
                            // set supplies the gpu type; env sets for other versions do not add to
                            // the count.
                            if (indexEnvSets == index)
                            {
                                string type = item.gpu.ToString();
                                machineInfo = TalvozoAPI.GetMachines(type, GroupID);

                                foreach (var machine in machineInfo.data.data)
                                {
                                    // Names are added only once, so machines with the same name
                                    // share one entry, and ButtonSubmit_Click takes the id of the
                                    // last one with that name.
                                    if (!MachineCb.Items.Contains(machine.name))
                                    {
                                        MachineCb.Items.Add(machine.name);
                                    }

                                }
                            }
                        }
                        else if (softwareCb.Items.Contains(softVersionName))
                        {
                            // Env sets of other versions offer the type "0" machines only when none
                            // matches this version (the plain version name is listed); the name
                            // check stops duplicates.
                            machineInfo = TalvozoAPI.GetMachines("0", GroupID);
                            foreach (var machine in machineInfo.data.data)
                            {
                                if (!MachineCb.Items.Contains(machine.name))
                                {
                                    MachineCb.Items.Add(machine.name);
                                }
                            }
                        }

                    }
                    // An empty machine list ends the dialog.
                    if (MachineCb.Items.Count == 0)
                    {
                        MessageBox.Show(MultiLanguage.GetString("noMachines", MultiLanguage.DefaultLanguage));
                        this.Close();
                        this.Dispose();
                        return;
                    }
                    MachineCb.SelectedIndex = 0;

                }
                else
                {
                    // With no env sets at all, the machine type comes from MachineCustomType,
                    // which is 0 unless the toggle has changed it.
                    machineInfo = TalvozoAPI.GetMachines(MachineCustomType.ToString(), GroupID);
                    foreach (var machine in machineInfo.data.data)
                    {
                        if (!MachineCb.Items.Contains(machine.name))
                        {
                            MachineCb.Items.Add(machine.name);
                        }

                    }
                    MachineCb.SelectedIndex = 0;
                }

            }

        }
        //Move the Windows event
        private void SubmitForm_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // The coordinates are relative to MovePlane, which moves with the form. Example: a
                // press at (10,5) followed by a move to (14,7) shifts the form by (4,2).
                Location = new Point(this.Location.X + (e.X - x), this.Location.Y + (e.Y - y));
            }
            // Keeps the drag panel above the other controls.
            this.MovePlane.BringToFront();
        }
        //Move the Windows event
        private void SubmitForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                x = e.X;
                y = e.Y;
            }
            this.MovePlane.BringToFront();
        }
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
        private void ButtonSubmit_Click(object sender, EventArgs e)
        {
            // The form is hidden while the modal Analyzer dialog is open, and it is disposed after
            // that dialog returns.
            this.Hide();
            int index = -1;
            List<PluginsItem> childs = new List<PluginsItem>();
            string softwareId = "-1";
            if (AnalyzerInfo.useFilePlugin)
            {
                LogRecord.WriteInfo("try to use file Plugins.");
                AnalyzerInfo.useFilePlugin = true;
                // File-plugin mode takes the gpu value from the toggle and sends one default
                // plugin item; softwareId comes from the server's software keys.
                SubmitToClientInfo.subJobInfo.gpu = MachineCustomType;
                // default empty plugin 
                PluginsItem item = new PluginsItem();
                childs.Add(item);
                // SoftwareId Query
                SoftwareInfos softwareInfos = TalvozoAPI.GetSoftwareInfos();
                foreach (var item2 in softwareInfos.data.data)
                {
                    if (item2.key.ToLower() == softVersionName.ToLower())
                    {
                        softwareId = item2.value.ToString();
                        break;
                    }
                }
            }
            else
            {
                LogRecord.WriteInfo("try to use client Plugins.");
                AnalyzerInfo.useFilePlugin = false;
                foreach (var item in envSets.data.data)
                {
                    // 将当前maX版本的 Env 赋予 当前 Plugins vRay等
                    if (item.softVersionName.ToLower() == softVersionName.ToLower())
                    {
                        // This 0-based count follows the same matching env sets, in the same
                        // order, that setUpSoftware listed. Example: SelectedIndex 0 selects the
                        // first matching set.
                        index = index + 1;
                        if (softwareCb.SelectedIndex == index)
                        {
                            // 获取gpu type
                            SubmitToClientInfo.subJobInfo.gpu = item.gpu;
                            // In the plain-name fallback no env set matches, so no plugins are
                            // added and softwareId stays "-1".
                            softwareId = item.softVersionId;
                            foreach (var item2 in item.child)
                            {
                                PluginsItem c = new PluginsItem();
                                c.name = item2.pluginName;
                                c.version = item2.pluginVersionName;
                                childs.Add(c);
                            }
                        }
                    }
                }
            }
            foreach (var machine in machineInfo.data.data)
            {
                // subJobInfo is not reset here, so resourceId keeps its earlier value when no
                // machine in machineInfo has the selected name.
                if (MachineCb.Items[MachineCb.SelectedIndex].ToString() == machine.name)
                {
                    LogRecord.WriteInfo("UI-->:creat machine id:" + machine.name + "  " + machine.id.ToString());
                    SubmitToClientInfo.subJobInfo.resourceId = machine.id;
                }
            }
            // Every field that the job needs is set before the Analyzer dialog opens.
            SubmitToClientInfo.subJobInfo.taskId = taskid;
            SubmitToClientInfo.subJobInfo.taskName = taskGroupsComBox.Text;
            SubmitToClientInfo.subJobInfo.split = 1;
            SubmitToClientInfo.subJobInfo.softwareType = 2;
            SubmitToClientInfo.subJobInfo.software = softVersionName;
            SubmitToClientInfo.subJobInfo.envVars = new List<string>();
            SubmitToClientInfo.subJobInfo.plugins = childs;
            SubmitToClientInfo.subJobInfo.mode = 1;
            SubmitToClientInfo.subJobInfo.noResolve = 3;
            // softwareId must hold integer text; when no software key matched it stays "-1" and
            // softwareId becomes -1.
            SubmitToClientInfo.subJobInfo.softwareId = int.Parse(softwareId);

            Analyzer analyzer = new Analyzer();
            analyzer.ShowDialog(this);
            this.Dispose();
            this.Close();




        }
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void ProjectWin_Load(object sender, EventArgs e)
        {
            // The language must be loaded before any MultiLanguage.GetString message below.
            MultiLanguage.SetDefaultLanguage(MultiLanguage.DefaultLanguage);
            MultiLanguage.LoadLanguage(this, typeof(ProjectWin));
            LogRecord.WriteInfo("---------------------------------start max Plane---------------------------------");
            // get 3dsMax version
            try
            {
                // inMax is set before getMaxVersion is called; if the call throws, the catch sets
                // it back to false and uses a fixed version name.
                MaxScriptOption.inMax = true;
                softVersionName = "3ds Max " + MaxScriptOption.getMaxVersion();
                LogRecord.WriteInfo("- MaxScriptOption - maxversion:" + softVersionName);
            }
            catch (Exception ex)
            {
                softVersionName = "3ds Max 2018";
                MaxScriptOption.inMax = false;
                LogRecord.WriteInfo("- MaxScriptOption - maxcatchversion:" + softVersionName + " " + ex.ToString());

            }
            // check file save
            if (MaxScriptOption.inMax && MaxScriptOption.getMaxFileName() == "")
            {
                MessageBox.Show(MultiLanguage.GetString("openfile", MultiLanguage.DefaultLanguage));
                LogRecord.WriteInfo("- MaxScriptOption - maxfilename: no max file name.");
                this.Dispose();
                this.Close();
                return;
            }

            // 初始button事件
            MovePlane.MouseDown += new MouseEventHandler(SubmitForm_MouseDown);
            // These handlers are wired here rather than in the designer so that they are in place
            // before initClient sets the combo indexes.
            MovePlane.MouseMove += new MouseEventHandler(SubmitForm_MouseMove);
            softwareCb.SelectedValueChanged += new EventHandler(softwareCb_SelectedValueChanged);
            taskGroupsComBox.SelectedValueChanged += new EventHandler(taskGroupsComBox_SelectedValueChanged);
            // 检查client infos
            initClient();

        }

        /// <summary>
        /// Empty, although the designer wires it; the selection logic lives in
        /// softwareCb_SelectedValueChanged.
        /// </summary>
        private void softwareCb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void setupCustomMachine()
        {
            // Toggles the type: the label "CPU" selects type 1 and changes the label to "GPU", and
            // the label "GPU" selects type 0 and changes it to "CPU". Any other label leaves the
            // type as it is.
            if (MichineTypeBtn.Text == "CPU")
            {
                MachineCustomType = 1;
                MichineTypeBtn.Text = "GPU";
            }
            else if (MichineTypeBtn.Text == "GPU")
            {
                MachineCustomType = 0;
                MichineTypeBtn.Text = "CPU";
            }
            MachineCb.Items.Clear();

            //　获取GroupID 
            string GroupText = taskGroupsComBox.Text;
            string GroupID = "";
            foreach (var item in taskGroups.data.data)
            {

                if (item.name == GroupText)
                {
                    // The machine query uses the project of the last group with the selected name.
                    GroupID = item.project;
                }
            }
            // Replaces machineInfo, so ButtonSubmit_Click looks up ids in this new list.
            machineInfo = TalvozoAPI.GetMachines(MachineCustomType.ToString(), GroupID);
            foreach (var machine in machineInfo.data.data)
            {
                if (!MachineCb.Items.Contains(machine.name))
                {
                    MachineCb.Items.Add(machine.name);
                }

            }
            // No machines of this type ends the dialog, as in softwareCb_SelectedValueChanged.
            if (MachineCb.Items.Count == 0)
            {
                MessageBox.Show(MultiLanguage.GetString("noMachines", MultiLanguage.DefaultLanguage));
                this.Close();
                this.Dispose();
                return;
            }
            MachineCb.SelectedIndex = 0;
        }
        private void MichineTypeBtn_Click(object sender, EventArgs e)
        {
            // Each click switches the machine type and fetches that type's machine list again.
            setupCustomMachine();
        }

        private void MovePlane_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
