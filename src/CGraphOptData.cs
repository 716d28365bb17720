using System;

namespace LandeNix
{
	/// <summary>
	/// Graph options of one channel (CDefine.T_GODList): graph on, data save and the Y range.
	/// </summary>
	public class CGraphOptData
	{
		public Boolean GraphOn;
		public Boolean DataSave;
		public Double Min;
		public Double Max;

		public void SetGraphon(Boolean graphOn, Boolean dataSave, Double min, Double max)
		{
			GraphOn = graphOn;
			DataSave = dataSave;
			Min = min;
			Max = max;
		}
	}
}
