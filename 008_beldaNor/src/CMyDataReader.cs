using System;
using System.Data;
using System.Data.OleDb;


namespace beldaNor
{
    /// <summary>
    /// Forward-only reader over the results of one SQL query against a Jet database. The connection
    /// stays open until Close is called.
    /// </summary>
    public class CMyDataReader
    {
        /**************************************************************************
         *                              P r i v a t e s                            * 
         **************************************************************************/

        private OleDbConnection m_connection;
        private OleDbDataReader m_dataReader;
        private bool m_opened;
        private DataSet m_dataSet;


        /**************************************************************************
        *                           C o n s t r u c t o r                         * 
        **************************************************************************/
        public CMyDataReader(string dataBasePath, string sql)
		{
            OleDbCommand Command;

            string ConnectString;

            Command = null;

            // dataBasePath is placed into the connection string as it is, so a path that contains
            // ';' changes the connection options.
            ConnectString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dataBasePath + ";";

            m_connection = new OleDbConnection(ConnectString);

            // Opening the connection or running the query throws from the constructor, and the
            // connection opened by then is not closed.
            m_connection.Open();

            Command = m_connection.CreateCommand();
            Command.CommandText = sql;

            // Executes immediately; the sql text is run exactly as passed, with no parameters.
            m_dataReader = Command.ExecuteReader();

            m_opened = true;
		}



        /// <summary>
        /// Must be called by the owner; the class has no Dispose or finalizer of its own.
        /// </summary>
        public void Close()
        {
            m_dataReader.Close();
            m_connection.Close();
        }


        /**************************************************************************
        *                              R e a d                                    * 
        **************************************************************************/

        public bool Read()
        {
            if (!m_opened) return false;
            return (m_dataReader.Read()); 

        }



        /**************************************************************************
         *                              G e t F i e l d                           * 
         **************************************************************************/

        public object GetField(string fieldName)
        {
            object Value = m_dataReader[fieldName];

            return (Value);

        }


        /**************************************************************************
         *                              G e t F i e l d                           * 
         **************************************************************************/

        public object GetField(int fieldIndex)
        {
            object Value = m_dataReader[fieldIndex];

            return (Value);

        }

        /**************************************************************************
         *                              G e t I n t V a l u e                    * 
         **************************************************************************/

        public int GetIntValue(string fieldName)
        {
            // OleDbDataReader returns DBNull.Value, not null, for a database NULL, which maps to
            // 0. The cast throws for any column whose type is not Int32.
            object Value = null;
            Value = m_dataReader[fieldName];
            if (Value != null && !Convert.IsDBNull(Value))
                return ((int)Value);
            else
                return 0;
        }


        /**************************************************************************
         *                              G e t S t r i n g V a l u e              * 
         **************************************************************************/

        public string GetStringValue(string fieldName)
        {
            object Value = null;
            string retVal = null;


            Value = m_dataReader[fieldName];
            // A database NULL maps to "", and a value that is not a string makes the cast throw.
            if (Value == null || Convert.IsDBNull(Value))
            {
                retVal = "";
            }
            else
                retVal = (string)Value;


            return (string)retVal;
        }
        
  

        /**************************************************************************
        *                              I n d e x e r   1                         * 
        **************************************************************************/

              public object this [string fieldName] 
              { 
                  get { 
                      object Value = GetField (fieldName);
                      return (Value);
                      }
               }


       /**************************************************************************
       *                              I n d e x e r   2                           * 
       **************************************************************************/

              public object this [int fieldIndex] 
              { 
                  get { 
                      object Value = GetField (fieldIndex);
                      return (Value);
                    }
              }


    }
      
}
