/*
 * Holds one tag cloud word with its summed Weight and Count. TagCloudItems creates these items,
 * adds to them and ranks them; this class only stores the values.
 */
namespace Dorneno.TorraDex
{
	public class CloudDataItem
	{
		#region Class Data

		private string	_Name;
		private int		_Weight;
		private int		_Count;

		#endregion

		#region Constructor

		public CloudDataItem(string sName)
		{
			Name = sName;
		}

		#endregion

		#region Properties

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public int Weight
		{
			get { return _Weight; }
			set { _Weight = value; }
		}

		public int Count
		{
			get { return _Count; }
			set { _Count = value; }
		}

		#endregion
	}
}
