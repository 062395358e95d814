/*
 * Declares two interfaces with the same pair of members: BCtoHS takes file names and an ArrayList
 * of lines, and ParamCheck checks a numbered line by reference.
 */
using System.Collections;
using MSXML2;

namespace HSConv
{
     /// <summary>
     /// ＢＣ−ＨＳコンバートインターフェイス
     /// </summary>
    interface I_Conv
    {
        bool BCtoHS(string[] file, ArrayList line);
        bool ParamCheck(int lno, ref ArrayList line);
    }

    /// <summary>
    /// ＰＣＡ−ＨＳコンバートインターフェイス
    /// </summary>
    interface I_P_Conv
    {
        bool BCtoHS(string[] file, ArrayList line);
        bool ParamCheck(int lno, ref ArrayList line);
    }
}
