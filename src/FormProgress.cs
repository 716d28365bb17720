/*
 * A small blinking status window centred on a given point. Its timer toggles the label every tick
 * while work runs. After SetFail it shows the name plus " Fail !!" in red and closes on the next
 * tick, after 10 seconds, or on any click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LandeNix
{
    public partial class FormProgress : Form
    {
        private int m_XPos;
        private int m_YPos;
        private Boolean m_bFail;

        public FormProgress(int x, int y, string ProcessName)
        {
            InitializeComponent();

            LB_ProcessName.Text = ProcessName;

            LB_ProcessName.Visible = true;

            // Subtracting half the form's size puts the form's centre at (x, y). This needs
            // InitializeComponent to have set the size first.
            m_XPos = x - this.Width / 2;
            m_YPos = y - this.Height / 2;

            m_bFail = false;

        }

        public void SetFail()
        {
            // Turning the timer off before changing the interval restarts the countdown, so the
            // full 10 seconds pass before the fail tick closes the form.
            timer.Enabled = false;

            timer.Interval = 10000; // 10초 동안 Fail 메시지 표출

            m_bFail = true;

            LB_ProcessName.Text += " Fail !!";
            LB_ProcessName.ForeColor = Color.DarkRed;
            LB_ProcessName.Visible = true;

            timer.Enabled = true;
        }

        /// <summary>
        /// While running, each 200 ms tick toggles the label to blink it. After a failure, the
        /// first tick closes the form and the timer stays off.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is turned off on every tick and turned back on only in the blinking
            // branch.
            timer.Enabled = false;

            if (m_bFail == false)
            {
                LB_ProcessName.Visible = !LB_ProcessName.Visible;
            }
            else
            {
                this.Close();
                return;
            }
            timer.Enabled = true;
        }

        private void FormProgress_Shown(object sender, EventArgs e)
        {
            // The location is set after the form is shown so the designer's CenterScreen position
            // does not replace it.
            SetDesktopLocation(m_XPos, m_YPos);

            timer.Enabled = true;

        }

        private void LB_ProcessName_Click(object sender, EventArgs e)
        {
            // Clicks do nothing while running; each of the three click handlers closes the form
            // only after SetFail.
            if (m_bFail == true) this.Close();
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            if (m_bFail == true) this.Close();
        }

        private void FormProgress_Click(object sender, EventArgs e)
        {
            if (m_bFail == true) this.Close();
        }
    }
}
