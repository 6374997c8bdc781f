using TxEuOlpUtil.Common;

namespace AbbRapid.Common
{
	/// <summary>
	/// What the motion parameters editor asks of the edited location or location list.
	/// </summary>
	public interface IApAbbRapidMotionParametrizableObjectWithCommands
	{
		bool IsVia { get; }
		bool IsSeam { get; }
		EnumOlpUtilProcess Process { get; }
	}
}
