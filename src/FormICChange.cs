using System;
using System.Windows.Forms;

namespace LandeNix
{
    /// <summary>
    /// File > IC Change. OK puts the chosen IC in CDefine.T_ICKind_Chg; the main form then closes and
    /// FormLogin's timer logs in again with it.
    /// </summary>
    public partial class FormICChange : Form
    {
        public FormICChange()
        {
            InitializeComponent();
        }

        private void FormICChange_Load(object sender, EventArgs e)
        {
            // The items follow CDefine.ADIC, as FormLogin's IC combo does.
            CBB_IC.SelectedIndex = (int)CDefine.T_ICKind;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            CDefine.T_ICKind_Chg = (CDefine.ADIC)CBB_IC.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }
    }
}
