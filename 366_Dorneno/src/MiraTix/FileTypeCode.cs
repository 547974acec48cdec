namespace Dorneno.MiraTix
{
	/// <summary>
	/// The kind of a page image file, as the scanning part (437) hands a JPEG page on; no file gave the numbers,
	/// JPG takes ColorType.Jpeg's.
	/// </summary>
	public enum FileTypeCode
	{
		JPG = 2
	}
}
