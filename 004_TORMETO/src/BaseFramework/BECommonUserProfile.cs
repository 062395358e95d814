/*
 * Holds one stored user profile, keyed by user ID, data area and profile key, with the profile
 * body kept as XML text in UserProfile. ReadProfile and WriteProfile move that text between the
 * property and a file. Each refuses content that XmlDocument cannot parse and reports the listed
 * failures as false rather than as exceptions. Validate checks that the three keys are set and
 * stores any problems for GetInvalidMessage.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework
{
    /// <summary>ユーザープロフィール データ項目オブジェクト。</summary>
    [Serializable()]
    public class BECommonUserProfile : BusinessEntityBase, IBusinessEntityBase, IEntityUpdateTime
    {
        #region 列挙型

        /// <summary>
        /// ユーザー ID、データ領域の各キーを比較する際に任意の値にマッチすることを示す特殊な値定数。
        /// </summary>
        public const string Any = "*";

        /// <summary>
        /// データ領域単位を示す特殊な値定数。 
        /// </summary>
        public const string ByDataArea = "-";

        #endregion

        #region メンバー変数

        /// <summary>  不正プロパティメッセージ。</summary>
        private string m_InvalidMessage;

        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザーＩＤを取得／設定します。
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// データ領域を取得／設定します。
        /// </summary>
        public string DataArea { get; set; }

        /// <summary>
        /// プロファイルの識別キーを取得／設定します。
        /// </summary>
        public string ProfileKey { get; set; }

        /// <summary>
        /// ユーザープロファイルを取得／設定します。
        /// </summary>
        public string UserProfile { get; set; }

        /// <summary>
        /// 更新日時を取得／設定します。
        /// </summary>
        public DateTime UpdateTime { get; set; }

        #endregion

        #region メソッド

        /// <summary>指定されたパスからプロファイルを読み込みます。</summary>
        /// <returns>読み込みに成功した場合は true を、失敗した場合は false を返します。</returns>
        public bool ReadProfile(string filePath)
        {
            // A missing file returns false before any parsing is attempted.
            if (!File.Exists(filePath)) { return false; }

            var doc = new XmlDocument();
            // The document is loaded only to prove that the file parses; it is then discarded, and
            // the text is read again below. Only TormetoFileIOException is turned into false here.
            try { Tool.ActionWithAggregatedException(() => { doc.Load(filePath); }); }
            catch (TormetoFileIOException) { return false; }

            // UserProfile receives the raw file text as stored, not a re-serialized form of the
            // parsed document.
            this.UserProfile = File.ReadAllText(filePath);
            return true;
        }

        /// <summary>指定されたパスへプロファイルを書き込みます。</summary>
        /// <returns>書き込みに成功した場合は true を、失敗した場合は false を返します。</returns>
        public bool WriteProfile(string filePath)
        {
            // UserProfile is parsed before anything is written, so text that is not well-formed
            // XML returns false and the target file is left untouched.
            var doc = new XmlDocument();
            try { doc.LoadXml(this.UserProfile); }
            catch (XmlException) { return false; }

            // The save runs through SaveAtomic inside ActionWithAggregatedException. Both
            // XmlException and TormetoFileIOException are turned into false.
            try { Tool.ActionWithAggregatedException(() => { doc.SaveAtomic(filePath); }); }
            catch (XmlException) { return false; }
            catch (TormetoFileIOException)
            {
                // After a file I/O failure, the target path is deleted. Any error from that delete
                // is ignored, so the method still returns false.
                try { File.Delete(filePath); }
                catch { /* 何もしない */ }
                return false;
            }

            return true;
        }

        /// <summary>インスタンスの値を検証します。</summary> 
        /// <returns>妥当な場合は true を、妥当でない場合は false を返します。</returns>
        public bool Validate()
        {
            var message = new StringBuilder();
            // Reset to null, not empty, so after a passing call GetInvalidMessage returns null.
            // The distribution entity uses the empty string instead.
            m_InvalidMessage = null;

            // ユーザーＩＤ

            // null 許容性チェック
            if (string.IsNullOrEmpty(this.UserId)) { message.AppendLine("ユーザーIDに null または 空文字列を設定することはできません。"); }

            // データ領域

            // null 許容性チェック
            if (string.IsNullOrEmpty(this.DataArea)) { message.AppendLine("データ領域に null または 空文字列を設定することはできません。"); }

            // プロファイルの識別キー

            // null 許容性チェック
            if (string.IsNullOrEmpty(this.ProfileKey)) { message.AppendLine("プロファイルの識別キーに null または 空文字列を設定することはできません。"); }

            // エラーメッセージの作成
            if (0 < message.Length)
            {
                // The three key checks are independent, so the message holds one to three lines,
                // each naming a key that is null or empty.
                m_InvalidMessage = message.ToString();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>不正なプロパティが存在する場合、<see cref="Validate"/> の実行により設定される不正プロパティメッセージを取得します。</summary>
        /// <returns>不正プロパティメッセージ。</returns>
        public string GetInvalidMessage()
        {
            // Null before the first Validate call and after any call that passes.
            return this.m_InvalidMessage;
        }

        #endregion
    }
}
