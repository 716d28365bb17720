/*
 * Hosts a grid of graph child windows inside an MDI container, one per channel, and drives their
 * periodic data processing. The constructor picks the channel count from the IC kind and the login
 * (admin gets one extra channel) and sets the timer interval. InitForm then creates and shows the
 * children of the matching kind. setChildSize and getChildStartPos compute each tile's size and
 * position from the client area, and DisplayForm re-applies them whenever the window is shown or
 * resized. Each timer tick calls DataProc on every child, or closes the window once the display
 * mode is no longer ALL, and the Option menu pushes new settings to all children after an OK
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LandeNix.ANSG04;
using LandeNix.ANSG06;
using LandeNix.ANSG08;

namespace LandeNix
{
    public partial class MDIPGraph : Form
    {
        /// <summary>
        /// Number of child windows. It stays 0 if the IC kind matches none of the three branches,
        /// so no children are created and every loop is skipped.
        /// </summary>
        private int m_iChCnt;
        /// <summary>
        /// Tile size shared by all children, recomputed by setChildSize before each layout pass.
        /// </summary>
        private int m_iChildWidth = 0;
        private int m_iChildHeight = 0;

        private List<FormGraphChildANSG02> m_listChild_ANSG02 = new List<FormGraphChildANSG02>();
        /// <summary>
        /// Only the list matching CDefine.T_ICKind is filled, and its indexes equal the channel
        /// indexes 0 to m_iChCnt-1.
        /// </summary>
        private List<FormGraphChildANSG04> m_listChild_ANSG04 = new List<FormGraphChildANSG04>();
        private List<FormGraphChildANSG06> m_listChild_ANSG06 = new List<FormGraphChildANSG06>();
        private List<FormGraphChildANSG08> m_listChild_ANSG08 = new List<FormGraphChildANSG08>();

        public MDIPGraph()
        {
            InitializeComponent();
            if (CDefine.T_ICKind == CDefine.ADIC.ANSG04)
            {
                // The interval in milliseconds is 50 per averaging count, so a count of 4 gives
                // 200 ms. This replaces the 200 ms set by the designer.
                timer.Interval = CDefineANSG04.T_AverageCnt * 50;
                // An admin login gets one more channel than any other login in each branch.
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                    m_iChCnt = 6;
                else
                    m_iChCnt = 5;
            }
            else if (CDefine.T_ICKind == CDefine.ADIC.ANSG08)
            {
                timer.Interval = CDefineANSG08.T_AverageCnt * 50;
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                    m_iChCnt = 10;
                else
                    m_iChCnt = 9;
            }
            else if (CDefine.T_ICKind == CDefine.ADIC.ANSG06)
            {
                timer.Interval = CDefineANSG06.T_AverageCnt * 50;
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                    m_iChCnt = 8;
                else
                    m_iChCnt = 7;
            }

            // Must come after m_iChCnt is set, because InitForm uses it to decide how many
            // children to create.
            InitForm();
        }

        ///////////////////////////////////////////////////////////
        // MDIP Graph (External Call)
        ///////////////////////////////////////////////////////////
        public void SetTimerInterval(int averagecnt)
        {
            // Uses the same 50 ms per count rule as the constructor. averagecnt must be positive,
            // since a Windows Forms Timer rejects an Interval of zero or less.
            timer.Interval = averagecnt * 50;
        }

        //////////////////////////////////////////////////////////
        // MDIP Graph (Internal Call)
        //////////////////////////////////////////////////////////
        private void setChildSize()
        {
            // More than 9 channels gives 4 rows, 7 to 9 gives 3 rows and 5 to 6 gives 2 rows, all
            // with three columns; fewer gives a 2 by 2 grid. For example, a client area of 891x473
            // with a 24 px menu and 10 channels gives a width of (891-4)/3=295 and a height of
            // (473-24-4)/4=111.
            if (m_iChCnt > 9)
            {
                m_iChildWidth = (this.ClientSize.Width - 4) / 3;
                m_iChildHeight = (this.ClientSize.Height - menuStrip.Height - 4) / 4;
            }
            else if (m_iChCnt > 6)
            {
                m_iChildWidth = (this.ClientSize.Width - 4) / 3;
                m_iChildHeight = (this.ClientSize.Height - menuStrip.Height - 4) / 3;
            }
            else if (m_iChCnt > 4)
            {
                m_iChildWidth = (this.ClientSize.Width - 4) / 3;
                m_iChildHeight = (this.ClientSize.Height - menuStrip.Height - 4) / 2;
            }
            else
            {
                m_iChildWidth = (this.ClientSize.Width - 4) / 2;
                m_iChildHeight = (this.ClientSize.Height - menuStrip.Height - 4) / 2;
            }
        }

        private Point getChildStartPos(int idx)
        {
            Point position = new Point(0, 0);

            // Tiles are filled row by row. With 10 channels and 295x111 tiles, idx 7 lands at
            // X=(7%3)*295=295, Y=(7/3)*111=222.
            if (m_iChCnt > 6)
            {
                position.X = (idx % 3) * m_iChildWidth;
                position.Y = (idx / 3) * m_iChildHeight;
            }
            else if (m_iChCnt > 4)
            {
                position.X = (idx % 3) * m_iChildWidth;
                position.Y = (idx / 2) * m_iChildHeight;
            }
            else
            {
                position.X = (idx % 2) * m_iChildWidth;
                position.Y = (idx / 2) * m_iChildHeight;
            }

            // For ANSG04 (5 or 6 channels) the position is always recomputed on a three-column
            // grid, replacing the branch result above. So idx 4 goes to column 1 of row 1.
            if (CDefine.T_ICKind == CDefine.ADIC.ANSG04)
            {
                position.X = (idx % 3) * m_iChildWidth;
                position.Y = (idx / 3) * m_iChildHeight;
            }

            return position;
        }

        private void InitForm()
        {
            setChildSize();

            // Children are added in index order, so list[idx] is the child that was just added.
            for (int idx = 0; idx < m_iChCnt; idx++)
            {
                Point position = getChildStartPos(idx);

                if (CDefine.T_ICKind == CDefine.ADIC.ANSG04)
                {
                    m_listChild_ANSG04.Add(new FormGraphChildANSG04(idx, position, m_iChildWidth, m_iChildHeight));
                    // MdiParent is set before Show so the child opens inside this container rather
                    // than as a top-level window.
                    m_listChild_ANSG04[idx].MdiParent = this;
                    m_listChild_ANSG04[idx].Show();
                }
                else if (CDefine.T_ICKind == CDefine.ADIC.ANSG08)
                {
                    m_listChild_ANSG08.Add(new FormGraphChildANSG08(idx, position, m_iChildWidth, m_iChildHeight));
                    m_listChild_ANSG08[idx].MdiParent = this;
                    m_listChild_ANSG08[idx].Show();
                }
                else if (CDefine.T_ICKind == CDefine.ADIC.ANSG06)
                {
                    m_listChild_ANSG06.Add(new FormGraphChildANSG06(idx, position, m_iChildWidth, m_iChildHeight));
                    m_listChild_ANSG06[idx].MdiParent = this;
                    m_listChild_ANSG06[idx].Show();
                }
            }
        }

        /// <summary>
        /// Moves and resizes the existing children rather than creating new ones, so it relies on
        /// InitForm having filled the list with m_iChCnt entries. Any exception, including an index
        /// beyond the list, is only logged.
        /// </summary>
        private void DisplayForm()
        {
            try
            {
                setChildSize();

                for (int idx = 0; idx < m_iChCnt; idx++)
                {
                    Point position = getChildStartPos(idx);

                    if (CDefine.T_ICKind == CDefine.ADIC.ANSG04)
                        m_listChild_ANSG04[idx].SetForm(position, m_iChildWidth, m_iChildHeight);
                    else if (CDefine.T_ICKind == CDefine.ADIC.ANSG08)
                        m_listChild_ANSG08[idx].SetForm(position, m_iChildWidth, m_iChildHeight);
                    else if (CDefine.T_ICKind == CDefine.ADIC.ANSG06)
                        m_listChild_ANSG06[idx].SetForm(position, m_iChildWidth, m_iChildHeight);
                }
            }
            catch (Exception ex)
            {
                BLib.CLog.ERROUT(ex.ToString());
            }
        }

        /// <summary>
        /// Layout is applied again once the window is shown, because the form starts Maximized and
        /// its client size at construction time need not match the final one.
        /// </summary>
        private void MDIPGraph_Shown(object sender, EventArgs e)
        {
            DisplayForm();
        }

        /// <summary>
        /// Every resize recomputes the tiles, so the children follow the container's size.
        /// </summary>
        private void MDIPGraph_Resize(object sender, EventArgs e)
        {
            DisplayForm();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer during processing keeps ticks from piling up when DataProc takes
            // longer than the interval; it is re-enabled at the end even after an exception, but
            // not once the window has closed.
            timer.Enabled = false;

            try
            {
                if (CDefine.T_ICKind == CDefine.ADIC.ANSG04)
                {
                    if (CDefineANSG04.T_MDDisplay != CDefineANSG04.MDDisplay.ALL)
                    {
                        // Leaving the ALL display mode closes this window and ends the ticks.
                        Close();
                        return;
                    }

                    // Children are processed one after another on the UI thread, so the total
                    // DataProc time for all channels decides how late the next tick can start.
                    for (int idx = 0; idx < m_iChCnt; idx++)
                        m_listChild_ANSG04[idx].DataProc();
                }
                else if (CDefine.T_ICKind == CDefine.ADIC.ANSG08)
                {
                    if (CDefineANSG08.T_MDDisplay != CDefineANSG08.MDDisplay.ALL)
                    {
                        Close();
                        return;
                    }

                    for (int idx = 0; idx < m_iChCnt; idx++)
                        m_listChild_ANSG08[idx].DataProc();
                }
                else if (CDefine.T_ICKind == CDefine.ADIC.ANSG06)
                {
                    if (CDefineANSG06.T_MDDisplay != CDefineANSG06.MDDisplay.ALL)
                    {
                        Close();
                        return;
                    }

                    for (int idx = 0; idx < m_iChCnt; idx++)
                        m_listChild_ANSG06[idx].DataProc();
                }
            }
            catch (Exception ex)
            {
                // A failing child ends the loop, so the children after it skip this tick.
                BLib.CLog.ERROUT(ex.ToString());
            }

            timer.Enabled = true;
        }

        private void OptionMenu_Click(object sender, EventArgs e)
        {
            if (CDefine.T_ICKind == CDefine.ADIC.ANSG04)
            {
                FormGraphOptionANSG04 optionPopup = new FormGraphOptionANSG04();

                // ShowDialog blocks until the dialog closes, and only then is its result read.
                optionPopup.ShowDialog(this);

                if (optionPopup.DialogResult == DialogResult.OK)
                {
                    // New settings are pushed only after OK, with SetOption and then SetChart on
                    // each child. Cancel leaves the children untouched.
                    for (int idx = 0; idx < m_iChCnt; idx++)
                    {
                        m_listChild_ANSG04[idx].SetOption();
                        m_listChild_ANSG04[idx].SetChart();
                    }
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here whether or not OK was chosen.
                optionPopup.Dispose();
            }
            else if (CDefine.T_ICKind == CDefine.ADIC.ANSG08)
            {
                FormGraphOptionANSG08 optionPopup = new FormGraphOptionANSG08();

                optionPopup.ShowDialog(this);

                if (optionPopup.DialogResult == DialogResult.OK)
                {
                    for (int idx = 0; idx < m_iChCnt; idx++)
                    {
                        m_listChild_ANSG08[idx].SetOption();
                        m_listChild_ANSG08[idx].SetChart();
                    }
                }
                optionPopup.Dispose();
            }
            else if (CDefine.T_ICKind == CDefine.ADIC.ANSG06)
            {
                FormGraphOptionANSG06 optionPopup = new FormGraphOptionANSG06();

                optionPopup.ShowDialog(this);

                if (optionPopup.DialogResult == DialogResult.OK)
                {
                    for (int idx = 0; idx < m_iChCnt; idx++)
                    {
                        m_listChild_ANSG06[idx].SetOption();
                        m_listChild_ANSG06[idx].SetChart();
                    }
                }
                optionPopup.Dispose();
            }
        }
    }
}
