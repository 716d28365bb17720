using System;
using System.Windows.Forms;
using LandeNix.ANSG04;
using LandeNix.ANSG06;
using LandeNix.ANSG08;

namespace LandeNix
{
    /// <summary>
    /// Monitoring > Average Count Set. Edits T_AverageCnt of the IC in CDefine.T_ICKind; the caller then sets
    /// the graph refresh to count x 50 ms.
    /// </summary>
    public partial class FormAverageCntSet : Form
    {
        public FormAverageCntSet()
        {
            InitializeComponent();
        }

        private void FormAverageCntSet_Load(object sender, EventArgs e)
        {
            switch (CDefine.T_ICKind)
            {
                case CDefine.ADIC.ANSG04:
                    NUD_AverageCnt.Value = CDefineANSG04.T_AverageCnt;
                    break;
                case CDefine.ADIC.ANSG08:
                    NUD_AverageCnt.Value = CDefineANSG08.T_AverageCnt;
                    break;
                case CDefine.ADIC.ANSG06:
                    NUD_AverageCnt.Value = CDefineANSG06.T_AverageCnt;
                    break;
            }
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Minimum 1 keeps the count (and the graph interval) above zero.
            int averageCnt = (int)NUD_AverageCnt.Value;

            switch (CDefine.T_ICKind)
            {
                case CDefine.ADIC.ANSG04:
                    CDefineANSG04.T_AverageCnt = averageCnt;
                    break;
                case CDefine.ADIC.ANSG08:
                    CDefineANSG08.T_AverageCnt = averageCnt;
                    break;
                case CDefine.ADIC.ANSG06:
                    CDefineANSG06.T_AverageCnt = averageCnt;
                    break;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
