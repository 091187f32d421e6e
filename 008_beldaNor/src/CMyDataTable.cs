/*
 * Wraps an OLE DB connection, a data adapter and a DataTable so that one table or query can be
 * loaded, edited in memory and written back. SelectSql and AutoIncField must be set before Open,
 * which fills the table and keeps the connection open until Close. The indexer, Rows, NewRow,
 * Execute and Update all need that. On Update a command builder derives the insert, update and
 * delete statements from the select. When AutoIncField is set, OnRowUpdated reads back each
 * inserted row's generated key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace beldaNor
{
    public class CMyDataTable
    {
        /**************************************************************************
       *                              P r i v a t e s                            * 
       **************************************************************************/

        private OleDbConnection m_connection;
        private DataSet m_dataSet;
        private DataTable m_dataTable;
        private OleDbDataAdapter m_dataAdapter;
        private string m_dataBasePath;
        private bool m_opened;
        private string m_tableName;
        private string m_selectSql;
        /// <summary>
        /// Name of the column that receives the database-generated key after each insert; the
        /// handler is attached only if this is set before Open.
        /// </summary>
        private string m_autoIncField;

        /**************************************************************************
        *                           C o n s t r u c t o r                         * 
        **************************************************************************/
        public CMyDataTable(string dataBasePath, string tableName)
        {
            m_dataBasePath = dataBasePath;
            m_tableName = tableName;

            m_opened = false;
            
        }

        /**************************************************************************
         *                              P r o p e r t i e s                       * 
         **************************************************************************/

        public string AutoIncField
        {
            get
            {
                return (m_autoIncField);
            }

            set
            {
                m_autoIncField = value;
            }
        }

        public string SelectSql 
        { 
            get 
            { 
                return m_selectSql ; 
            } 
            set 
            { 
                m_selectSql = value ; 
            } 
        }

        public DataRow this[int index]
        {
            get
            {
                return (m_dataTable.Rows[index]);
            }
        }

        public DataTable Table 
        { 
            get 
            { 
                return m_dataTable ; 
            }
        }

        
        public DataRowCollection Rows
        {
            get
            {
                return (m_dataTable.Rows);
            }

        }


        /**************************************************************************
         *                              C l o s e                                  * 
         **************************************************************************/

        public void Close ()
        {
            if (m_dataAdapter != null) m_dataAdapter.Dispose();
            if (m_dataTable != null) m_dataTable.Dispose();

            // m_connection is created only in Open, so Close requires a prior Open.
            m_connection.Close();

            m_opened = false;

        }

        /**************************************************************************
         *                              E x e c u t e                              * 
         **************************************************************************/

        public void Execute(string sql)
        {
            // Runs on the connection that Open left open, outside the adapter, so m_dataTable does
            // not see the change until it is loaded again.
            OleDbCommand Command = null;
 
            Command = new OleDbCommand(sql, m_connection);
            Command.ExecuteNonQuery();

        }

        /**************************************************************************
         *                              N e w   R o w                              * 
         **************************************************************************/

        public DataRow NewRow()
        {
            DataRow row;

            // The row gets the table's columns but is detached; it must be added to Rows before
            // Update will send it.
            row = m_dataTable.NewRow(); 

            return row;

        }


        /**************************************************************************
         *                              O p e n                                    * 
         **************************************************************************/

        public void Open()
        {

            string connectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + 
                                   m_dataBasePath + ";";

            // With no SelectSql the whole table is loaded, which gives the command builder a
            // single table to derive statements from.
            if (string.IsNullOrEmpty(m_selectSql))
            {
                m_selectSql = "SELECT * FROM " + m_tableName;
            }



            m_connection = new OleDbConnection(connectString);

            m_connection.Open();

            m_dataAdapter = new OleDbDataAdapter(m_selectSql, m_connection);

            m_dataTable = new DataTable();

            m_dataAdapter.Fill(m_dataTable);

            if (!string.IsNullOrEmpty(m_autoIncField))
            {
                m_dataAdapter.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
            }

            m_opened = true;
        }



        /**************************************************************************
         *                              R e j e c t   C h a n g e s                * 
         **************************************************************************/

        public void RejectChanges()
        {
            if (m_opened)
                m_dataTable.RejectChanges();

        }

        /**************************************************************************
         *                              U p d a t e                                * 
         **************************************************************************/

        public bool Update()
        {
            bool retVal;

            Exception err = null;

            OleDbCommandBuilder builder = null;
           
            
          
            try
            {

                // Constructing the builder registers it with the adapter, which then derives the
                // insert, update and delete commands from the select. This needs the select to
                // return the table's key columns.
                builder = new OleDbCommandBuilder(m_dataAdapter);

                m_dataAdapter.Update(m_dataTable);

                retVal = true;

            }

            catch  (Exception ex)
            {
               
                // Failures are reported in a message box rather than thrown. Rows not yet sent
                // keep their pending changes, so RejectChanges can still drop them.
                err = ex;
                MessageBox.Show("Datatable Update error:\n\n" + err.Message);
                retVal = false;
            }


            return retVal;

        }



        private void OnRowUpdated(Object sender, OleDbRowUpdatedEventArgs args)
        {
            int autoIncValue = 0;

            OleDbCommand Command = null;
            
            // Runs on the same connection as the insert, so the identity it returns is the one
            // just generated for that row.
            Command = new OleDbCommand("SELECT @@IDENTITY", args.Command.Connection);

            if ((args.StatementType == StatementType.Insert) &&  !string.IsNullOrEmpty(m_autoIncField))
            {
                // The cast requires the generated key to come back as a 32-bit integer. Writing it
                // into the row keeps the in-memory key in step with the database.
                autoIncValue = (int)Command.ExecuteScalar();
                args.Row[m_autoIncField] = autoIncValue;
            }

        }

    }


}
