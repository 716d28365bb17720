/*
 * Feeds raw board text through the ANSG02 receive worker and checks where a percent reading lands,
 * then checks that a copied register accepts a value through its bit check. The receive test
 * replaces the static monitor data and clears the reply queue first, because both outlive each
 * test.
 */
using System;
using LandeNix.ANSG02;
using Xunit;

namespace LandeNix.Tests
{
    public class ANSG02Tests
    {
        [Fact]
        public void Receive_SkipsNoiseWithoutStart_AndRoutesDisabledSlotToPrevious()
        {
            CDefineANSG02.T_MonitorData = new CMonitorData();
            CDefineANSG02.T_RPKQue.Clear();
            // DM2 off: slot 3 (code 0100) is disabled, so its reading goes to slot 2.
            CDefineANSG02.T_MonitorData.SetChEnableDM2("00");
            CDefineANSG02.T_RecvDataQue.Enqueue("noise#");
            CDefineANSG02.T_RecvDataQue.Enqueue("$RO0100000064CS#");

            CRecvThread th = new CRecvThread();
            Assert.True(TestUtil.Receive(th.DoWork, th.Stop, () => CDefineANSG02.T_RPKQue.Count > 0));
            Assert.NotEqual("0.00", CDefineANSG02.T_MonitorData.GetData(2).Percent);
            Assert.Equal("0.00", CDefineANSG02.T_MonitorData.GetData(3).Percent);
        }

        [Fact]
        public void CopiedRegister_TakesValueThroughBitCheck()
        {
            // A fresh table's register 05 lets all of A5 through.
            CRegData copy = new CRegData(new CRegister().getData("05"));
            copy.SetVal_BitCheck("A5");
            Assert.Equal("A5", copy.Value);
        }
    }
}
