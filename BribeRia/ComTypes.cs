namespace System.Runtime.InteropServices.ComTypes
{
	/// <summary>
	/// The IStream seek origins; .NET Framework does not declare them.
	/// </summary>
	public enum STREAM_SEEK
	{
		STREAM_SEEK_SET = 0
	}

	/// <summary>
	/// The IStream.Stat flags; .NET Framework does not declare them.
	/// </summary>
	public enum STATFLAG
	{
		STATFLAG_DEFAULT = 0
	}
}
