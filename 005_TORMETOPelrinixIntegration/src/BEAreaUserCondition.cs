/*
 * Holds the conditions for area-per-user data and offers the validation pair callers use: Validate
 * says whether the conditions pass, and GetInvalidMessage returns the text from the last check.
 * This class declares no condition fields, so Validate returns true on every call.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 地域(ユーザ)の条件情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEAreaUserCondition : BusinessEntityBase, IBusinessEntityBase
	{
		// メンバ
		private string m_InvalidMessage = string.Empty;    // バリデートNGメッセージ

		// コンストラクタ
		public BEAreaUserCondition()
		{
		}


		/// <summary>
		/// バリデートエラーメッセージを返します。
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		public string GetInvalidMessage()
		{
			// Nothing in this class assigns the field after its initializer, so the result is the
			// empty string.
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// バリデートを行います。
		/// </summary>
		/// <returns>バリデートの正誤</returns>
		public bool Validate()
		{
			//+++++++++++++++++++++++++++
			// PG埋め込み部(開始)
			//+++++++++++++++++++++++++++

			//+++++++++++++++++++++++++++
			// PG埋め込み部(終了)
			//+++++++++++++++++++++++++++
			return true;
		}


	}
}
