namespace Galvefen.Control
{
	/// <summary>
	/// 分组框
	/// </summary>
	public class GroupBox : System.Windows.Forms.GroupBox
	{
	}
}
