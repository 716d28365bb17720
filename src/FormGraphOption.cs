using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LandeNix
{
    /// <summary>
    /// Option dialog of the graph window (MDIPGraph Option menu), shared by FormGraphOptionANSG04/06/08.
    /// One row per channel (graph on, save, min, max of CDefine.T_GODList[ch]) is built on Load from
    /// m_iChCnt, which each subclass sets; OK writes the rows and CDefine.T_DSFFlag back.
    /// </summary>
    public partial class FormGraphOption : Form
    {
        private const int C_ROW_HEIGHT = 27;

        protected int m_iChCnt;     // CH0~n, DM1, DM2

        private List<CheckBox> m_listGraphOn = new List<CheckBox>();
        private List<CheckBox> m_listDataSave = new List<CheckBox>();
        private List<NumericUpDown> m_listMin = new List<NumericUpDown>();
        private List<NumericUpDown> m_listMax = new List<NumericUpDown>();

        public FormGraphOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// T_GODList is indexed by channel; CDefine.Init only appends, so the list can be longer than m_iChCnt.
        /// </summary>
        private void FormGraphOption_Load(object sender, EventArgs e)
        {
            int top = LB_Channel.Bottom + 4;

            for (int ch = 0; ch < m_iChCnt; ch++)
            {
                int y = top + ch * C_ROW_HEIGHT;

                // The last two channels are the dummies, labelled as in FormGraphChild.
                Label label = new Label();
                if (ch == m_iChCnt - 2)
                    label.Text = "DM1";
                else if (ch == m_iChCnt - 1)
                    label.Text = "DM2";
                else
                    label.Text = "CH" + ch.ToString();
                label.SetBounds(LB_Channel.Left, y + 3, LB_Channel.Width, 15);
                Controls.Add(label);

                m_listGraphOn.Add(AddCheckBox("CB_GraphOn" + ch, LB_GraphOn, y, CDefine.T_GODList[ch].GraphOn));
                m_listDataSave.Add(AddCheckBox("CB_DataSave" + ch, LB_DataSave, y, CDefine.T_GODList[ch].DataSave));
                m_listMin.Add(AddValueBox("NUD_Min" + ch, LB_Min, y, CDefine.T_GODList[ch].Min));
                m_listMax.Add(AddValueBox("NUD_Max" + ch, LB_Max, y, CDefine.T_GODList[ch].Max));
            }
            ClientSize = new System.Drawing.Size(ClientSize.Width, top + m_iChCnt * C_ROW_HEIGHT + Panel_Bottom.Height);

            if (CDefine.T_DSFFlag == CDefine.DataSaveFileFlag.Hourly)
                RB_Hourly.Checked = true;
            else
                RB_Single.Checked = true;
        }

        private CheckBox AddCheckBox(String name, Label header, int y, Boolean value)
        {
            CheckBox box = new CheckBox();
            box.Name = name;
            box.SetBounds(header.Left + (header.Width - 15) / 2, y + 4, 15, 15);
            box.Checked = value;
            Controls.Add(box);
            return box;
        }

        private NumericUpDown AddValueBox(String name, Label header, int y, Double value)
        {
            NumericUpDown box = new NumericUpDown();
            box.Name = name;
            box.DecimalPlaces = 1;
            box.Minimum = -1000;
            box.Maximum = 1000;
            box.SetBounds(header.Left, y, header.Width, 21);
            box.Value = (Decimal)value;
            Controls.Add(box);
            return box;
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // A min above the max is allowed; FormGraphChild.SetChart swaps them.
            for (int ch = 0; ch < m_iChCnt; ch++)
            {
                CDefine.T_GODList[ch].SetGraphon(m_listGraphOn[ch].Checked, m_listDataSave[ch].Checked,
                    (Double)m_listMin[ch].Value, (Double)m_listMax[ch].Value);
            }

            if (RB_Hourly.Checked)
                CDefine.T_DSFFlag = CDefine.DataSaveFileFlag.Hourly;
            else
                CDefine.T_DSFFlag = CDefine.DataSaveFileFlag.Single;

            this.DialogResult = DialogResult.OK;
        }
    }
}
