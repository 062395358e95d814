/*
 * Reads a BEAutoBackupTaskCondition back from an XML file through XmlSerializer, which fills the
 * public read/write properties. FromFile opens the file read-only inside
 * Tool.ActionWithAggregatedException. It turns both an XML read failure and a
 * TormetoFileIOException from that call into a TormetoException with the same message.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// コマンドライン引数から、
    /// ツールを実行するための条件を作成する
    /// </summary>
	[System.SerializableAttribute()]
    public class BEAutoBackupTaskCondition : IAutoBackupOrderUserEntity
    {
        #region プロパティ -------------------------------------------------------------------
        public bool AuthCodeEnabled { get; set; }
        public string AuthCode { get; set; }

        public int WorkId { get; set; }

        public int JobId { get; set; }
        public bool UserInteractive { get; set; }
        public string ChannelName { get; set; }
        public string TaskProgressKey { get; set; }
        #endregion -------------------------------------------------------------------

        #region デシリアライズ -------------------------------------------------------------------
        public static BEAutoBackupTaskCondition FromFile(string fileName)
        {
            BEAutoBackupTaskCondition condition = null;
            // An XML failure is stored here rather than thrown inside the delegate, and is
            // rethrown only after the helper call has returned.
            Exception exception = null;

            try
            {
                Tool.ActionWithAggregatedException(delegate()
                {
                    try
                    {
                        using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(BEAutoBackupTaskCondition));
                            // XmlSerializer reports malformed or mismatched XML as
                            // InvalidOperationException, which the catch below records.
                            condition = serializer.Deserialize(fs) as BEAutoBackupTaskCondition;
                        }
                    }
                    catch (InvalidOperationException ex)
                    {
                        exception = new TormetoException("自動バックアップ実行条件の取得に失敗しました。", ex);
                    }
                });
            }
            catch (TormetoFileIOException ex)
            {
                // The original exception stays as the inner exception, so the file error is still
                // visible to the caller.
                throw new TormetoException("自動バックアップ実行条件の取得に失敗しました。", ex);
            }

            if (exception != null)
            {
                throw exception;
            }

            return condition;
        }
        #endregion -------------------------------------------------------------------
    }
}
