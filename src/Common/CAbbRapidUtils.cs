using System.Collections.Specialized;

namespace AbbRapid.Common
{
	/// <summary>
	/// This class contains the ABB Rapid utility functions.
	/// </summary>
	public class CAbbRapidUtils
	{

		#region Constants

		private const int C_MAX_INDENT_LEVEL = 5;
		private const string C_STR_INDENT = "   ";

		#endregion // Constants
		#region Static members

		/// <summary>
		/// Holds indent strings for up to the maximum indent level.
		/// </summary>
		private static StringCollection m_strIndent;

		#endregion // Static members

		#region Constructors and Destructors

		/// <summary>
		/// Static constructor
		/// </summary>
		static CAbbRapidUtils()
		{
			// Entry n holds n copies of the three-space unit. For example, level 2 is six spaces.
			// Levels 0 to 4 are stored, and level 5 or higher is out of range.
			m_strIndent = new StringCollection();

			string strIndent = "";

			for(int level=0;level<C_MAX_INDENT_LEVEL;level++)
			{
				m_strIndent.Add(strIndent);
				strIndent += C_STR_INDENT;
			}
		}

		#endregion // Constructors and Destructors
	}
}
