/*
 * Lets the user choose which plugins a job uses, holding every entry as a "name version" string in
 * two list boxes. On load, the right list is filled from AnalyzerInfo.pluginsInfile, and the combo
 * box is filled with the top-level keys that TalvozoAPI returns for the job's software id. Picking
 * a key fills the left list with that key's children that are not already on the right. Add and
 * remove move entries between the lists, and ButtonClose writes the right list back into
 * AnalyzerInfo.pluginsInfile as name and version pairs.
 */
using ManagedServices;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using xMaxGui.Components;

namespace xMaxGui.PluginForm
{
    public partial class PluginForm : Form
    {
        #region APIGET
        /// <summary>
        /// Starts as an empty object so the field is never null, then is replaced by the API result
        /// in PluginForm_Load.
        /// </summary>
        private PluginInfos pluginInfos = new PluginInfos();
        #endregion

        /// <summary>
        /// The window class style bit for a drop shadow, and the GetClassLong and SetClassLong
        /// index that selects the class style.
        /// </summary>
        private const int CS_DropSHADOW = 0x00020000;
        private const int GCL_STYLE = (-26);

        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        public PluginForm()
        {
            InitializeComponent();
            // Reads the class style, ORs in the shadow bit and writes it back, which puts a shadow
            // under the borderless window.
            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DropSHADOW);
        }
        /// <summary>
        /// Cursor position inside the pressed control when the left button went down; the
        /// mouse-move handler moves the form by its offset from this point.
        /// </summary>
        int x, y;
        private void PluginForm_Load(object sender, EventArgs e)
        {
            // The form has no border, so dragging the title panel or its label is the way to move
            // the window.
            MovePlane.MouseDown += new MouseEventHandler(SubmitForm_MouseDown);
            MovePlane.MouseMove += new MouseEventHandler(SubmitForm_MouseMove);

            lableTitle.MouseDown += new MouseEventHandler(SubmitForm_MouseDown);
            lableTitle.MouseMove += new MouseEventHandler(SubmitForm_MouseMove);

            pluginInfos = TalvozoAPI.GetTALVOZOPluginInfos(SubmitToClientInfo.subJobInfo.softwareId);

            foreach (PluginsInFileItem plugin in AnalyzerInfo.pluginsInfile.pluginsInFile) {
                var text = plugin.name + " "+plugin.version;
                selectedPlugin.Items.Add(text);
            }
            
            // The handler is attached before the items are added, so setting SelectedIndex to 0
            // below runs it and fills the left list for the first key.
            PluginCB.SelectedIndexChanged += new EventHandler(PluginCB_Selection_Changed);
            foreach (var item in pluginInfos.data.data) {
                PluginCB.Items.Add(item.key);
            }
            // When the API returns no keys nothing is selected, and the left list stays empty.
            if (PluginCB.Items.Count>0) {
                PluginCB.SelectedIndex = 0;
            }
        }
        private void initOrginPlugin() {
            if (PluginCB.SelectedIndex != -1) {
                OriginPlugin.Items.Clear();
                foreach (var item in pluginInfos.data.data) {
                    // The cast makes this a reference comparison, which matches because the combo
                    // items are the same key objects that were added from pluginInfos in Load.
                    if ((object)item.key == PluginCB.Items[PluginCB.SelectedIndex]) {
                        foreach (var sp in item.children) {
                            // Entries already on the right are left out, so no entry is in both
                            // lists.
                            if (!selectedPlugin.Items.Contains(sp.key)) {
                                OriginPlugin.Items.Add(sp.key);
                            }
                        }
                    }
                }
            }
        }

        private void PluginCB_Selection_Changed(object sender, EventArgs e){
            initOrginPlugin();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose(true);
            // Only this path writes the selection back; ButtonCancel_Click closes without doing
            // so.
            submitResultToSubmitForm();
        }

        private void submitResultToSubmitForm() {
            List<PluginsInFileItem> pluginsInFile = new List<PluginsInFileItem>();
            foreach (var item in selectedPlugin.Items){
                // Each entry is "name version" split on its last space, e.g. "Forest Pack 6.1" gives
                // name "Forest Pack" and version "6.1".
                var text = item.ToString();
                var pluginsInFileItem = new PluginsInFileItem();
                // Each entry must contain a space, because it is split at the last one.
                pluginsInFileItem.name = text.Substring(0, text.LastIndexOf(' '));
                pluginsInFileItem.version = text.Substring(text.LastIndexOf(' ') + 1);
                pluginsInFile.Add(pluginsInFileItem);   
            }

            // Replaces the shared list as a whole, so entries that were removed from the right
            // list are dropped.
            AnalyzerInfo.pluginsInfile.pluginsInFile = pluginsInFile;
        }

        private void SubmitForm_MouseMove(object sender, MouseEventArgs e){
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                // Moves the form by how far the cursor has moved since the press. For example, a
                // press at (10,5) and a move to (14,5) shift the form 4 px to the right.
                this.Location = new System.Drawing.Point(this.Location.X + (e.X - x), this.Location.Y + (e.Y - y));
            }
            MovePlane.BringToFront();
        }

        private void selectedPlugin_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            // With nothing selected on the left, the click does nothing.
            if (OriginPlugin.SelectedIndex != -1)
            {
                string plugin = OriginPlugin.SelectedItem.ToString();
                string name = plugin.Substring(0, plugin.LastIndexOf(' '));
                bool replace = false;
                foreach (var pluginSelected in selectedPlugin.Items)
                {
                     // Only the name part (before the last space) is compared, so picking another
                     // version of a selected plugin swaps the two between the lists.
                     string prename  = pluginSelected.ToString().Substring(0, pluginSelected.ToString().LastIndexOf(' '));
                     if (prename == name)
                     {
                         selectedPlugin.Items.Add(OriginPlugin.SelectedItem);
                         OriginPlugin.Items.Remove(OriginPlugin.SelectedItem);

                         selectedPlugin.Items.Remove(pluginSelected);
                         // The swapped-out entry goes to the left list, even if it belongs to a
                         // key that is not the current one.
                         OriginPlugin.Items.Add(pluginSelected);
                         replace = true;
                         // Stops after the first name match, so at most one entry is swapped.
                         break;
                     }
                }
                if (!replace)
                {
                    selectedPlugin.Items.Add(OriginPlugin.SelectedItem);
                    OriginPlugin.Items.Remove(OriginPlugin.SelectedItem);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            selectedPlugin.Items.Remove(selectedPlugin.SelectedItem);
            // Rebuilds the left list, so the removed entry shows up there again if it belongs to
            // the selected key.
            initOrginPlugin();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose(true);
        }

        private void SubmitForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press sets the drag origin, which matches the left-button check
            // in the move handler.
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                x = e.X;
                y = e.Y;
            }
            MovePlane.BringToFront();
        }
    }
}
