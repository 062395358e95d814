/*
 * Reads and writes key=value entries in a Shift_JIS INI file, reloading the whole file on every
 * call and caching nothing. FindKey locates the section header and key line.
 * GetPrivateProfileString copies the trimmed, unquoted value or a default into a StringBuilder.
 * WritePrivateProfileString replaces, deletes or inserts a line and rewrites the whole file. The
 * instance methods supply the stored path and turn empty results into caller defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public class C_INIFileClass
{
    /// <summary>
    /// Path used by every read and write; the file need not exist, since reads then return defaults
    /// and the first write creates it.
    /// </summary>
    private string strINIFileName;

    // kernel32 の GetPrivateProfileString / WritePrivateProfileString と同じ働きをする読み書き
    // （Shift_JIS、セクション名・キー名は大文字小文字を区別しない、値の前後の空白と引用符は除く）
    private static uint GetPrivateProfileString(
      string lpApplicationName ,
      string lpEntryName ,
      string lpDefault ,
      StringBuilder lpReturnedString ,
      uint nSize ,
      string lpFileName)
    {
        lpReturnedString.Length = 0;
        string[] lines = File.Exists( lpFileName ) ? File.ReadAllLines( lpFileName , Encoding.GetEncoding( "shift_jis" ) ) : new string[ 0 ];
        int keyLine = FindKey( lines , lpApplicationName , lpEntryName , out int sectionLine );
        string value = lpDefault ?? "";
        if ( keyLine >= 0 )
        {
            // The value is everything after the first '=', so "a = x=y" yields "x=y"; a pair of
            // matching quotes around it is removed, but "'abc\"" stays as is.
            value = lines[ keyLine ].Substring( lines[ keyLine ].IndexOf( '=' ) + 1 ).Trim();
            if ( value.Length >= 2 && ( value[ 0 ] == '"' || value[ 0 ] == '\'' ) && value[ value.Length - 1 ] == value[ 0 ] )
                value = value.Substring( 1 , value.Length - 2 );
        }
        // Keeps at most nSize-1 characters; with the 1024 capacity used below, a 2000-character
        // value comes back as 1023 characters.
        lpReturnedString.Append( value.Length < nSize ? value : value.Substring( 0 , ( int )nSize - 1 ) );
        return ( uint )lpReturnedString.Length;
    }

    public static uint WritePrivateProfileString(
      string lpAppName ,
      string lpKeyName ,
      string lpString ,
      string lpFileName)
    {
        Encoding sjis = Encoding.GetEncoding( "shift_jis" );
        List<string> lines = File.Exists( lpFileName ) ? new List<string>( File.ReadAllLines( lpFileName , sjis ) ) : new List<string>();
        // FindKey re-enables matching at every header with the same name, so the first matching
        // key in any duplicate section is the one edited.
        int keyLine = FindKey( lines.ToArray() , lpAppName , lpKeyName , out int sectionLine );
        // A null value deletes the key line; a null value for a missing key changes nothing, but
        // the file is still rewritten (and created if absent). The method returns 1 in every case.
        if ( keyLine >= 0 && lpString == null )
            lines.RemoveAt( keyLine );
        else if ( keyLine >= 0 )
            lines[ keyLine ] = lpKeyName + "=" + lpString;
        else if ( lpString != null )
        {
            if ( sectionLine < 0 )
            {
                // A missing section is appended as a new header at the end of the file.
                lines.Add( "[" + lpAppName + "]" );
                sectionLine = lines.Count - 1;
            }
            // セクションの最後のキーの次に追加する
            int at = sectionLine + 1;
            // Walk to the next header, then step back over blank lines. For a header at 3, keys at
            // 4-5, a blank at 6 and the next header at 7, the key is inserted at 6, directly after
            // the last key.
            while ( at < lines.Count && !lines[ at ].TrimStart().StartsWith( "[" ) )
                at++;
            while ( at > sectionLine + 1 && lines[ at - 1 ].Trim() == "" )
                at--;
            lines.Insert( at , lpKeyName + "=" + lpString );
        }
        File.WriteAllLines( lpFileName , lines , sjis );
        return 1;
    }

    // キーの行番号（無ければ -1）。sectionLine はセクション見出しの行番号（無ければ -1）
    private static int FindKey( string[] lines , string section , string key , out int sectionLine )
    {
        sectionLine = -1;
        bool inSection = false;
        for ( int i = 0 ; i < lines.Length ; i++ )
        {
            string line = lines[ i ].Trim();
            // Lines before any header never match, because inSection starts false.
            if ( line.StartsWith( "[" ) && line.EndsWith( "]" ) )
            {
                inSection = string.Equals( line.Substring( 1 , line.Length - 2 ).Trim() , section , StringComparison.OrdinalIgnoreCase );
                if ( inSection && sectionLine < 0 )
                    sectionLine = i;
            }
            else if ( inSection && line.IndexOf( '=' ) > 0
                      && string.Equals( line.Substring( 0 , line.IndexOf( '=' ) ).Trim() , key , StringComparison.OrdinalIgnoreCase ) )
            {
                return i;
            }
        }
        return -1;
    }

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

        // A missing key and a key stored with an empty value both give strDef.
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

            // Non-numeric or out-of-range text such as "12a" or "99999999999" gives intDef.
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

        // Passing a null strValue removes the key instead of writing it.
        WritePrivateProfileString( strSectionName ,
                                   strKeyName ,
                                   strValue ,
                                   strINIFileName );

        strdata = lpReturnedString.ToString();


    }
}
