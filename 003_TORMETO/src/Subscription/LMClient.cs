/*
 * Sends license requests to a per-user agent process over a named pipe and turns the XML reply
 * into a BusinessResult. Every public request method goes through Execute. Execute finds the
 * current user's running agent through WMI or starts one, serializes the arguments to BOM-less
 * UTF-8 XML, and writes them NUL-terminated to a pipe named after the agent's process ID. It then
 * reads a NUL-terminated reply. The pipe name prefix and the timeout are read once, in the static
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TORMETO.Subscription
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Management;
	using System.Security.Principal;
	using System.Text;
	using System.Xml.Linq;
	using System.Xml.Serialization;
	using TORMETO.BaseFramework;
	using TORMETO.BaseFramework.Menu;

	/// <summary>
	/// ライセンス管理ツールへの問い合わせを行う静的クラスです。
	/// </summary>
	public static class LMClient
	{
		// パイプ名
		private static string PipeName { get; }
		// パイプタイムアウト
		private static int Timeout { get; }

		/// <summary>
		/// If the config file or one of its entries cannot be read here, every later use of the
		/// class throws TypeInitializationException.
		/// </summary>
		static LMClient()
		{
			BomlessUTF8 = new UTF8Encoding(false);
			using (var config = new ProfileSettings(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TORMETO.LM.Client.config")))
			{
				var entries = config.Sections["LicenseManager"].Entries;
				// PipeNameEncrypted defaults to true, so the name is decrypted unless the entry
				// says otherwise. A missing Timeout entry gives 0.
				var isEncrypted = entries["PipeNameEncrypted"].GetBool(true);
				var pipeNameEntry = entries["PipeName"];
				PipeName = isEncrypted ? pipeNameEntry.GetEncryptedString() : pipeNameEntry.GetString();
				Timeout = entries["Timeout"].GetInt(0);
			}
		}

		/// <summary>
		/// ライセンス情報取得要求
		/// </summary>
		public static BusinessResult<List<SubscriptionLicense>> FindLicense(FindLicenseMethodArgs args)
		{
			return Execute<FindLicenseMethodArgs, BusinessResult<List<SubscriptionLicense>>>(args);
		}

		/// <summary>
		/// ライセンスチケット登録要求
		/// </summary>
		public static BusinessResult RegisterTicket(RegisterTicketMethodArgs args)
		{
			return Execute<RegisterTicketMethodArgs, BusinessResult>(args);
		}

		/// <summary>
		/// ライセンスチケット検証要求
		/// </summary>
		public static BusinessResult ValidateTicket(ValidateTicketMethodArgs args)
		{
			return Execute<ValidateTicketMethodArgs, BusinessResult>(args);
		}

		/// <summary>
		/// ライセンスからの通知メッセージ件数取得要求
		/// </summary>
		public static BusinessResult<NotifyMessagesCount> GetNotifyMessagesCount(GetNotifyMessagesCountMethodArgs args)
		{
			return Execute<GetNotifyMessagesCountMethodArgs, BusinessResult<NotifyMessagesCount>>(args);
		}

		/// <summary>
		/// A TormetoException from starting the agent, and any exception from the exchange itself,
		/// are not thrown. Both come back as a new Result that carries only ErrorMessage.
		/// </summary>
		private static Result Execute<Args, Result>(Args args) where Args : class where Result : BusinessResult, new()
		{
			int processId;
			try
			{
				processId = StartAgentIfNotWorking();
			}
			catch (TormetoException ex)
			{
				return new Result
				{
					ErrorMessage = ex.Message,
				};
			}

			try
			{
				// The steps run as serialize, send and wait, parse, deserialize. A parse or
				// deserialize failure lands in the catch below, just like a pipe failure.
				return DeserializeFromXDocument<Result>(XDocument.Parse(SendRequest(SerializeToXML(args, BomlessUTF8), processId)));
			}
			catch (Exception ex)
			{
				return new Result
				{
					ErrorMessage = "ライセンス管理ツールへの問い合わせに失敗しました。" + Environment.NewLine + ex.Message,
				};
			}
		}

		private static string SendRequest(string requestText, int processId)
		{
			// The agent's process ID is appended to the pipe name, so a request reaches only the
			// agent found or started for this call.
			using (var pipe = new System.IO.Pipes.NamedPipeClientStream(PipeName + processId.ToString()))
			{
				// 待ち合わせ時間はコンフィグファイルで変更可能
				// タイムアウトで接続できなかった場合は例外が発生する
				pipe.Connect(Timeout);

				using (var writer = new BinaryWriter(pipe, BomlessUTF8))
				using (var reader = new BinaryReader(pipe, BomlessUTF8))
				{
					// リクエストを送信
					var bytes = BomlessUTF8.GetBytes(requestText + "\0");
					writer.Write(bytes, 0, bytes.Length);
					// レスポンスを受信
					return GetStringFromReader(reader);
				}
			}
		}
		private static string GetStringFromReader(BinaryReader reader)
		{
			var buffer = new List<char>();
			while (true)
			{
				// ReadChar decodes one UTF-8 character at a time. If the pipe closes before a NUL
				// arrives, it throws EndOfStreamException, which Execute reports as an error
				// message.
				char c = reader.ReadChar();
				if (c == '\0') break;
				buffer.Add(c);
			}
			return new string(buffer.ToArray());
		}

		private static int StartAgentIfNotWorking()
		{
			var lmProcessId = GetAgentProcessId();
			if (lmProcessId.HasValue)
				return (int)(uint)lmProcessId.Value;
			return StartAgent();
		}

		private static uint? GetAgentProcessId()
		{
			try
			{
				using (var searcher = new ManagementObjectSearcher(@"SELECT * FROM Win32_Process Where Name = 'TORMETO.LM.Agent.exe'"))
				using (ManagementObjectCollection objects = searcher.Get())
				{
					string processUser = WindowsIdentity.GetCurrent().Name;
					foreach (ManagementObject processObject in objects.OfType<ManagementObject>())
					{
						var argList = new[] { string.Empty, string.Empty };
						var ret = processObject.InvokeMethod("GetOwner", argList);
						if ((uint)ret == 0 && (argList[1] + @"\" + argList[0]) == processUser)
						{
							return processObject["ProcessId"] as uint?;
						}
					}
				}
				return null;
			}
			catch (Exception)
			{
				// Any WMI failure is treated as no agent running, so a new agent is started.
				return null;
			}
		}

		private static int StartAgent()
		{
			return StartLmProcess("Agent");
		}

		public static void StartManger(LMManagerCommandLineArgs arguments)
		{
			if (arguments == null)
				throw new ArgumentNullException(nameof(arguments));

			StartLmProcess("Manager", arguments.ToString());
		}

		private static int StartLmProcess(string name, string arguments = "")
		{
			var env = new ApplicationFinder();
			env.FindInstalledApplications();
			var lmApp = env.InstalledApplications.Find(x => x.AppId == "LM");

			if (lmApp == null)
				throw new TormetoException("ライセンス管理ツールのインストール情報が見つかりません。");

			var lmBinPath = lmApp.FindBinaryPath();

			var info = new System.Diagnostics.ProcessStartInfo
			{
				FileName = Path.Combine(lmBinPath, $"TORMETO.LM.{name}.exe"),
				WorkingDirectory = lmBinPath,
				Arguments = arguments,
			};

			// The process is started without waiting for it. SendRequest's Connect then waits up
			// to Timeout for the new agent's pipe to appear.
			var process = System.Diagnostics.Process.Start(info);
			return process.Id;
		}

		// BOM無しUTF8エンコーディング
		private static Encoding BomlessUTF8 { get; }

		// XMLデシリアライズ
		private static T DeserializeFromXDocument<T>(XDocument xDocument) where T : class
		{
			var serializer = new XmlSerializer(typeof(T));
			return (T)serializer.Deserialize(xDocument.CreateReader());
		}

		// XMLシリアライズ
		private static string SerializeToXML<T>(T entity, Encoding encoding) where T : class
		{
			using (var ms = new MemoryStream())
			using (var sw = new StreamWriter(ms, encoding))
			{
				// XML作成
				var serializer = new XmlSerializer(typeof(T));
				// Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
				// its default xsi and xsd namespace declarations.
				var namespaces = new XmlSerializerNamespaces();
				// B021対応: 名前空間を空にして出力する
				namespaces.Add(string.Empty, string.Empty);

				serializer.Serialize(sw, entity, namespaces);
				// Flush pushes buffered text into the stream before it is read. Because the
				// encoding writes no BOM, the decoded string starts directly with the XML
				// declaration.
				sw.Flush();
				return encoding.GetString(ms.ToArray());
			}
		}
	}
}
