/*
 * Wraps OLE DB access to a database file whose path comes from the app's root folder plus the PATH
 * app setting. Each method builds its own connection and command from the stored connection
 * string, runs one statement and rewraps any failure in a new Exception carrying the original
 * text. RecordCount, SqlFunction, GetDataSet, GetPageDataSet and IsExist close their connection
 * before returning. GetDataReader hands its open connection to the caller through the reader.
 */
using System;
using System.Web;
using System.Data;
using System.Data.OleDb;

namespace galriLor
{
	/// <summary>
	/// Database 的摘要描述。
	/// </summary>
	public class Database
	{
		/// <summary>
		/// DataBase連接字元
		/// </summary>
		private string m_dbConnection = null;

		/// <summary>
        /// 初始化Database類的新實例。
		/// </summary>     
		public Database()
		{
            // The connection string is built per instance from the current request, so a Database
            // can only be constructed while an HttpContext exists.
            m_dbConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Web.HttpContext.Current.Request.PhysicalApplicationPath + System.Configuration.ConfigurationSettings.AppSettings["PATH"];
            if (m_dbConnection == null)
				throw new Exception("Error-> DSN not set in Config.web");
		}

        /// <summary>
        /// 回傳記錄個數。
        /// </summary>
		public int RecordCount(string countCmd)
		{   
			int count = 0;

			OleDbConnection dbConnection = new OleDbConnection(m_dbConnection);   
			OleDbCommand dbCommand = new OleDbCommand(countCmd, dbConnection);   
		
			try
			{      
				dbCommand.Connection.Open();      
				// The cast requires the first column of the first row to be a boxed int; any other
				// type throws and is rewrapped by the catch below.
				count = (int)dbCommand.ExecuteScalar();   
			}
			catch (Exception ex)
			{      
				throw new Exception("Error in CInfo:RecordCount()-> " + ex.ToString());   
			}
			finally
			{
				dbCommand.Dispose();      
				dbConnection.Close();      
				dbConnection.Dispose();   
			}   

			return(count);
		}

        /// <summary>
        /// 執行SQL指令，values依次代入指令中的?參數。
        /// </summary>
		public bool SqlFunction(string sqlStr, params object[] values)
		{   
			OleDbConnection dbConnection = new OleDbConnection(m_dbConnection);   
			OleDbCommand dbCommand = new OleDbCommand(sqlStr, dbConnection);   
			// OLE DB binds parameters by position, not by name, so values must follow the order of
			// the ? marks: "UPDATE t SET a=? WHERE id=?" takes ("x", 5).
			foreach (object value in values)
				dbCommand.Parameters.AddWithValue("?", value);
		
			try
			{      
				dbConnection.Open();      
				dbCommand.ExecuteNonQuery();   
			}
			catch (Exception ex)
			{      
				throw new Exception("Error in CInfo:SqlFunction()-> " + ex.ToString());   
			}
			finally
			{
				dbCommand.Dispose();      
				dbConnection.Close();      
				dbConnection.Dispose();   
			}   

			return true;
		}
		/// <summary>
		/// 傳回DataReader物件。
		/// </summary>
		/// <param name="selectCmd">sql查詢字串。</param>
		/// <param name="values">依次代入查詢中的?參數。</param>
		public OleDbDataReader GetDataReader(string selectCmd, params object[] values)
		{   
			OleDbConnection dbConnection = new OleDbConnection(m_dbConnection);   
			OleDbCommand dbCommand = new OleDbCommand(selectCmd, dbConnection);
			foreach (object value in values)
				dbCommand.Parameters.AddWithValue("?", value);

			try
			{      
				// Only opening is inside the try; errors from executing the query reach the caller
				// unwrapped.
				dbCommand.Connection.Open();   
			}
			catch (Exception ex)
			{      
				throw new Exception("Error in CInfo:GetDataReader()-> " + ex.ToString());   
			}   
			// CloseConnection ties the connection's lifetime to the reader, so the caller must
			// close the reader to release it.
			return dbCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}
		
		/// <summary>
		/// 傳回DataSet物件。
		/// </summary>
		public DataSet GetDataSet(string selectCmd, string Table0)
		{      
			DataSet ds = null;         

			OleDbConnection dbConnection = new OleDbConnection(m_dbConnection);   
			OleDbDataAdapter dbCommand = new OleDbDataAdapter(selectCmd, dbConnection);   

			try   
			{      
				ds = new DataSet();      
				// Fill opens and closes the connection itself when it finds it closed.
				dbCommand.Fill(ds, Table0);   
			}   
			catch(Exception ex)   
			{         
				throw new Exception("Error in CInfo:GetDataSet()-> " + ex.ToString());   
			}   
			finally   
			{      
				dbCommand.Dispose();      
				dbConnection.Close();      
				dbConnection.Dispose();   
			}      
			return(ds);   
		}

		/// <summary>
		/// 傳回DataSet物件。
		/// </summary>
        public DataSet GetPageDataSet(int PageSize, int CurrentPageIndex, string selectCmd, string Table0)
		{
			DataSet ds = null;
				

			OleDbConnection dbConnection = new OleDbConnection(m_dbConnection);
			OleDbDataAdapter dbCommand = new OleDbDataAdapter(selectCmd, dbConnection);

			try
			{
				ds = new DataSet();
				// CurrentPageIndex is 1-based: with PageSize 10 and page 3, rows are skipped from
				// index 20 and ten rows, 21 to 30, are kept.
				dbCommand.Fill(ds,PageSize*(CurrentPageIndex-1),PageSize,Table0);
			}
			catch(Exception ex)
			{
				throw new Exception("Error in CNews:GetDataSet()-> " + ex.ToString());
			}
			finally
			{
				dbCommand.Dispose();
				dbConnection.Close();
				dbConnection.Dispose();
			}   
			
			return(ds);
		}

		/// <summary>
		/// 傳回此項資料是否存在。
		/// </summary>
        public bool IsExist(string sql)
		{
			bool isExist = false;
			OleDbConnection dbConnection = new OleDbConnection(m_dbConnection);
			OleDbCommand dbCommand = new OleDbCommand(sql, dbConnection);
			try
			{
				dbCommand.Connection.Open(); 
				OleDbDataReader dr;		   
				dr = dbCommand.ExecuteReader();
				// Only the first row is read; any returned row makes the result true.
				if (dr.Read()) 
					isExist = true;
			}
			catch(Exception ex)
			{
				throw new Exception("Error in IsExist:GetDataReader()-> " + ex.ToString());
			}   
			finally
			{
				dbConnection.Close();
				dbConnection.Dispose();
			}
			
			return(isExist);
		}	
	}
}
