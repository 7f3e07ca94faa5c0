namespace KylixSMSDemo
{
	/// <summary>
	/// A ListView that is double buffered, so it does not flicker while rows are added.
	/// </summary>
	public class ListViewNF : System.Windows.Forms.ListView
	{
		public ListViewNF()
		{
			this.DoubleBuffered = true;
		}
	}
}
