namespace AbbRapid.TeachPendant {
using System.Windows.Forms;
using Tecnomatix.Engineering;
using TxEuOlpUtil;

#region TeachPendant

    /// <summary>
    /// The attribute key binds this teach pendant to controllers registered under that name.
    /// </summary>
    [TxTeachPendantAttribute("Abb-Rapid")]
    public class CCoAbbRapidTeachPendant : CCoOlpUtilTeachPendant
    {
        public CCoAbbRapidTeachPendant() {}

        public override System.Windows.Forms.Form OpenTeachPendantForm()
        {
	        // Keeps one form while it is open; a closed, disposed form is replaced by a new one.
	        if ( m_dlg == null || m_dlg.IsDisposed )
            {
                m_dlg = new CUiAbbRapidTeachPendant();
            }
           
            m_dlg.Show();

            return m_dlg;
        }
    }

#endregion

}
