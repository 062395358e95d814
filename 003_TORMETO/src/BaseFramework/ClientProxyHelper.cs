/*
 * Converts call arguments and results to bytes for client proxies in two ways: the first pair
 * packs a whole object array with BinaryFormatter, while the "2" methods serialize each argument
 * separately with the EntitySerializerFactory serializer and tag it with its runtime type in an
 * OperationParameter. The exception helpers wrap WCF communication failures in TormetoCPException
 * and rethrow exceptions the server sent back in serialized form.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;

using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// クライアントProxy用ヘルパクラス
	/// </summary>
	public static class ClientProxyHelper
	{
		/// <summary>
		/// パラメータの直列化
		/// </summary>
		/// <param name="parameters">パラメータ群</param>
		/// <returns>パラメータ群を直列化したデータ</returns>
		public static byte[] SerializeParameters(params object[] parameters)
		{
			var bytes = null as byte[];

			var formatter = new BinaryFormatter();
			using (var stream = new MemoryStream())
			{
				// The whole params array is serialized as a single object[] graph; the stream is
				// rewound before its bytes are copied into the returned buffer.
				formatter.Serialize(stream, parameters);
				stream.Position = 0L;
				bytes = new byte[stream.Length];
				stream.Read(bytes, 0, bytes.Length);
			}

			return bytes;
		}

		/// <summary>
		/// 処理結果の復元
		/// </summary>
		/// <param name="result">処理結果を直列化したデータ</param>
		/// <returns>処理結果</returns>
		public static object DeserializeResult(byte[] result)
		{
			var formatter = new BinaryFormatter();
			using (var stream = new MemoryStream())
			{
				stream.Write(result, 0, result.Length);
				// Writing leaves the position at the end, so it is reset to 0 before
				// deserializing.
				stream.Position = 0L;
				var value = formatter.Deserialize(stream);

				return value;
			}
		}

		/// <summary>
		/// パラメータの直列化
		/// </summary>
		/// <param name="parameters">パラメータ群</param>
		/// <returns>パラメータ群を直列化したデータ</returns>
		public static OperationParameter[] SerializeParameters2(params object[] parameters)
		{
			var serializer = EntitySerializerFactory.Create();
			var array = new OperationParameter[parameters.Length];

			var index = 0;
			foreach (var param in parameters)
			{
				// Null arguments stay null in the same slot, keeping indexes aligned; for example
				// ("a", null, 5) gives entries typed String, null and Int32.
				if (param != null)
				{
					var type = param.GetType();
					var bytes = serializer.Serialize(type, param);

					array[index++] = new OperationParameter {Type = type, Value = bytes};
				}
				else
				{
					array[index++] = null;
				}
			}

			return array;
		}

		/// <summary>
		/// 処理結果の復元
		/// </summary>
		/// <typeparam name="T">処理結果の型</typeparam>
		/// <param name="result">処理結果を直列化したデータ></param>
		/// <returns>処理結果</returns>
		public static T DeserializeResult2<T>(OperationParameter result)
		{
			if (result == null)
			{
				// A null parameter yields default(T), such as null for a class or 0 for int;
				// otherwise the bytes are read as typeof(T), not as the Type stored in the
				// parameter.
				return (T) default;
			}
			return (T) EntitySerializerFactory.Create().Deserialize(typeof(T), result.Value);
		}

		/// <summary>
		/// WCFサービス呼出し時の依頼先回線からの通信例外を通知する
		/// </summary>
		public static void ThrowWebAccessException(Exception ex)
		{
			throw new TormetoCPException("WCFサービス呼び出し中にエラーが発生しました。", ex);
		}

		/// <summary>
		/// サーバ処理中の例外を再スローする。
		/// </summary>
		public static void ThrowBusinessLogicException(byte[] ex)
		{
			if(ex == null) return;

			// If the bytes do not deserialize to an Exception, as yields null, and throw null
			// raises a NullReferenceException instead.
			throw (DeserializeResult(ex) as Exception);
		}

		/// <summary>
		/// サーバ処理中の例外を再スローする。
		/// </summary>
		public static void ThrowBusinessLogicException2<T>(OperationParameter ex) where T : Exception
		{
			if(ex == null) return;

			throw DeserializeResult2<T>(ex);
		}
	}
}
