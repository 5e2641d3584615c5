namespace BribeRia.Licensing
{
	/// <summary>
	/// The licence type that the licence library reports; only the bits under LicenseMask name the
	/// edition.
	/// </summary>
	public enum LicenseType
	{
		Personal = 1,
		Admin = 2,
		Evaluation = 3,
		PersonalNoteMaker = 4,
		Professional = 5,
		NoteMaker = 6,
		Developer = 7,
		LicenseMask = 0xFF
	}
}
