/*
 * Plays a DirectX AudioVideoPlayback Video inside panelVideo and exposes the transport toolbar
 * buttons so other code can handle them. CallVideo releases any current video, shows the form,
 * attaches the new video to the panel and plays it with the remembered fullscreen setting.
 * NullVideo stops and disposes the current video. Closing the form releases the video and hides
 * the form instead of destroying it, so the same instance can be reused.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;

namespace PsyPlay3505
{
    public partial class VideoDisplay : Form
    {
        private Video _video = null;
        /// <summary>
        /// Carried into the next CallVideo and reset to false whenever a video is released.
        /// </summary>
        private bool fullScreen = false;

        public ToolStripButton BackButton { get { return this.backStripButton; } set { this.backStripButton = value; } }
        public ToolStripButton PlayButton { get { return this.playStripButton; } set { this.playStripButton = value; } }
        public ToolStripButton PauseButton { get { return this.pauseStripButton; } set { this.pauseStripButton = value; } }
        public ToolStripButton StopButton { get { return this.stopStripButton; } set { this.stopStripButton = value; } }
        public ToolStripButton ForwardButton { get { return this.forwardStripButton; } set { this.forwardStripButton = value; } }

        public VideoDisplay()
        {
            InitializeComponent();
        }

        public Video VideoDisplayed
        {
            set { _video = value; }
            get { return _video; }
        }

        private void VideoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            NullVideo();
            // Cancelling the close keeps the form alive; it is only hidden.
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Does nothing when no video is loaded; otherwise it flips Video.Fullscreen and mirrors
        /// the new value in fullScreen.
        /// </summary>
        private void ToggleFullscreen(object sender, EventArgs e)
        {
            if (_video == null)
                return;

            if (!_video.Fullscreen)
            {
                _video.Fullscreen = true;
                fullScreen = true;
            }
            else
            {
                _video.Fullscreen = false;
                fullScreen = false;
            }
        }

        private void VideoForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
                ToggleFullscreen(null, null);
        }

        /// <summary>
        /// Handles the same Ctrl+F shortcut as VideoForm_KeyDown, so it also works when the panel
        /// has focus.
        /// </summary>
        private void panelVideo_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
                ToggleFullscreen(null, null);
        }

        public void CallVideo( Video videoMedia )
        {
            // Releases the previous video first, so its resources are freed before it is replaced.
            NullVideo();
            if (!this.Visible)
                this.Show();
            _video = videoMedia;
            // Setting the panel as Owner makes the video draw inside it.
            _video.Owner = this.panelVideo;
            _video.Fullscreen = fullScreen;
            _video.Play();
        }

        public void NullVideo()
        {
            if (_video != null)
            {
                _video.Stop();
                _video.Dispose();
                _video = null;

                fullScreen = false;
            }
        }
    }
}
