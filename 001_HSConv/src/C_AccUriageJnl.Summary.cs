using System.Windows.Forms;
using System.Security.Cryptography;


namespace HSConv
{
    /// <summary>
    /// 会計<->販売管理データ変換
    /// </summary>
    partial class C_AccUriageJnl
    {



    }
}
