using System.Windows.Forms;

namespace LandeNix
{
	/// <summary>
	/// Graph child of the ANSG02 IC: MDIPGraph only declares its list, and no ANSG02 main form opens it.
	/// </summary>
	public class FormGraphChildANSG02 : Form
	{
	}
}
