/*
 * A resizable window that builds one read-only, vertically scrolling text tab for each of five
 * resource texts. Its single Close button carries DialogResult.OK and is both the accept button
 * and the cancel button, so Enter and Escape act like it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PsyPlay3505
{
    /// <summary>
    /// Shows the help texts from the resources, one tab each.
    /// </summary>
    public class HelpAndAbout : Form
    {
        private TabControl tabControlHelp;
        private Button buttonClose;

        public HelpAndAbout()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabControlHelp = new TabControl();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // tabControlHelp
            // 
            this.tabControlHelp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControlHelp.Location = new Point(12, 12);
            this.tabControlHelp.Name = "tabControlHelp";
            this.tabControlHelp.Size = new Size(400, 300);
            this.tabControlHelp.TabIndex = 0;
            this.tabControlHelp.TabPages.Add(HelpPage("About", Properties.Resources.HelpAbout));
            this.tabControlHelp.TabPages.Add(HelpPage("Features", Properties.Resources.HelpFeatures));
            this.tabControlHelp.TabPages.Add(HelpPage("Skins", Properties.Resources.HelpSkin));
            this.tabControlHelp.TabPages.Add(HelpPage("Requirements", Properties.Resources.HelpSystemRequirements));
            this.tabControlHelp.TabPages.Add(HelpPage("License", Properties.Resources.HelpLicense));
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(337, 318);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // HelpAndAbout
            // 
            this.AcceptButton = this.buttonClose;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(424, 350);
            this.Controls.Add(this.tabControlHelp);
            this.Controls.Add(this.buttonClose);
            this.Name = "HelpAndAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help and About";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each tab gets its own text box, docked to fill the tab, so the text resizes along with
        /// the anchored tab control.
        /// </summary>
        private static TabPage HelpPage(string title, string text)
        {
            TabPage page = new TabPage(title);
            TextBox box = new TextBox();
            box.Dock = DockStyle.Fill;
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Text = text;
            page.Controls.Add(box);
            return page;
        }
    }
}
