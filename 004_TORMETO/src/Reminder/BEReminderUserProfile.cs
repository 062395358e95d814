/*
 * Keeps a user's reminder view state: the last task update time and last activity create time they
 * checked, and their chosen activity filter. It converts this state to and from XML through
 * IntegrationHelper.
 */
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダーユーザープロファイル
    /// </summary>
    [Serializable]
    public class BEReminderUserProfile
    {
        /// <summary>
        /// プロファイルデータのキー値
        /// </summary>
        public const string ProfileKey = "UserProfile";

        /// <summary>
        /// 最終確認したユーザータスクの更新日時
        /// </summary>
        public DateTime LastCheckTaskUpdateTime { get; set; }

        /// <summary>
        /// 最終確認したアクティビティの作成日時
        /// </summary>
        public DateTime LastCheckActivityCreateTime { get; set; }

        /// <summary>
        /// 対象のアクティビティのフィルター種類
        /// </summary>
        public ReminderActivityFilterType ActivityFilterType { get; set; }

        /// <summary>
        /// XML文字列からタスクユーザープロファイルへ変換する。
        /// </summary>
        /// <param name="xml">XML形式文字列</param>
        /// <returns>変換したタスクユーザープロファイル</returns>
        public static BEReminderUserProfile FromXml(string xml)
        {
            // Null or empty input returns null rather than a default profile, so callers must
            // handle a missing profile.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            return IntegrationHelper.DeserializeFromXml<BEReminderUserProfile>(xml);
        }

        /// <summary>
        /// タスクユーザープロファイルからXML文字列へ変換する。
        /// </summary>
        /// <returns>XML形式文字列</returns>
        public string ToXml()
        {
            // Serializes the whole object, so all three public properties go into the XML.
            return IntegrationHelper.SerializeToXml(this);
        }
    }

}
