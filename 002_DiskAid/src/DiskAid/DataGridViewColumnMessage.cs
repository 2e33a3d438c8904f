/*
 * Defines a read-only, fill-width column bound to the "xml" field whose cells are
 * DataGridViewColumnMessageCell; showFrom tells those cells whether to add the tf text to the
 * header.
 */
using System.Windows.Forms;

namespace DiskAid {
	public class DataGridViewColumnMessage : System.Windows.Forms.DataGridViewColumn {
		
		public bool showFrom = false;

		public DataGridViewColumnMessage(bool showMessageFrom) {
			this.CellTemplate = new DataGridViewColumnMessageCell();
			this.ReadOnly = true;
			this.DataPropertyName = "xml";
			this.SortMode = DataGridViewColumnSortMode.Programmatic;
			this.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.HeaderText = "Messages";
			this.showFrom = showMessageFrom;
		}
	
	}
}
