namespace ProtoBuf
{
	/// <summary>
	/// Controls how implicit fields are assigned to data members (fields and properties) on the type (by default fields are ignored)
	/// </summary>
	public enum ImplicitFields
	{
		/// <summary>
		/// No members are included implicitly
		/// </summary>
		None,
		/// <summary>
		/// Of the public fields and properties, serialize those in ascending alphabetical order 
		/// </summary>
		AllPublic,
		/// <summary>
		/// All fields (including private), in ascending alphabetical order
		/// </summary>
		AllFields
	}
}
