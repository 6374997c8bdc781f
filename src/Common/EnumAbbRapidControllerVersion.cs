namespace AbbRapid.Common
{
	/// <summary>
	/// Controller versions, numbered as the robot's ControllerVersion holds them (major * 100 + minor).
	/// </summary>
	public enum EnumAbbRapidControllerVersion
	{
		v5_15 = 515
	}
}
