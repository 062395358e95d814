using System;
using System.Runtime.InteropServices;
using System.Text;


/// <summary>
/// Every call opens the file named at construction; a bare file name resolves to the Windows
/// directory.
/// </summary>
public class C_INIFileClass
{
    private string strINIFileName;

    [DllImport( "kernel32.dll" , EntryPoint = "GetPrivateProfileString" , CharSet = CharSet.Auto )]
    private static extern uint GetPrivateProfileString(
      string lpApplicationName ,
      string lpEntryName ,
      string lpDefault ,
      StringBuilder lpReturnedString ,
      uint nSize ,
      string lpFileName);

    [DllImport( "KERNEL32.DLL" , EntryPoint = "WritePrivateProfileString" )]
    public static extern uint WritePrivateProfileString(
      string lpAppName ,
      string lpKeyName ,
      string lpString ,
      string lpFileName);

    //コンストラクタ
    public C_INIFileClass( string strFileName )
    {
        this.strINIFileName = strFileName;
    }

    //デストラクタ
    ~C_INIFileClass()
    {
    }

    //文字列の取得
    public string getKeystrValue(
      string strSectionName ,
      string strKeyName, string strDef )
    {
        uint dwRet;
        string strValue;

        StringBuilder lpReturnedString =
                    new StringBuilder( 1024 );

        dwRet = GetPrivateProfileString(
                         strSectionName ,
                         strKeyName ,
                         null ,
                         lpReturnedString ,
                         ( uint )lpReturnedString.Capacity ,
                         strINIFileName );

        strValue = lpReturnedString.ToString();

        // An empty result covers both a missing key and a key set to an empty value, since no API
        // default is passed; both return strDef.
        if ( strValue.Equals("") )
        {
            return strDef;
        }
        else
        {
            return ( strValue) ;
        }
        
    }

    //数値の取得
    public int getKeyintValue( string strSectionName ,
      string strKeyName, int intDef )
    {
        uint dwRet;
        int intRetValue = 0;

        string strValue;

        StringBuilder lpReturnedString =
                   new StringBuilder( 1024 );

        dwRet = GetPrivateProfileString(
                         strSectionName ,
                         strKeyName ,
                         null ,
                         lpReturnedString ,
                         ( uint )lpReturnedString.Capacity ,
                         strINIFileName );


        strValue = lpReturnedString.ToString();

        if ( strValue.Equals("") )
        {
            return intDef;
        }
        else
        {

            // Text that is not a whole number or is outside Int32 range, such as "12a" or
            // "3000000000", gives intDef; "-5" parses.
            if ( Int32.TryParse( strValue , out intRetValue ) == false )
            {
                intRetValue = intDef;
            }


            return ( intRetValue ); 
                
        }
    }

    //INI FIleへの書き込み
    public void setKeyValue(
      string strSectionName ,
      string strKeyName ,
      string strValue)
    {
        uint dwRet;
        string strdata;

        StringBuilder lpReturnedString =
                     new StringBuilder( 1024 );

        dwRet = GetPrivateProfileString(
                         strSectionName ,
                         strKeyName ,
                         null ,
                         lpReturnedString ,
                         ( uint )lpReturnedString.Capacity ,
                         strINIFileName );

        // The key and section are created if absent; a null strValue removes the key.
        WritePrivateProfileString( strSectionName ,
                                   strKeyName ,
                                   strValue ,
                                   strINIFileName );

        strdata = lpReturnedString.ToString();


    }
}
