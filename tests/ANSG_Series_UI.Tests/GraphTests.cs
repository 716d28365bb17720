/*
 * Opens the ANSG04 graph window under different login roles and checks how many charts it makes,
 * what one tick draws from the monitor data, that option ranges reach each chart's Y axis, and
 * that leaving ALL display mode closes it. The constructor sets ANSG04, fills the option list with
 * Init and gives a fresh CMonitorData before each test, and Dispose clears them along with the
 * display mode and sense loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using LandeNix.ANSG04;
using Xunit;

namespace LandeNix.Tests
{
	// Monitoring > Graph of ANSG04: MDIPGraph as FormMainANSG04.MM_Graph_Click opens it.
	public class GraphTests : IDisposable
	{
		public GraphTests()
		{
			CDefine.T_ICKind = CDefine.ADIC.ANSG04;
			CDefine.Init();
			CDefineANSG04.T_MonitorData = new CMonitorData();
		}

		public void Dispose()
		{
			CDefine.T_ICKind = CDefine.ADIC.None;
			CDefine.T_LoginID = CDefine.LOGIN_ID.None;
			CDefine.T_GODList.Clear();
			CDefineANSG04.T_MonitorData = null;
			CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.None;
			CDefineANSG04.T_SenseLoop = 0;
		}

		[Fact]
		public void Graph_AdminGetsSixCharts_TickShowsReading_OptionRangeReachesAxis()
		{
			CDefine.T_LoginID = CDefine.LOGIN_ID.Admin;
			using (MDIPGraph graph = new MDIPGraph())
			{
				graph.Show();
				List<FormGraphChildANSG04> children = TestUtil.Field<List<FormGraphChildANSG04>>(graph, "m_listChild_ANSG04");
				Assert.Equal(6, children.Count);

				// CH0 touched, reading 0xC8 = 200 / sense loop 10 * 0.1 = 2.00 %
				CDefineANSG04.T_SenseLoop = 10;
				// In ALL mode the tick draws; the last test shows that Touch mode closes the
				// window instead.
				CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.ALL;
				CDefineANSG04.T_MonitorData.SetTouch("01");
				CDefineANSG04.T_MonitorData.GetData(0).SetPercentOneChannel("0000C8");
				TestUtil.Call(graph, "timer_Tick", null, EventArgs.Empty);

				Chart chart = TestUtil.Field<Chart>(children[0], "Chart");
				// The newest reading sits at the last of the C_MAX_DATA points in the series.
				Assert.Equal(2.0, chart.Series[0].Points[FormGraphChildANSG04.C_MAX_DATA - 1].YValues[0]);
				Assert.Equal("2.00%", TestUtil.Field<TextBox>(children[0], "TB_Percent").Text);
				// Touched channel 0 shows a DarkRed panel.
				Assert.Equal(Color.DarkRed, TestUtil.Field<Panel>(children[0], "Panel_Form").BackColor);

				// What OptionMenu_Click does after the option dialog's OK; a reversed range is swapped
				CDefine.T_GODList[0].Min = -5.0;
				CDefine.T_GODList[0].Max = 20.0;
				// Min above Max here, so the second chart's axis is expected to run from 1 to 8.
				CDefine.T_GODList[1].Min = 8.0;
				CDefine.T_GODList[1].Max = 1.0;
				foreach (FormGraphChildANSG04 child in children)
				{
					// SetOption runs first so SetChart applies the updated range to the axis.
					child.SetOption();
					child.SetChart();
				}
				Assert.Equal(new[] { -5.0, 20.0 }, new[] { chart.ChartAreas[0].AxisY.Minimum, chart.ChartAreas[0].AxisY.Maximum });
				Axis axis1 = TestUtil.Field<Chart>(children[1], "Chart").ChartAreas[0].AxisY;
				Assert.Equal(new[] { 1.0, 8.0 }, new[] { axis1.Minimum, axis1.Maximum });
			}
		}

		[Fact]
		public void Graph_OtherRolesGetFiveCharts()
		{
			CDefine.T_LoginID = CDefine.LOGIN_ID.Engineer;
			using (MDIPGraph graph = new MDIPGraph())
			{
				// An Engineer gets five charts, one fewer than an Admin, and they exist without
				// the window being shown.
				Assert.Equal(5, TestUtil.Field<List<FormGraphChildANSG04>>(graph, "m_listChild_ANSG04").Count);
			}
		}

		[Fact]
		public void Graph_LeavingAllMode_ClosesWindowAndStopsTicks()
		{
			CDefine.T_LoginID = CDefine.LOGIN_ID.Engineer;
			MDIPGraph graph = new MDIPGraph();
			graph.Show();
			// With Touch mode set, the next tick disposes the window and disables its timer.
			CDefineANSG04.T_MDDisplay = CDefineANSG04.MDDisplay.Touch;
			TestUtil.Call(graph, "timer_Tick", null, EventArgs.Empty);
			Assert.True(graph.IsDisposed);
			Assert.False(TestUtil.Field<Timer>(graph, "timer").Enabled);
		}
	}
}
