/*
 * Connects to SQL Server using the HANBAI section of HS.INI and runs SELECT commands with
 * parameters over that one connection. Connect must be called first: it calls ReadIni, builds the
 * connection string and keeps the open connection in con. SelectSQL uses that connection and Close
 * releases it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Util;

namespace HSConv
{
  class C_SQLServerUtil
  {
    private C_DataManager objDM = C_DataManager.Instance;
    private C_LogOutPut objLog = C_LogOutPut.Instance;

    /// <summary>
    /// 接続オブジェクト
    /// </summary>
    private SqlConnection con;
    /// <summary>
    /// SQLServerのホスト名
    /// </summary>
    private string Server = "";
    /// <summary>
    /// データベース名
    /// </summary>
    private string Database = "";
    /// <summary>
    /// SQLServerのユーザー名略称
    /// </summary>
    private string User_Name = "";
    /// <summary>
    /// SQLServerのパスワード
    /// </summary>
    private string Password = "";
    /// <summary>
    /// 接続文字列
    /// </summary>
    private string constr = "";

    /// <summary>
    /// Returns false when server, database or user name is empty, or when Open throws; an empty
    /// password is still attempted.
    /// </summary>
    public bool Connect()
    {
      bool ret = true;
      string error = "";
      ReadIni();
      if (Server == "" || Database == "" || User_Name == "")
      {
        ret = false;
      }
      else
      {
        // Integrated Security=false makes SqlClient use SQL Server authentication with the User ID and
        // Password given here.
        constr = "Server=" + Server + ";Database=" + Database + ";Integrated Security=false;User ID=" + User_Name + ";Password=" + Password;
        try
        {
          con = new SqlConnection(constr);
          con.Open();
        }
        catch (System.Exception e)
        {
          error = e.Message;
          ret = false;
        }
      }

      return ret;
    }

    public void Close()
    {
      // Needs the connection created by a successful Connect.
      con.Close();
      con = null;
    }

    /// <summary>
    /// Returns an open reader on the shared connection, or null when the command fails; the caller
    /// must close the reader before running another command.
    /// </summary>
    public SqlDataReader SelectSQL(String strSQL, params SqlParameter[] parameters)
    {
      //SelectSQL文で指定した条件でレコードを取得するメソッド
      //strSQL SQL文

      SqlDataReader dr = null;
      SqlCommand cmd = null;                       //SQLを実行するためのオブジェクト
      try
      {
        cmd = new SqlCommand(strSQL, con);                     //Queryによって定義されたデータ・ソース・レコードからDataReader オブジェクトを構築する
        cmd.Parameters.AddRange(parameters);
        dr = cmd.ExecuteReader();                      //Commandクラスのメソッド(SqlDataReader型)
        cmd.Dispose();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
        return null;                  //トラップしたエラーによって弾かれたかどうかを回りに知らせるため
      }
      return dr;                          //SelectSQLメソッドの結果を戻す
    }
    /// <summary>
    /// SQLServer接続情報取得メソッド
    /// </summary>
    private void ReadIni()
    {
      // Every setting defaults to an empty string when the key is missing.
      C_INIFileClass ini = new C_INIFileClass(objDM.CDir + "\\HS.INI");
      Server = ini.getKeystrValue("HANBAI", "Server", "");								// サーバーホスト名
      Database = ini.getKeystrValue("HANBAI", "Database", "");						// データベース名
      User_Name = ini.getKeystrValue("HANBAI", "User_Name", "");					// SQLServerのユーザー名略称
      Password = ini.getKeystrValue("HANBAI", "Password", "");						// SQLServerのパスワード
      ini = null;

      // 現在のデータパス
      string dbStr = objDM.HbOdds.strCurrentDataPath;
      // The configured database is replaced with objDM.HbOdds.strCurrentDatabase when there is no
      // current data path or when IniDaijinAutoLogin is 0.
      if (dbStr == null || objDM.IniDaijinAutoLogin == 0)
      {
        Database = objDM.HbOdds.strCurrentDatabase;
      }
    }
  }
}
