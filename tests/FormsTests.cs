/*
 * xUnit tests that open the program's windows (ProjectWin, Analyzer, FormBack and PluginForm) on a
 * separate STA thread and inspect their private controls by reflection. The constructor resets the
 * shared statics before each test: language, collected messages, AnalyzerInfo plugin state and the
 * in-Max flag. Dispose clears MAX_SCENE and restores Chinese. No user answers message boxes: a
 * timer on the UI thread copies each box's text into messages and closes it, and the tests compare
 * that list with the localized strings. Farm, used in a using block, takes settings such as
 * maxAccess=1 and exposes the jobs it received. Setting MAX_SCENE makes the windows behave as
 * inside 3ds Max.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using xMaxGui;
using Xunit;

// The four windows, opened as the program opens them, outside 3ds Max and inside the scene stand-in.
public class FormsTests : IDisposable
{
    /// <summary>
    /// Static so that the static OnUi timer can add to it. xUnit builds a new instance for each
    /// test, but this list outlives instances, which is why the constructor clears it.
    /// </summary>
    static readonly List<string> messages = new List<string>();

    public FormsTests()
    {
        new logger.LogRecord();
        MultiLanguage.SetDefaultLanguage("zh-CN");
        messages.Clear();
        AnalyzerInfo.useFilePlugin = false;
        AnalyzerInfo.pluginsInfile = new PluginsInFile();
        // Reset because ProjectWin turns it on when MAX_SCENE is set, as the submit test asserts.
        MaxScriptOption.inMax = false;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MAX_SCENE", null);
        MultiLanguage.SetDefaultLanguage("zh-CN");
    }

    static T Field<T>(object form, string name)
    {
        // Reads a private instance field by name. A misspelt name makes GetField return null, and
        // this line then throws a NullReferenceException.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static void Call(object form, string name, params object[] args)
    {
        // Invokes a private handler directly, so validation runs without moving focus. Exceptions
        // from the handler arrive wrapped in a TargetInvocationException.
        form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    static string[] Items(ComboBox box)
    {
        return box.Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    // Runs the body on its own UI thread; message boxes it reaches are read and closed.
    static void OnUi(Action body)
    {
        Exception failure = null;
        Thread ui = new Thread(() =>
        {
            // A Windows Forms timer ticks only while this thread pumps messages, which modal boxes
            // and dialogs do. It checks every 200 ms.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Reads the box's private text field before closing it, so the test can later
                    // compare what was shown.
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            try
            {
                body();
            }
            catch (Exception e)
            {
                // Caught here because an exception left unhandled on a worker thread ends the
                // whole process instead of failing one test. It is rethrown after Join.
                failure = e;
            }
            closer.Stop();
        });
        // Windows Forms requires a single-threaded apartment for its UI thread.
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        // Fails the test if the body has not finished within 60 s, for example when a window is
        // left waiting with nothing to close it.
        Assert.True(ui.Join(60000), "the window did not finish");
        if (failure != null)
            throw new Exception("on the UI thread", failure);
    }

    static void Settle()
    {
        // Pumps messages for about 400 ms, 20 rounds of 20 ms, so work queued during Show runs
        // before the assertions.
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [Fact]
    public void ProjectWinListsGroupsSoftwareAndMachinesInBothModes()
    {
        using (new Farm())
            OnUi(() =>
            {
                ProjectWin win = new ProjectWin();
                win.Show();
                Assert.Equal(new[] { "建筑动画", "Product shots", "Stills" }, Items(Field<ComboBox>(win, "taskGroupsComBox")));
                Assert.Equal(new[] { "3ds Max 2018  vray 3.7  forestpack 6.1  " }, Items(Field<ComboBox>(win, "softwareCb")));
                Assert.Equal(new[] { "CPU 32核 128G", "CPU 64核 256G" }, Items(Field<ComboBox>(win, "MachineCb")));
                // Choosing another group refills the machine list for that group: group 1 lists
                // only one GPU machine.
                Field<ComboBox>(win, "taskGroupsComBox").SelectedIndex = 1;
                Assert.Equal(new[] { "GPU RTX 3090" }, Items(Field<ComboBox>(win, "MachineCb")));
                win.Close();
            });
        // With maxAccess=1, the software list is hidden, useFilePlugin turns on and the CPU/GPU
        // toggle appears starting at CPU.
        using (new Farm("maxAccess=1"))
            OnUi(() =>
            {
                ProjectWin win = new ProjectWin();
                win.Show();
                Assert.False(Field<ComboBox>(win, "softwareCb").Visible);
                Assert.True(AnalyzerInfo.useFilePlugin);
                Assert.True(Field<Button>(win, "MichineTypeBtn").Visible);
                Assert.Equal("CPU", Field<Button>(win, "MichineTypeBtn").Text);
                Field<ComboBox>(win, "taskGroupsComBox").SelectedIndex = 1;
                Assert.Equal("CPU", Field<Button>(win, "MichineTypeBtn").Text);
                Assert.Equal(new[] { "CPU 16核 64G" }, Items(Field<ComboBox>(win, "MachineCb")));
                // The toggle switches the same group to its GPU machines.
                Field<Button>(win, "MichineTypeBtn").PerformClick();
                Assert.Equal(new[] { "GPU RTX 3090" }, Items(Field<ComboBox>(win, "MachineCb")));
                Assert.Empty(messages);
                // A group with no machines of the toggled type says so and ends the dialog.
                Field<ComboBox>(win, "taskGroupsComBox").SelectedIndex = 2;
                Field<Button>(win, "MichineTypeBtn").PerformClick();
                Assert.True(win.IsDisposed);
            });
        // Checked after OnUi returns: exactly one box, noMachines, was shown during the whole
        // second run.
        Assert.Equal(new[] { MultiLanguage.GetString("noMachines", "zh-CN") }, messages);
    }

    [Fact]
    public void ProjectWinInsideMaxTakesMachinesAndGpuOfTheChosenEnvSet()
    {
        // The sample scene is copied into a fresh folder so that backups saved beside it leave the
        // test data alone. Pointing MAX_SCENE at the copy makes ProjectWin run as inside 3ds Max.
        string scene = Path.Combine(TestHelp.NewFolder(), "sample_scene.max");
        File.Copy(Path.Combine(TestHelp.Dir, "sample_scene.max"), scene);
        Environment.SetEnvironmentVariable("MAX_SCENE", scene);
        // subJobInfo is static, so its plugin list is emptied before this test fills it.
        SubmitToClientInfo.subJobInfo.plugins = new List<PluginsItem>();
        using (new Farm())
            OnUi(() =>
            {
                ProjectWin win = new ProjectWin();
                win.Show();
                ComboBox software = Field<ComboBox>(win, "softwareCb");
                Assert.Equal(new[] { "3ds Max 2020  vray 4.1  ", "3ds Max 2020  vray 5.0  " }, Items(software));
                // The second vray set lists one GPU machine. The first set is then chosen for the
                // submit.
                software.SelectedIndex = 1;
                Assert.Equal(new[] { "GPU RTX 4090 x2" }, Items(Field<ComboBox>(win, "MachineCb")));
                software.SelectedIndex = 0;
                // The scene analysis that submit opens is closed, as a user would.
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 500 };
                closer.Tick += (s, e) => Application.OpenForms.OfType<Analyzer>().ToList().ForEach(a => a.Close());
                closer.Start();
                Field<Button>(win, "ButtonSubmit").PerformClick();
                closer.Stop();
                // The first set gives gpu 0, resource 301 and software 1304 in the static job info
                // that the submit fills.
                Assert.Equal(0, SubmitToClientInfo.subJobInfo.gpu);
                Assert.Equal(301, SubmitToClientInfo.subJobInfo.resourceId);
                Assert.Equal(1304, SubmitToClientInfo.subJobInfo.softwareId);
            });
    }

    [Fact]
    public void ProjectWinWithoutSignedInClientSaysSoAndCloses()
    {
        // signedOut=true makes the user query return no user, so the window shows clientISRunning
        // and closes.
        using (new Farm("signedOut=true"))
            OnUi(() => new ProjectWin().Show());
        Assert.Equal(new[] { MultiLanguage.GetString("clientISRunning", "zh-CN") }, messages);
        messages.Clear();
        // With the client stopped, the program starts it from client.json's mainexe.
        OnUi(() => new ProjectWin().Show());
        Assert.Equal(new[] { MultiLanguage.GetString("loggingAndRetry", "zh-CN") }, messages);
        // Waits a second for the started process to appear. Single fails if none or more than one
        // process named talvozo is running.
        Thread.Sleep(1000);
        Process started = Process.GetProcessesByName("talvozo").Single();
        // Killed so that later tests do not find a leftover client.
        started.Kill();
    }

    [Fact]
    public void AnalyzerShowsExampleWarningsAndRefindsFoundFiles()
    {
        OnUi(() =>
        {
            Analyzer analyzer = new Analyzer();
            analyzer.Show();
            // Lets the window finish loading before its size and text are read.
            Settle();
            RichTextBox text = Field<RichTextBox>(analyzer, "richTextBox1");
            Assert.Equal(new System.Drawing.Size(603, 357), analyzer.Size);
            // A RichTextBox stores line breaks as \n. The two Replace calls normalize them: a
            // "\r\n" that became "\r\r\n" after the first call goes back to "\r\n" after the
            // second.
            Assert.StartsWith("解析警告:\r\n未找到资源文件:", text.Text.Replace("\n", "\r\n").Replace("\r\r", "\r"));
            Assert.True(Field<Button>(analyzer, "refindfile").Enabled);
            string found = Path.Combine(TestHelp.NewFolder(), "wood.jpg");
            File.WriteAllText(found, "");
            // The first message now names one file that exists and one that does not. Refinding
            // moves the existing file into files and leaves only the missing path in the message.
            AnalyzerInfo.maxData.msg[0].en = string.Join(Environment.NewLine, "No found assest files:", found, "D:/gone.jpg");
            Field<Button>(analyzer, "refindfile").PerformClick();
            Assert.Contains(found, AnalyzerInfo.maxData.files);
            Assert.DoesNotContain(found, AnalyzerInfo.maxData.msg[0].en);
            Assert.Contains("D:/gone.jpg", AnalyzerInfo.maxData.msg[0].en);
            analyzer.Close();
        });
    }

    [Fact]
    public void SubmitFormPreselectsFormatAndSubmitsJobInsideMax()
    {
        // Changing the example's output name to beauty.vrimg makes the form preselect VRIMG and
        // fill in the base name beauty.
        AnalyzerInfo.maxData = JsonConvert.DeserializeObject<DataFormMax>(Example.TestMaxExample.Replace("room.png", "beauty.vrimg"));
        OnUi(() =>
        {
            FormBack form = new FormBack();
            form.Show();
            Assert.Equal("VRIMG", Field<ComboBox>(form, "ComboBoxFormat").SelectedItem);
            Assert.Equal("beauty", Field<TextBox>(form, "TextBoxFileName").Text);
            // For part 0's frames 0-100, the form fills keyFrames with 0,50,100: the first, middle
            // and last frames of the range.
            Assert.Equal("0,50,100", AnalyzerInfo.maxData.model.parts[0].keyFrames);
            Assert.Equal("添加到当前贴图", Field<ComboBox>(form, "VRGiSettingCB").Text);
            // An emptied rate box is restored, and a frame step of 0 is refused.
            Field<TextBox>(form, "VRGIRate2").Text = "2";
            Field<TextBox>(form, "VRGIRate1").Text = "";
            // With 2 typed into the second box and the first box emptied, validation leaves the
            // pair reading 1:4.
            Call(form, "Ratio1_Validating", form, new CancelEventArgs());
            Assert.Equal("1:4", Field<TextBox>(form, "VRGIRate1").Text + ":" + Field<TextBox>(form, "VRGIRate2").Text);
            Field<TextBox>(form, "GlobalFrames").Text = "1-10:0";
            CancelEventArgs frames = new CancelEventArgs();
            // "1-10:0" asks for a step of 0. Setting Cancel keeps focus in the box, and
            // frameMessageBox is shown.
            Call(form, "GlobalFrameEditBox_Validating", form, frames);
            Assert.True(frames.Cancel);
            Field<TextBox>(form, "GlobalFrames").Text = "0-100";
            // Shared GI with no path says so.
            Field<ComboBox>(form, "VRGiSettingCB").SelectedIndex = 7;
            Field<Button>(form, "ButtonSubmit").PerformClick();
            form.Close();
        });
        // Exactly these two boxes appeared, in this order: the frame step refusal, then the
        // missing GI path.
        Assert.Equal(new[] { MultiLanguage.GetString("frameMessageBox", "zh-CN"), MultiLanguage.GetString("noGiPath", "zh-CN") }, messages);
        messages.Clear();

        string scene = Path.Combine(TestHelp.NewFolder(), "sample_scene.max");
        File.Copy(Path.Combine(TestHelp.Dir, "sample_scene.max"), scene);
        Environment.SetEnvironmentVariable("MAX_SCENE", scene);
        using (Farm farm = new Farm())
            OnUi(() =>
            {
                ProjectWin win = new ProjectWin();
                win.Show();
                Assert.True(MaxScriptOption.inMax);
                // Inside Max, the analysis JSON comes from the scene through MaxScriptOption,
                // replacing the example data.
                AnalyzerInfo.maxData = JsonConvert.DeserializeObject<DataFormMax>(MaxScriptOption.getMaxAnalyzerInfo());
                SubmitToClientInfo.subJobInfo.plugins = new List<PluginsItem>();
                // A plugin added here must reach the submitted job unchanged, as the Jobs checks
                // below assert.
                AnalyzerInfo.pluginsInfile.pluginsInFile.Add(new PluginsInFileItem { name = "Forest Pack", version = "6.1" });
                FormBack form = new FormBack();
                form.Show();
                Assert.Equal("PNG", Field<ComboBox>(form, "ComboBoxFormat").SelectedItem);
                // Submitting with no output name saves no backup; the retry saves one.
                string backup = scene.Replace(".max", "-xbackup1.max");
                // The prompt text counts as no output name: the submit shows inputExt and saves no
                // backup.
                Field<TextBox>(form, "TextBoxFileName").Text = "<请输入内容>";
                Field<Button>(form, "ButtonSubmit").PerformClick();
                Assert.False(File.Exists(backup));
                Field<TextBox>(form, "TextBoxFileName").Text = "room";
                Field<Button>(form, "ButtonSubmit").PerformClick();
                Assert.True(File.Exists(backup));
                // One successful submit makes exactly one backup, numbered 1.
                Assert.False(File.Exists(scene.Replace(".max", "-xbackup2.max")));
                Assert.Contains("\"name\": \"Forest Pack\"", farm.Jobs);
                Assert.Contains("\"version\": \"6.1\"", farm.Jobs);
                Assert.Contains("\"scenePath\": \"" + backup + "\"", farm.Jobs);
                // The job names the backup as the scene path and gives the output as room.PNG: the
                // typed name plus the chosen format.
                Assert.Contains("\"ext\": \"room.PNG\"", farm.Jobs);
                Assert.Contains("\"keyFrames\": \"0,50,100\"", farm.Jobs);
                win.Close();
            });
        Assert.Equal(new[] { MultiLanguage.GetString("inputExt", "zh-CN"), MultiLanguage.GetString("submitok", "zh-CN") }, messages);
    }

    [Fact]
    public void PluginFormSwapsVersionsAndHandsChoiceBack()
    {
        using (new Farm())
            OnUi(() =>
            {
                ProjectWin win = new ProjectWin();
                win.Show();
                SubmitToClientInfo.subJobInfo.softwareId = 1302;
                // softwareId 1302 chooses which plugin catalogue is offered. The file lists vray
                // and forestpack, and Phoenix FD is added on top.
                AnalyzerInfo.pluginsInfile = JsonConvert.DeserializeObject<PluginsInFile>(Example.TestPluginExample);
                AnalyzerInfo.pluginsInfile.pluginsInFile.Add(new PluginsInFileItem { name = "Phoenix FD", version = "4.0" });
                xMaxGui.PluginForm.PluginForm form = new xMaxGui.PluginForm.PluginForm();
                form.Show();
                Assert.Equal(new[] { "vray", "forestpack" }, Items(Field<ComboBox>(form, "PluginCB")));
                ListBox origin = Field<ListBox>(form, "OriginPlugin");
                // Only vray 4.1 is offered for vray, so adding it replaces the file's 3.7.
                Assert.Equal(new object[] { "vray 4.1" }, origin.Items.Cast<object>());
                origin.SelectedIndex = 0;
                Field<Button>(form, "addBtn").PerformClick();
                Field<Button>(form, "ButtonClose").PerformClick();
                // Back in the shared list, vray now carries 4.1 and comes last, after the other
                // two.
                Assert.Equal(new[] { "forestpack|6.1", "Phoenix FD|4.0", "vray|4.1" }, AnalyzerInfo.pluginsInfile.pluginsInFile.Select(p => p.name + "|" + p.version));
                win.Close();
            });
    }

    [Fact]
    public void ChosenLanguageIsKeptAndUsed()
    {
        MultiLanguage.SetDefaultLanguage("en-US");
        // A fresh settings object reads what was saved, as the next session does.
        object settings = Activator.CreateInstance(typeof(MultiLanguage).Assembly.GetType("xMaxGui.Properties.Settings"), true);
        Assert.Equal("en-US", settings.GetType().GetProperty("DefaultLanguage").GetValue(settings));
        OnUi(() =>
        {
            Analyzer analyzer = new Analyzer();
            // Separators in a menu, at the top and in a drop-down, are passed over.
            MenuStrip menu = new MenuStrip { Name = "menu" };
            ToolStripMenuItem file = new ToolStripMenuItem { Name = "file" };
            file.DropDownItems.Add(new ToolStripSeparator());
            menu.Items.Add(file);
            menu.Items.Add(new ToolStripSeparator());
            analyzer.Controls.Add(menu);
            MultiLanguage.LoadLanguage(analyzer, typeof(Analyzer));
            // In en-US, the heading and the button take their English texts.
            Assert.Equal("Scene analysis", Field<Label>(analyzer, "head").Text);
            Assert.Equal("Continue", Field<Button>(analyzer, "ButtonSubmit").Text);
            analyzer.Dispose();
        });
        // GetString with DefaultLanguage follows the most recent SetDefaultLanguage call.
        Assert.StartsWith("Submit to client ok.", MultiLanguage.GetString("submitok", MultiLanguage.DefaultLanguage));
        MultiLanguage.SetDefaultLanguage("zh-CN");
        Assert.StartsWith("提交到客户端成功", MultiLanguage.GetString("submitok", MultiLanguage.DefaultLanguage));
    }
}
