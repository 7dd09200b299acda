namespace ValdeFen.ApplStructure
{
	/// <summary>
	/// Folders of a measurement point's files
	/// </summary>
	public enum DataContainer
	{
		/// <summary>
		/// Underlying values follow declaration order (CONT_DOCUMENT is 0, CONT_IMAGES is 1), so
		/// reordering the members changes them.
		/// </summary>
		CONT_DOCUMENT, CONT_IMAGES
	}
}
