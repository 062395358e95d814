/*
 * Reads the XML file that holds the conditions for listing backup jobs for Windows task management
 * and deserializes it into this entity. It has a single string property. FromFile opens the file
 * read-only, deserializes it, and reports failures as TormetoException.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップ実行条件一覧の取得条件（Windowsタスク管理用）
    /// </summary>
    /// <remarks>
    /// この取得条件は、Windowsタスク管理以外の業務では、利用しないため、ビジネスプロパティのクラスとする
    /// </remarks>
    [Serializable]
    public class BEAutoBackupJobListTaskCondition : IAutoBackupOrderUserEntity
    {
        /// <summary>AppCenter認証コード</summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// ファイルから構築する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>構築したエンティティ</returns>
        public static BEAutoBackupJobListTaskCondition FromFile(string fileName)
        {
            // Stays null unless deserialization finishes. A root element that `as` cannot cast to
            // this type also leaves it null.
            BEAutoBackupJobListTaskCondition condition = null;

            // The parse failure is stored here rather than thrown inside the delegate, so it
            // leaves the ActionWithAggregatedException call unseen and is thrown once that call
            // has returned.
            Exception error = null;
            try
            {
                TORMETO.BaseFramework.Tool.ActionWithAggregatedException(delegate
                {
                    try
                    {
                        // FileMode.Open needs the file to exist already, and the using block
                        // closes the stream even when deserialization throws.
                        using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            XmlSerializer x = new XmlSerializer(typeof(BEAutoBackupJobListTaskCondition));
                            condition = x.Deserialize(stream) as BEAutoBackupJobListTaskCondition;
                        }
                    }
                    // Windowsタスク一覧取得条件の記述様式(xml)の記載が不正な場合は、下記例外が発生します。
                    // JP0066:Windowsタスク一覧取得条件の記述様式(xml)の記載不備はこちらの例外がスローされます。
                    catch (InvalidOperationException e)
                    {
                        // XmlSerializer.Deserialize throws InvalidOperationException for malformed
                        // XML, and the original exception is kept as the inner exception.
                        error = new TORMETO.BaseFramework.TormetoException("自動バックアップ実行条件一覧の取得条件の取得に失敗しました。", e);
                    }
                });
            }
            // JP0066:Windowsタスク一覧取得条件の記述様式(xml)が読み込み時に閉じられている場合はこちらの例外がスローされます。
            catch (TORMETO.BaseFramework.TormetoFileIOException ex)
            {
                // A TormetoFileIOException that propagates out of the call is rewrapped with the
                // same message as a parse failure.
                throw new TORMETO.BaseFramework.TormetoException("自動バックアップ実行条件一覧の取得条件の取得に失敗しました。", ex);
            }

            // A stored parse failure takes precedence over returning the possibly null condition.
            if (error != null)
                throw error;

            return condition;
        }
    }
}
