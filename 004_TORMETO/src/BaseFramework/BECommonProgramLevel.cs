/*
 * Models a program level. The integer Level is also exposed as the IEntityId Id, alongside a name,
 * an update time and a list of per-level permissions. Name rules are exposed as a static check
 * that callers can run on raw input. The instance Validate reuses that check in throwing mode and
 * turns a caught TormetoBEException into a stored message. GetInvalidMessage returns the message
 * stored by the last failed Validate, or an empty string if none has failed.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// 処理レベルを表すクラス。
	/// </summary>
	[Serializable]
	public class BECommonProgramLevel : BusinessEntityBase, IBusinessEntityBase, IMasterEntity, IMasterIntId, IEntityId, IEntityUpdateTime
	{
		#region const
		public const string EntityName = "処理レベル";
		public const string LockName = "ProgramLevel";
		/// <summary>
		/// 処理レベル名の規定の最大長
		/// </summary>
		public const int NameLength = 20;
	
		/// <summary>
		/// 処理レベル名
		/// </summary>
		public const string NameCaption = "レベル名";
		#endregion

		#region private field
		/// <summary>無効メッセージ</summary>
		private string m_InvalidMessage = String.Empty;
		#endregion

		public BECommonProgramLevel()
		{
			// Perms starts as an empty list, so callers can add to it right away. The setter can
			// still replace it.
			Perms = new List<BECommonProgramLevelPerm>();
		}

		/// <summary>
		/// 処理レベルのレベルを表すプロパティ
		/// </summary>
		/// <remarks>
		/// DB上の識別子
		/// </remarks>
		public int Level
		{
			get;
			set;
		}

		/// <summary>
		/// 処理レベルの名称
		/// </summary>
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// 更新日時
		/// </summary>
		public DateTime UpdateTime
		{
			get;
			set;
		}

		/// <summary>
		/// レベル毎の権限を表すBECommonProgramLevelPermのリスト
		/// </summary>
		public List<BECommonProgramLevelPerm> Perms
		{
			get;
			set;
		}

		/// <summary>
		/// Id and Level are the same value under two names.
		/// </summary>
		int IEntityId.Id
		{
			get { return Level; }
			set { Level = value; }
		}

		string IMasterEntity.DisplayEntity
		{
			get { return EntityName; }
		}
		#region method

		/// <summary>
		/// 名称の入力チェック
		/// </summary>
		/// <param name="name">入力値</param>
		/// <param name="throwOnError">エラー時に例外を送出するかどうか</param>
		/// <param name="tag">例外に設定する値</param>
		/// <returns>成功時true, それ以外false</returns>
		public static bool ValidateName(string name, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(
				throwOnError, () =>
				{
					// The checks run in order: null, then at most NameLength (20), then non-empty.
					// A 20-character name passes and a 21-character name fails.
					EntityValidator.CheckNull(name, NameCaption, tag);
					EntityValidator.CheckLength(name, NameLength, NameCaption, tag);
					EntityValidator.CheckEmpty(name, NameCaption, tag);
				});
		}

		/// <summary>
		/// 有効かチェックする
		/// </summary>
		/// <returns>成功時true, それ以外false</returns>
		public bool Validate()
		{
			StringBuilder sbErrorMessage = new StringBuilder();

			// 名称
			try
			{
				// Passing true makes a failed check throw, which the catch below turns into
				// message text. The name itself is passed as the tag.
				BECommonProgramLevel.ValidateName(this.Name, true, this.Name);
			}
			catch (TormetoBEException ex)
			{
				// Only TormetoBEException is caught. Any other exception type leaves Validate.
				sbErrorMessage.AppendLine(ex.Message);
			}

			// Any text in the builder means the name check failed.
			if (0 < sbErrorMessage.Length)
			{
				// The message is stored only on failure and not cleared on success, so
				// GetInvalidMessage keeps the last failure's text.
				m_InvalidMessage = sbErrorMessage.ToString();
				return false;
			}

			return true;
		}

		/// <summary>
		/// 入力チェックの結果を取得する
		/// </summary>
		/// <returns>次の処理で発生したエラー内容</returns>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}
		#endregion
	}
}
