/*
 * Creates, uses and tears down an IntegrationBroker, placing it in its own application domain when
 * a profile setting asks for that. CreateBroker must run before CreateApplication; it reads the
 * setting, may build the domain, hooks assembly resolution once, then creates the broker remotely
 * or locally. CreateApplication forwards to the broker. ShutDown stops, disposes and unloads, then
 * clears both fields so CreateBroker can run again.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Policy;
using System.Xml.Serialization;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration {

	/// <summary>
	/// アプリケーション連携機能と通信を行うプロキシクラス
	/// </summary>
	internal class IntegrationBrokerProxy
    {
        //--------------------------------
        //メンバ変数
        //--------------------------------
		private AppDomain m_BrokerAppDomain;
		/// <summary>
		/// May be a proxy into m_BrokerAppDomain, which is non-null only when the separated domain
		/// is used.
		/// </summary>
		private IntegrationBroker m_IntegrationBroker;
		/// <summary>
		/// Static, so the handler is attached at most once across all instances.
		/// </summary>
		private static bool s_AssemblyResolveHandled = false;

        //--------------------------------
        //メンバ関数
        //--------------------------------
		private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			// Returning null leaves resolution to the runtime for other assemblies and for
			// generated XmlSerializers assemblies.
			if (!args.Name.StartsWith("TORMETO.ApplicationIntegration") ||
				args.Name.Contains(".XmlSerializers"))
				return null;

			try
			{
				// Reusing an already loaded assembly with the exact full name avoids loading a
				// second copy; enumeration errors are ignored.
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
					if (a.FullName == args.Name)
						return a;
			}
			catch
			{ }

			// The display name has the form "Name, Version=..., Culture=..."; its first part gives
			// the file, e.g. "TORMETO.ApplicationIntegration.Foo.dll".
			string[] asmname = args.Name.Split(',');

			// LoadFrom throws if the file is absent from the executing directory.
			return Assembly.LoadFrom(Path.Combine(IntegrationFactory.GetExecutingDirectory(),
				asmname[0].Trim() + ".dll"));
		}

		/// <summary>
		/// 連携ブローカーを独自アプリケーションドメインに作るべきかを判定
		/// </summary>
		/// <param name="appId">アプリケーション連携を行うアプリケーションID</param>
		private bool UseSeparatedAppDomain(string appId)
		{
			// The profile is keyed by the source application when one is set, otherwise by appId.
			string sourceAppId = IntegrationFactory.GetSourceAppId();
			if (string.IsNullOrEmpty(sourceAppId))
				sourceAppId = appId;

			bool ret = false;
			using (ProfileSettings p = ProfileSettings.CreateCommonProfile(sourceAppId))
			{
				// ret is false here, so a missing entry means no separated domain.
				ret = p.Sections["ApplicationIntegration"]
					.Entries["SeparatedAppDomain"].GetBool(ret);
			}
			return ret;
		}

		/// <summary>
		/// 独自アプリケーションドメインを作成する
		/// </summary>
		private void CreateAppDomain()
		{
			Assembly me = Assembly.GetExecutingAssembly();
			string appname = "IntegrationBrokerDomain";

			AppDomainSetup setup = new AppDomainSetup();
			setup.ApplicationName = appname;
			// The new domain probes this assembly's directory for dependencies.
			setup.ApplicationBase = Path.GetDirectoryName(me.Location);

			this.m_BrokerAppDomain = AppDomain.CreateDomain(appname, null, setup);

			const string Key = "APP_CONFIG_FILE";
			// Passing the config path on lets the broker domain read the same configuration file.
			string configPath = (string)AppDomain.CurrentDomain.GetData(Key);
			if (!string.IsNullOrEmpty(configPath))
				this.m_BrokerAppDomain.SetData(Key, configPath);
		}

		/// <summary>
		/// 連携ブローカーを生成する
		/// </summary>
		/// <param name="appId">アプリケーション連携を行うアプリケーションID</param>
		/// <param name="integratedProcessId">連携先のプロセスID</param>
		public void CreateBroker(string appId, int integratedProcessId)
		{
			// Repeated calls are no-ops while a broker exists.
			if (this.m_IntegrationBroker != null)
				return;

            if (UseSeparatedAppDomain(appId))
                CreateAppDomain();

			// The handler serves the current domain, where the broker proxy's types are resolved.
			if (!s_AssemblyResolveHandled)
			{
				AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
				s_AssemblyResolveHandled = true;
			}

			if (this.m_BrokerAppDomain!=null)
			{
				Type brokerType = typeof(IntegrationBroker);
				// The object array maps onto IntegrationBroker(appId, integratedProcessId); a
				// result of another type becomes null and is rejected below.
				m_IntegrationBroker =
                    this.m_BrokerAppDomain.CreateInstanceAndUnwrap(
						brokerType.Assembly.FullName, 
						brokerType.FullName, false,
                        BindingFlags.CreateInstance, null,
                        new object[] { appId, integratedProcessId }, 
						null, null) as IntegrationBroker;
			}
			else
				m_IntegrationBroker = new IntegrationBroker(appId, integratedProcessId);

			if (m_IntegrationBroker == null)
				throw new TormetoIntegratedException("アプリケーション連携ブローカーの作成に失敗しました。");
		}

		/// <summary>
		/// 連計ブローカーを使用してアプリケーションを作成する。
		/// </summary>
		/// <param name="regApp">作成するアプリケーションの基本情報</param>
		/// <returns>作成したアプリケーション</returns>
		public IIntegratedApplication CreateApplication(IntegrationFactory.RegApp regApp)
		{
			if (m_IntegrationBroker == null)
				throw new InvalidOperationException("アプリケーション連携ブローカーが作成されていません。");

			try
			{
				return m_IntegrationBroker.CreateApplication(regApp);
			}
			catch (System.Runtime.Remoting.RemotingException ex)
			{
				// A RemotingException means the cross-domain broker did not answer.
				throw new TormetoIntegratedException("アプリケーション連携ブローカーが応答しません。" +
					Environment.NewLine + ex.Message);
			}
		}

		/// <summary>
		/// 停止処理
		/// </summary>
		public void ShutDown()
		{
			try
			{
                // The inner finally unloads the domain even if ShutDown or Dispose throws; only
                // RemotingException is swallowed.
                try
                {
                    if (this.m_IntegrationBroker != null)
                    {
                        this.m_IntegrationBroker.ShutDown();
                        this.m_IntegrationBroker.Dispose();
                    }
                }
                catch (System.Runtime.Remoting.RemotingException)
                { }
                finally
                { 
                    if (m_BrokerAppDomain != null)
                        AppDomain.Unload(this.m_BrokerAppDomain);
                }
			}
			finally
			{
				// Fields are cleared whatever happened, so a later CreateBroker builds afresh.
				this.m_IntegrationBroker = null;
				this.m_BrokerAppDomain = null;
			}
		}
    }
}
