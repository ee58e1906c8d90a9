using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace RemoteDesktopAgent
{
    public partial class SQLConnectionSetup : Form
    {
        #region Variables and constants
        public static readonly string CONNECTIONS_FILE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlConnections.xml");
        #endregion
        #region Methods
        public SQLConnectionSetup()
        {
            InitializeComponent();
            foreach (DataRow row in LoadConnections().Rows)
            {
                dgvConnections.Rows.Add(row.ItemArray);
            }
        }

        // The configured connections, name and connection string, as the dialog saved them.
        public static DataTable LoadConnections()
        {
            DataTable connections = new DataTable("SqlConnections");
            connections.Columns.Add("Nume");
            connections.Columns.Add("Sir de conectare");
            if (File.Exists(CONNECTIONS_FILE))
            {
                connections.ReadXml(CONNECTIONS_FILE);
            }
            return connections;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dgvConnections.EndEdit();
                DataTable connections = LoadConnections().Clone();
                foreach (DataGridViewRow row in dgvConnections.Rows)
                {
                    if (!row.IsNewRow && row.Cells[0].Value != null)
                    {
                        connections.Rows.Add(row.Cells[0].Value, row.Cells[1].Value);
                    }
                }
                connections.WriteXml(CONNECTIONS_FILE, XmlWriteMode.WriteSchema);
                Close();
            }
            catch (Exception fex)
            {
                MessageBox.Show(fex.Message, "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
