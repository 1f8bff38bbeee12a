/*
 * Runs a named camera feed from a small window and can preview that same feed. Checking Start
 * Camera or Start Test Pattern locks the settings, has doWork copy resolution and frame rate into
 * the Camera and start it under the name in serverBox, and enables Display video. Display video
 * opens a CameraClient on that name whose ReceivedFrame events fill the picture box. Unchecking
 * stops the camera and unlocks the settings, and closing the form stops both camera and client.
 * Minimizing hides the window behind a tray icon until the icon is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyImages
{
    public partial class CameraServer : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares one tray icon.
        /// </summary>
        private static NotifyIcon icon;
        /// <summary>
        /// Created once in the constructor and reused across each start and stop.
        /// </summary>
        private Camera c;
        /// <summary>
        /// Null unless Display video is checked; the close handler relies on that null check.
        /// </summary>
        private CameraClient cc;
        private System.Threading.Thread thread;
        /// <summary>
        /// All status text goes through this label, added to statusStrip1 in the constructor.
        /// </summary>
        private ToolStripLabel statuslabel = new ToolStripLabel();

        public CameraServer()
        {
            InitializeComponent();
            
            
            statuslabel.Text = "Camera Status: Stopped";
            statusStrip1.Items.Add(statuslabel);
            c = new Camera(this);
            icon = new NotifyIcon();
            icon.Text = "Camera Server";
            // Reuses the form's own icon for the tray entry.
            icon.Icon = Icon;
            icon.Click += icon_Click;
            thread = new System.Threading.Thread(doWork);
        }
        /// <summary>
        /// Event Handler for receiving a camera event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cc_ReceivedFrame(object sender, CameraEventArgs e)
        {
            // The picture box uses StretchImage, so every frame is scaled to the box whatever the
            // chosen resolution.
            displaybox.Image = e.Bitmap;

        }
        /// <summary>
        /// On clicking the tray icon, bring the window up, then make the icon invisible.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void icon_Click(object sender, EventArgs e)
        {

            Visible = true;
            WindowState = FormWindowState.Normal;
            this.Activate();
            this.Show();
            this.BringToFront();
            // Hiding the icon again lets CameraServer_SizeChanged treat the next minimize as new.
            icon.Visible = false;
        }
        /// <summary>
        /// Runs on the calling (UI) thread, so the UI waits until the start call returns.
        /// </summary>
        private void doWork()
        {
            //If statements to get the resolution parameters
            if (button320.Checked)
            {
                // 320x240 is checked by default; if no button were checked, the camera would keep
                // its earlier size.
                c.Width = 320;
                c.Height = 240;
            }
            else if (button640.Checked)
            {

                c.Width = 640;
                c.Height = 480;
            }
            else if (button160.Checked)
            {

                c.Width = 160;
                c.Height = 120;
            }
            try
            {
                // Parsed with the current culture. Empty, non-numeric or out-of-range text falls
                // back to 10. The camera refuses zero or negative values, so they fall back to 10
                // too, and "12.5" gives 12.5f.
                c.FramesPerSecond = float.Parse(textBox1.Text);
            }
            catch (Exception)
            {
                c.FramesPerSecond = 10.0f;
            }
            //If the test pattern is checked then send the test pattern
            if (testBox.Checked)
            {
                // The text in serverBox names the feed, and ShowVideo_CheckedChanged later opens a
                // client under that same name.
                c.StartMappedTestPattern(serverBox.Text);
            }
            else
            {
                c.StartFileMapping(serverBox.Text);
            }
        }
        private void startbutton_Click(object sender, EventArgs e)
        {
           
        }
        private void getFrame()
        {
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On minimizing, hide the window and show the tray icon, whose click brings it back. Mono
        /// raises SizeChanged as still Minimized while icon_Click shows the window, so the icon
        /// stays visible until the window is back and nothing is hidden while it is.
        /// </summary>
        private void CameraServer_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && !icon.Visible)
            {
                icon.Visible = true;
                Hide();
            }
        }

        /// <summary>
        /// Radio buttons that share panel2 as their container already uncheck each other, which
        /// keeps a single resolution selected.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            //Only one resolution checkbox should be checked
            if (e.Equals(true))
            {
                button640.Checked = false;
                button160.Checked = false;
            }


        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (e.Equals(true))
            {
                button320.Checked = false;
                button160.Checked = false;
            }
        }

        /// <summary>
        /// Stops the camera only if one of the two start boxes is checked, then stops any preview
        /// client.
        /// </summary>
        private void CameraServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Stop doing work
            if (StartCheck.Checked == true || testBox.Checked == true)
            {
                icon.Visible = false;
                thread = null;
                c.Stop();
            }
            if (cc != null)
            {
                cc.Stop();
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (e.Equals(true))
            {
                button320.Checked = false;
                button640.Checked = false;
            }
        }

        private void DisplayButton_Click(object sender, EventArgs e)
        {
        }

        private void StartCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (StartCheck.Checked)
            {
                //Update status strip and disable user editable options
                statuslabel.Text = "Camera Status: Starting";
                // Repaints now, because doWork blocks the UI thread and the Starting text would
                // otherwise not show.
                this.statusStrip1.Refresh();
                // Disabling the test pattern box keeps the two start modes exclusive, since only
                // one camera object exists.
                this.testBox.Enabled = false;
                serverBox.Enabled = false;
                button160.Enabled = false;
                button320.Enabled = false;
                button640.Enabled = false;
                textBox1.Enabled = false;
                doWork();
                // Preview is offered only after the camera has been started.
                ShowVideo.Enabled = true;
                statuslabel.Text = "Camera Status: Running";
            }
            else
            {
                statuslabel.Text = "Camera Status: Stopping";
                this.statusStrip1.Refresh();
                // The camera stops before the settings are enabled again, so a changed setting
                // applies only on the next start.
                c.Stop();
                thread = null;
                serverBox.Enabled = false;
                ShowVideo.Enabled = false;
                serverBox.Enabled = true;
                this.testBox.Enabled = true;
                button160.Enabled = true;
                button320.Enabled = true;
                button640.Enabled = true;
                textBox1.Enabled = true;
                statuslabel.Text = "Camera Status: Stopped";
                // Unchecking fires ShowVideo_CheckedChanged, which stops the client and shrinks
                // the window.
                if (ShowVideo.Checked)
                {
                    ShowVideo.Checked = false;
                }

            }
        }

        private void ShowVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (ShowVideo.Checked == true)
            {
                // 460 is the form's MaximumSize height, and it leaves room for the picture box.
                Height = 460;
                cc = new CameraClient(serverBox.Text);
                cc.SpawnServer = false;
                try
                {
                    // Same parsing and fallback of 10 as doWork, so the client reads at the rate
                    // the camera was given.
                    cc.FramesPerSecond = float.Parse(textBox1.Text);
                }
                catch (Exception)
                {
                    cc.FramesPerSecond = 10.0f;
                }
                // The handler is subscribed before Start so that no frames are missed.
                cc.ReceivedFrame += cc_ReceivedFrame;
                cc.Start();
                
            }
            else
            {
                // 210 is the MinimumSize height, and it collapses the preview area.
                Height = 210;
                // Only reached after a checked state, so cc was set by the branch above.
                cc.Stop();
                cc = null;
            }
        }

        private void testBox_CheckedChanged(object sender, EventArgs e)
        {
            if(testBox.Checked == true)
            {
                statuslabel.Text = "Camera Status: Starting";
                this.statusStrip1.Refresh();
                // Mirrors StartCheck_CheckedChanged, but it locks the Start Camera box instead.
                StartCheck.Enabled = false;
                serverBox.Enabled = false;
                button160.Enabled = false;
                button320.Enabled = false;
                button640.Enabled = false;
                textBox1.Enabled = false;
                doWork();
                ShowVideo.Enabled = true;
                statuslabel.Text = "Camera Status: Running";
            }
            else
            {
                statuslabel.Text = "Camera Status: Stopping";
                this.statusStrip1.Refresh();
                // Stops the test pattern through the same Camera object that the real feed uses.
                c.Stop();
                thread = null;
                StartCheck.Enabled = true;
                ShowVideo.Enabled = false;
                serverBox.Enabled = true;
                serverBox.Enabled = true;
                button160.Enabled = true;
                button320.Enabled = true;
                button640.Enabled = true;
                textBox1.Enabled = true;
                statuslabel.Text = "Camera Status: Stopped";
                if (ShowVideo.Checked)
                {
                    ShowVideo.Checked = false;
                }

            }
        }       
    }
}
