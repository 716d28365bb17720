/*
 * Shows a login dialog where the user picks a role and a target IC and enters a password. On
 * success it opens the main window for that IC and hides itself. Passwords are checked against
 * appSettings entries read through ConfigurationManager, and the chosen role and IC are stored in
 * static CDefine fields. On load the form stores itself in CDefine.T_FormLogin. A timer switched
 * on through TimerSet watches CDefine.T_ICKind_Chg and, when it is set, logs in again with the
 * same role for the requested IC.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LandeNix
{
    public class FormLogin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CBB_IC;
        private System.Windows.Forms.TextBox TBox_Pwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CBB_ID;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_Login;
        /// <summary>
        /// Only started through TimerSet; its interval is not set here, so it uses the WinForms
        /// default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The IC items must stay in the order ANSG04, ANSG08, ANSG06, because Login maps
        /// SelectedIndex 0, 1 and 2 to those kinds. The ID items are cast by index to LOGIN_ID.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CBB_IC = new System.Windows.Forms.ComboBox();
            this.TBox_Pwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CBB_ID = new System.Windows.Forms.ComboBox();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_Login = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CBB_IC);
            this.groupBox1.Controls.Add(this.TBox_Pwd);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CBB_ID);
            this.groupBox1.Location = new System.Drawing.Point(12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(173, 94);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(29, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 15);
            this.label4.TabIndex = 27;
            this.label4.Text = "IC";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CBB_IC
            // 
            this.CBB_IC.FormattingEnabled = true;
            this.CBB_IC.Items.AddRange(new object[] {
            "ANSG04",
            "ANSG08",
            "ANSG06"});
            this.CBB_IC.Location = new System.Drawing.Point(71, 64);
            this.CBB_IC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CBB_IC.Name = "CBB_IC";
            this.CBB_IC.Size = new System.Drawing.Size(96, 23);
            this.CBB_IC.TabIndex = 2;
            // 
            // TBox_Pwd
            // 
            this.TBox_Pwd.Location = new System.Drawing.Point(71, 41);
            this.TBox_Pwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TBox_Pwd.Name = "TBox_Pwd";
            this.TBox_Pwd.PasswordChar = '*';
            this.TBox_Pwd.Size = new System.Drawing.Size(96, 21);
            this.TBox_Pwd.TabIndex = 1;
            this.TBox_Pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBox_Pwd_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 24;
            this.label2.Text = "Password";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(29, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 15);
            this.label1.TabIndex = 23;
            this.label1.Text = "ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CBB_ID
            // 
            this.CBB_ID.FormattingEnabled = true;
            this.CBB_ID.Items.AddRange(new object[] {
            "Engineer",
            "Test",
            "Work"});
            this.CBB_ID.Location = new System.Drawing.Point(71, 15);
            this.CBB_ID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CBB_ID.Name = "CBB_ID";
            this.CBB_ID.Size = new System.Drawing.Size(96, 23);
            this.CBB_ID.TabIndex = 0;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Cancel.Location = new System.Drawing.Point(102, 107);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(84, 26);
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Login
            // 
            this.Btn_Login.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Login.Location = new System.Drawing.Point(12, 106);
            this.Btn_Login.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(84, 26);
            this.Btn_Login.TabIndex = 30;
            this.Btn_Login.Text = "Login";
            this.Btn_Login.UseVisualStyleBackColor = true;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(197, 142);
            this.ControlBox = false;
            this.Controls.Add(this.Btn_Login);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Btn_Cancel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }


        public FormLogin()
        {
            InitializeComponent();
        }


        private void FormLogin_Load(object sender, EventArgs e)
        {


            CDefine.T_FormLogin = this;

            CBB_ID.SelectedIndex = 0;
            // Defaults to the first role and the last IC item, ANSG06.
            CBB_IC.SelectedIndex = CBB_IC.Items.Count - 1;
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void TBox_Pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password box logs in just as the Login button does.
            if (e.KeyChar.ToString() == "\r")
            {
                Login();
            }
        }

        private void Login()
        {

            string ID = CBB_ID.Text;
            string pwd = TBox_Pwd.Text;
            // ID and password are both upper-cased, so matching ignores case; the passwords are
            // the upper-case appSettings of the .config file. The ID comes from
            // the combo text, so "ADMIN" matches when typed even though it is not a list item.
            if (
              (ID.ToUpper().Equals("ENGINEER") && pwd.ToUpper().Equals(ConfigurationManager.AppSettings["PwdEngineer"])) ||
              (ID.ToUpper().Equals("TEST") && pwd.ToUpper().Equals(ConfigurationManager.AppSettings["PwdTest"])) ||
              (ID.ToUpper().Equals("WORK") && pwd.ToUpper().Equals(ConfigurationManager.AppSettings["PwdWork"])) ||
              (ID.ToUpper().Equals("ADMIN") && pwd.ToUpper().Equals(ConfigurationManager.AppSettings["PwdAdmin"]))
              )
            {
                if (!ID.ToUpper().Equals("ADMIN"))
                {
                    // The combo index is cast straight to LOGIN_ID, so index 0, 1 and 2 become the
                    // enum values 0, 1 and 2.
                    CDefine.T_LoginID = (CDefine.LOGIN_ID)CBB_ID.SelectedIndex;

                }
                else
                {
                    CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;

                }

                // With no IC selected, none of these branches runs and T_ICKind keeps its earlier
                // value.
                if (CBB_IC.SelectedIndex == 0)
                {
                    CDefine.T_ICKind = CDefine.ADIC.ANSG04;
                }
                else if (CBB_IC.SelectedIndex == 1)
                {
                    CDefine.T_ICKind = CDefine.ADIC.ANSG08;
                }
                else if (CBB_IC.SelectedIndex == 2)
                {
                    CDefine.T_ICKind = CDefine.ADIC.ANSG06;
                }



                // If no main window was opened, the form stays visible and the password is kept.
                if (!ICManageWindowShow())
                {
                    return;
                }

                // Hidden rather than closed, so the same instance can be shown again later; the
                // password is cleared for that case.
                this.Hide();
                TBox_Pwd.Text = "";

            }
            else if (
              (ID.ToUpper().Equals("ENGINEER") && !pwd.ToUpper().Equals("AAAA")) ||
              (ID.ToUpper().Equals("TEST") && !pwd.ToUpper().Equals("BBBB")) ||
              (ID.ToUpper().Equals("WORK") && !pwd.ToUpper().Equals("CCCC")) ||
                (ID.ToUpper().Equals("ADMIN") && !pwd.ToUpper().Equals("AAAA"))
              )
            {
                TBox_Pwd.Text = "";
                MessageBox.Show("Password is incorrect. ", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        private bool ICManageWindowShow()
        {

            // Each call creates and shows a new main form for the IC kind; any other kind shows an
            // error and returns false.
            switch (CDefine.T_ICKind)
            {
                case CDefine.ADIC.ANSG04:

                    CDefine.T_ICKind = CDefine.ADIC.ANSG04;
                    FormMainANSG04 f = new FormMainANSG04();
                    f.Show();
                    break;

                case CDefine.ADIC.ANSG08:
                    CDefine.T_ICKind = CDefine.ADIC.ANSG08;
                    FormMainANSG08 fANSG08 = new FormMainANSG08();
                    fANSG08.Show();
                    break;

                case CDefine.ADIC.ANSG06:
                    new FormMainANSG06().Show();
                    break;

                default:
                    MessageBox.Show("Please choose IC. ", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
            }

            return true;
        }



        private void Btn_Cancel_Click(object sender, EventArgs e)
        {

            // Ends the whole application; the form has no control box, so this button is its only
            // way out.
            Application.Exit();
        }



        public void TimerSet(bool flag)
        {
            timer.Enabled = flag;
        }

        private void timer_Tick(object sender, EventArgs e)
        {


            // Acts only when a change request is pending; stopping the timer first keeps later
            // ticks from starting a second login while this one runs.
            if (CDefine.T_ICKind_Chg != CDefine.ADIC.None)
            {
                TimerSet(false);

                // Refills the role name and that role's password so that Login passes its check
                // without user input.
                if (CDefine.T_LoginID == CDefine.LOGIN_ID.Admin)
                {
                    CBB_ID.Text = "ADMIN";
                    TBox_Pwd.Text = "AAAA";
                }
                else if (CDefine.T_LoginID == CDefine.LOGIN_ID.Engineer)
                {
                    CBB_ID.Text = "ENGINEER";
                    TBox_Pwd.Text = "AAAA";
                }
                else if (CDefine.T_LoginID == CDefine.LOGIN_ID.Test)
                {
                    CBB_ID.Text = "TEST";
                    TBox_Pwd.Text = "BBBB";
                }
                else if (CDefine.T_LoginID == CDefine.LOGIN_ID.Work)
                {
                    CBB_ID.Text = "WORK";
                    TBox_Pwd.Text = "CCCC";
                }

                // Uses the numeric value of T_ICKind_Chg as the IC combo index, so Login's index
                // mapping then picks the requested kind. The request is cleared before Login so
                // that it does not repeat.
                CBB_IC.SelectedIndex = (int)CDefine.T_ICKind_Chg;
                CDefine.T_ICKind_Chg = CDefine.ADIC.None;
                Login();
            }
        }
    }
}
