/*
 * One bank or branch entry from BankDictionary: code, name, kana, Index (BankDictionary sets 0 for
 * banks, 1 for branches) and Type. ToString lays these out as one fixed-width line whose widths
 * depend on Type.
 */
using System;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 銀行情報項目を表すクラス
    /// </summary>
    public sealed class BankItem
    {
        private int m_Index;
        private string m_Code;
        private string m_Name;
        private string m_Kana;

        internal BankItem() { }

        /// <summary>
        /// 編集区分を取得します。
        /// </summary>
        public int Index
        {
            get { return m_Index; }
            internal set { m_Index = value; }
        }

        /// <summary>
        /// 金融機関コード、または支店コードを取得します。
        /// </summary>
        public string Code
        {
            get { return m_Code; }
            internal set { m_Code = value; }
        }

        /// <summary>
        /// 金融機関名、または支店名を取得します。
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            internal set { m_Name = value; }
        }

        /// <summary>
        /// 金融機関名カナ、または支店名カナを取得します。
        /// </summary>
        public string Kana
        {
            get { return m_Kana; }
            internal set { m_Kana = value; }
        }

        /// <summary>
        /// Internal only: BankDictionary sets it on each item it builds, and here it is read only
        /// by ToString.
        /// </summary>
        private BankItemType m_Type;
        /// <summary>
        /// 金融機関か支店かの種別を取得、または設定します。
        /// </summary>
        internal BankItemType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }


        /// <summary>
        /// <see cref="DictionaryTools.BankItem" />オブジェクトの値を文字列に変換しま
        /// す。
        /// </summary>
        public override string ToString()
        {
            //----------------------------------
            // 銀行名称と支店名称の項目長が異なるため、それぞれの設定値を変更するよう
            // フラグ管理する。
            //----------------------------------
            int nameLengte = (this.Type == BankItemType.Bank) ? 26 : 30;
            // Bank names are cut to 20 by GetStartSubString and padded to 21 (26 − 5); branch
            // names are cut to 24 and padded to 25.
            int nameLentgh = (this.Type == BankItemType.Bank) ? 20 : 24;
            //----------------------------------
            var _Cod = Code.Trim();
            var _Name = Name.Trim().GetStartSubString(nameLentgh);
            var _Kana = Kana.Trim();

            int _CodLen = _Cod.Length;
            int _NameLen = _Name.GetStringLength();

            StringBuilder _Builder = new StringBuilder();
            // Pads the code to 5 characters: "0005" gets one space, "007" gets two.
            _Builder.Append(_Cod + new string(' ', 5 - _CodLen));
            // Padding is computed from the GetStringLength result for the cut name, not from its
            // char count.
            _Builder.Append(_Name + new string(' ', nameLengte - 5 - _NameLen));
            _Builder.Append(_Kana);

            return _Builder.ToString();

        }
    }
}
