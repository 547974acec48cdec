namespace Dorneno.Kcs.Persons.Dtos
{
	/// <summary>
	/// Custody codes. The summaries show the external value each member stands for, since the names
	/// cannot hold "1-D" or "1/2".
	/// </summary>
	public enum ChildrenAuthority
	{
		/// <summary>
		/// 1.
		/// </summary>
		Item1,
		/// <summary>
		/// 2.
		/// </summary>
		Item2,
		/// <summary>
		/// D.
		/// </summary>
		D,
		/// <summary>
		/// 1-D.
		/// </summary>
		Item1D,
		/// <summary>
		/// 2-D.
		/// </summary>
		Item2D,
		/// <summary>
		/// 1/2.
		/// </summary>
		Item12,
	}
}
