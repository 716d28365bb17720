/*
 * Draws one channel of the ANSG04 monitor as a rolling chart of the last 50 percent readings. On
 * load, SetOption copies this channel's settings from CDefine.T_GODList and SetChart applies the Y
 * range and grid spacing. SetChart runs again on every resize. Each DataProc call shifts the
 * buffer, appends the newest reading from CDefineANSG04.T_MonitorData, recolours the panel on
 * touch and rewrites the chart points. If saving is on, it then appends the latest value to a text
 * file under Log_ANSG04. A static mutex shared by all instances serialises directory creation and
 * file writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using LandeNix.ANSG04;

namespace LandeNix
{
	public partial class FormGraphChildANSG04 : Form
	{
		public const int C_MAX_DATA = 50;

		/// <summary>
		/// Kept at exactly C_MAX_DATA values: the constructors and DataClear fill it with zeros,
		/// and DataProc removes one and adds one per call. Index 0 is the oldest sample.
		/// </summary>
		private List<Double> m_listData = new List<Double>();			// display, data save
		private int m_iChannel;		// CH0~3, DM1, DM2
		private Boolean m_bGraphOn;		// GRAPH ON/OFF
		private Double m_dMin = -1.0f;		// GRAPH MIN
		private Double m_dMax = 1.0f;		// GRAPH MAX
		private Boolean m_bDataSave;		// SAVE ON/OFF
		private CDefine.DataSaveFileFlag m_DSFFlag;     // Save한 파일이 Single or HourlySave인지 판단

		// DATA SAVE LOCATION
		private String m_sPath = Application.StartupPath + "\\Log_ANSG04\\";
		/// <summary>
		/// Static, so all channel windows in the process share it and their log writes do not
		/// interleave.
		/// </summary>
		private static Mutex m_PrtMutex = new Mutex();

		public Boolean GraphOn
		{
			get { return m_bGraphOn; }
			set { m_bGraphOn = value; }
		}

		public Boolean DataSave
		{
			get { return m_bDataSave; }
			set { m_bDataSave = value; }
		}
		public FormGraphChildANSG04(int ch)
		{
			InitializeComponent();
			m_iChannel = ch;

			// GRAPH CLEAR
			for (int i = 0; i < C_MAX_DATA; i++)
			{
				m_listData.Add(0.0f);
			}

			// DATA SAVE
			if (!Directory.Exists(m_sPath))
			{
				m_PrtMutex.WaitOne();
				Directory.CreateDirectory(m_sPath);
				m_PrtMutex.ReleaseMutex();
			}

		}
		public FormGraphChildANSG04(int ch, Point start_pos, int width, int height)
		{
			InitializeComponent();
			m_iChannel = ch;

			// GRAPH CLEAR
			for (int i = 0; i < C_MAX_DATA; i++)
			{
				m_listData.Add(0.0f);
			}

			// DATA SAVE
			if (!Directory.Exists(m_sPath))
			{
				m_PrtMutex.WaitOne();
				Directory.CreateDirectory(m_sPath);
				m_PrtMutex.ReleaseMutex();
			}
			this.Width = width;
			this.Height = height;
			SetDesktopLocation(start_pos.X, start_pos.Y);
		}

		private void FormGraphChild_Load(object sender, EventArgs e)
		{
			// LABEL REFRESH
			if (m_iChannel == CDefineANSG04.C_DUMMY1_CH_IDX)
			{
				LB_Channel.Text = "DM1";
			}
			else if (m_iChannel == CDefineANSG04.C_DUMMY2_CH_IDX)
			{
				LB_Channel.Text = "DM2";
			}
			else
			{
				LB_Channel.Text = "CH" + m_iChannel.ToString();
			}

			// OPTION
			SetOption();

			// CHART
			SetChart();
		}
		/// <summary>
		/// Indexes T_GODList by channel, so the list must already hold an entry for this index, or
		/// the indexer throws. New min/max values reach the chart only when SetChart runs
		/// afterwards.
		/// </summary>
		public void SetOption()
		{
			m_bGraphOn = CDefine.T_GODList[m_iChannel].GraphOn;
			m_bDataSave = CDefine.T_GODList[m_iChannel].DataSave;
			m_DSFFlag = CDefine.T_DSFFlag;
			m_dMin = CDefine.T_GODList[m_iChannel].Min;
			m_dMax = CDefine.T_GODList[m_iChannel].Max;
		}

		public void SetChart()
		{
			// Reversed bounds are accepted: min 5 and max -2 give an axis from -2 to 5.
			if (m_dMin > m_dMax)
			{
				Chart.ChartAreas[0].AxisY.Maximum = m_dMin;
				Chart.ChartAreas[0].AxisY.Minimum = m_dMax;
			}
			else
			{
				Chart.ChartAreas[0].AxisY.Maximum = m_dMax;
				Chart.ChartAreas[0].AxisY.Minimum = m_dMin;
			}

			// GRID INTERVAL
			Double diff = Chart.ChartAreas[0].AxisY.Maximum - Chart.ChartAreas[0].AxisY.Minimum;
			double h = Chart.Height;
			int line = 4;	// default 4 line

			// A taller chart gets more grid lines. For the range -1 to 1, a chart 139 pixels high
			// uses 4 lines (interval 0.5), and one 200 pixels high uses 8 lines (interval 0.25).
			if ((h >= 140) && (h < 240))
			{
				line = 8;
			}
			else if (h >= 240)
			{
				line = 10;
			}
			Double divide_v = Math.Abs(diff) / line;

			Chart.ChartAreas[0].AxisY.MajorGrid.Interval = divide_v;
			Chart.ChartAreas[0].AxisY.LabelStyle.Interval = divide_v;
		}
		public void SetForm(Point start_pos, int width, int height)
		{
			SetDesktopLocation(start_pos.X, start_pos.Y);
			this.Width = width;
			this.Height = height;
		}
		public void DataClear()
		{
			// GRAPH CLEAR
			m_listData.Clear();
			for (int i = 0; i < C_MAX_DATA; i++)
			{
				m_listData.Add(0.0f);
			}

		}
		public void DataProc()
		{
			if (m_bGraphOn == true)
			{
				// GRAPH DATA PROCESSING
				Boolean touch = CDefineANSG04.T_MonitorData.GetData(m_iChannel).Touch;
				String percent = CDefineANSG04.T_MonitorData.GetData(m_iChannel).Percent;

				m_listData.RemoveAt(0);
				m_listData.Add(Convert.ToDouble(percent));

				if (touch == true)
				{
					LB_Channel.ForeColor = SystemColors.Control;
					LB_Channel.BackColor = Color.DarkRed;
					Panel_Form.BackColor = Color.DarkRed;
				}
				else
				{
					LB_Channel.ForeColor = SystemColors.WindowText;
					LB_Channel.BackColor = SystemColors.ControlDark;
					Panel_Form.BackColor = SystemColors.ControlDark;
				}
				TB_Percent.Text = percent + "%";

				// CHART APPLY
				for (int i = 0; i < C_MAX_DATA; i++)
				{
					// All 50 points are rewritten on every call. X is the buffer index, so the
					// newest value is drawn at the right edge.
					Chart.Series[0].Points[i].XValue = i;
					Chart.Series[0].Points[i].YValues[0] = m_listData[i];
				}
			}
			else
			{
				// GRAPH DATA PROCESSING
				m_listData.RemoveAt(0);
				// With the graph off, zeros are still shifted in so the buffer keeps advancing,
				// but the chart and label are left as they are.
				m_listData.Add(0.0f);
			}

			// DATA SAVE
			if ((m_bDataSave == true) && (CDefineANSG04.T_MonitorData.ChannelEnable[m_iChannel] == true))
			{
				WriteData();
			}
		}
		private void FormGraphChild_Resize(object sender, EventArgs e)
		{
			// SIZE CTRL
			Panel_Form.SetBounds(1, 1, this.ClientSize.Width - 4, this.ClientSize.Height - 4);
			// The offsets match the designer layout. SetChart then recomputes the grid, because
			// the line count depends on the new chart height.
			Chart.SetBounds(5, 31, Panel_Form.Width - 10, Panel_Form.Height - 36);
			int pos_x = (Panel_Form.Width - TB_Percent.Width) - 5;
			int pos_y = 5;
			TB_Percent.SetBounds(pos_x, pos_y, TB_Percent.Width, TB_Percent.Height);

			SetChart();
		}
		// Save Text Type
		private void WriteData()
		{
			String additional = "";
			DateTime time_now = DateTime.Now;
			// 기본적으로는 Single Mode이지만 시간경과에 따른 Text가 필요할 경우
			if (m_DSFFlag != CDefine.DataSaveFileFlag.Single)
			{
				// Hourly mode appends "_" plus a four-digit year and two-digit month, day and
				// hour, giving a new file each hour, for example GP_CH1_ followed by those ten
				// digits. Single mode writes to GP_CH1.txt.
				additional = String.Format("_{0:D4}{1:D2}{2:D2}{3:D2}", time_now.Year, time_now.Month, time_now.Day, time_now.Hour);
			}
			String fileName = m_sPath + "GP_CH" + m_iChannel.ToString() + additional + ".txt";
			String writeText = "";
			if (!File.Exists(fileName))
			{
				m_PrtMutex.WaitOne();
				FileStream fs = new FileStream(fileName, FileMode.CreateNew);
				fs.Close();
				m_PrtMutex.ReleaseMutex();
			}

			// Each line is "[timestamp][VALUE : v]", where v is the newest buffer entry that
			// DataProc just added.
			writeText = $"[{time_now.ToString()}][VALUE : {m_listData[m_listData.Count - 1].ToString()}]";
			m_PrtMutex.WaitOne();
			using (StreamWriter writer = new StreamWriter(fileName, true))
			{
				writer.WriteLine(writeText);
			}
			m_PrtMutex.ReleaseMutex();

		}
	}
}
