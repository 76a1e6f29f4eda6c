namespace PsyPlay3505
{
    partial class VideoDisplay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoDisplay));
            this.panelVideo = new System.Windows.Forms.Panel();
            this.controlStrip = new System.Windows.Forms.ToolStrip();
            this.backStripButton = new System.Windows.Forms.ToolStripButton();
            this.playStripButton = new System.Windows.Forms.ToolStripButton();
            this.pauseStripButton = new System.Windows.Forms.ToolStripButton();
            this.stopStripButton = new System.Windows.Forms.ToolStripButton();
            this.forwardStripButton = new System.Windows.Forms.ToolStripButton();
            this.controlSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fullscreenStripButton = new System.Windows.Forms.ToolStripButton();
            this.controlStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVideo
            // 
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(0, 25);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(424, 260);
            this.panelVideo.TabIndex = 0;
            this.panelVideo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelVideo_PreviewKeyDown);
            // 
            // controlStrip
            // 
            this.controlStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.controlStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backStripButton,
            this.playStripButton,
            this.pauseStripButton,
            this.stopStripButton,
            this.forwardStripButton,
            this.controlSeparator1,
            this.fullscreenStripButton});
            this.controlStrip.Location = new System.Drawing.Point(0, 0);
            this.controlStrip.Name = "controlStrip";
            this.controlStrip.Size = new System.Drawing.Size(424, 25);
            this.controlStrip.TabIndex = 2;
            this.controlStrip.Text = "Control Bar";
            // 
            // backStripButton
            // 
            this.backStripButton.AutoToolTip = false;
            this.backStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.backStripButton.Image = global::PsyPlay3505.Properties.Resources.back;
            this.backStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.backStripButton.Name = "backStripButton";
            this.backStripButton.Size = new System.Drawing.Size(23, 22);
            this.backStripButton.Text = "Back";
            this.backStripButton.ToolTipText = "Move back 5 seconds in the current item.";
            // 
            // playStripButton
            // 
            this.playStripButton.AutoToolTip = false;
            this.playStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.playStripButton.Image = global::PsyPlay3505.Properties.Resources.play;
            this.playStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.playStripButton.Name = "playStripButton";
            this.playStripButton.Size = new System.Drawing.Size(23, 22);
            this.playStripButton.Text = "Play";
            this.playStripButton.ToolTipText = "Play the currently selected item.";
            // 
            // pauseStripButton
            // 
            this.pauseStripButton.AutoToolTip = false;
            this.pauseStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pauseStripButton.Image = global::PsyPlay3505.Properties.Resources.pause;
            this.pauseStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pauseStripButton.Name = "pauseStripButton";
            this.pauseStripButton.Size = new System.Drawing.Size(23, 22);
            this.pauseStripButton.Text = "Pause";
            this.pauseStripButton.ToolTipText = "Pause or unpause the current item.";
            // 
            // stopStripButton
            // 
            this.stopStripButton.AutoToolTip = false;
            this.stopStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopStripButton.Image = global::PsyPlay3505.Properties.Resources.stop;
            this.stopStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopStripButton.Name = "stopStripButton";
            this.stopStripButton.Size = new System.Drawing.Size(23, 22);
            this.stopStripButton.Text = "Stop";
            this.stopStripButton.ToolTipText = "Stop the current item.";
            // 
            // forwardStripButton
            // 
            this.forwardStripButton.AutoToolTip = false;
            this.forwardStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.forwardStripButton.Image = global::PsyPlay3505.Properties.Resources.forward;
            this.forwardStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.forwardStripButton.Name = "forwardStripButton";
            this.forwardStripButton.Size = new System.Drawing.Size(23, 22);
            this.forwardStripButton.Text = "Forward";
            this.forwardStripButton.ToolTipText = "Move forward 5 seconds in the current item.";
            // 
            // controlSeparator1
            // 
            this.controlSeparator1.Name = "controlSeparator1";
            this.controlSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // fullscreenStripButton
            // 
            this.fullscreenStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fullscreenStripButton.Image = global::PsyPlay3505.Properties.Resources.fullscreen;
            this.fullscreenStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullscreenStripButton.Name = "fullscreenStripButton";
            this.fullscreenStripButton.Size = new System.Drawing.Size(23, 22);
            this.fullscreenStripButton.Text = "Fullscreen";
            this.fullscreenStripButton.Click += new System.EventHandler(this.ToggleFullscreen);
            // 
            // VideoDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 285);
            this.ControlBox = false;
            this.Controls.Add(this.panelVideo);
            this.Controls.Add(this.controlStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VideoDisplay";
            this.Text = "Video Display (Fullscreen = CTRL + F)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VideoForm_KeyDown);
            this.controlStrip.ResumeLayout(false);
            this.controlStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelVideo;
        private System.Windows.Forms.ToolStrip controlStrip;
        private System.Windows.Forms.ToolStripButton backStripButton;
        private System.Windows.Forms.ToolStripButton pauseStripButton;
        private System.Windows.Forms.ToolStripButton stopStripButton;
        private System.Windows.Forms.ToolStripButton forwardStripButton;
        private System.Windows.Forms.ToolStripButton playStripButton;
        private System.Windows.Forms.ToolStripSeparator controlSeparator1;
        private System.Windows.Forms.ToolStripButton fullscreenStripButton;
    }
}
