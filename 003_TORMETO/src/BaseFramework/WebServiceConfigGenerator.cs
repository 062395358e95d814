/*
 * Writes WCF configuration files for a service facade: a host file with the service, its
 * endpoints, bindings and behaviour, and a client file with matching bindings and one client
 * endpoint. Both generators use the base URL set in the constructor. When the path is missing,
 * each first creates a bare <configuration> file through CreateConfig, then loads it, rewrites the
 * system.serviceModel content and saves it to the same path. The debug flag adds ws, basic and mex
 * endpoints with their bindings, and it turns on metadata over HTTP GET and exception details in
 * faults. Without that flag the host exposes only the binary custom-binding endpoint at 'bin'.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Holds only the normalised base URL; each generator call loads, rewrites and saves its file
    /// on its own, so the two can be called in either order.
    /// </summary>
    public class WebServiceConfigGenerator
    {
        /// <summary>
        /// Absolute URI of the service, always ending in '/', so relative names such as 'bin/' can
        /// be appended directly.
        /// </summary>
        private string m_ServiceUrl;

        /// <summary>
        /// WebService の設定ファイルを生成するクラスのオブジェクトを初期化します。
        /// </summary>
        /// <param name="serviceUrl">WebServiceのURL※</param>
        public WebServiceConfigGenerator(string serviceUrl) : this(new Uri(serviceUrl)) { }

        /// <summary>
        /// WebService の設定ファイルを生成するクラスのオブジェクトを初期化します。
        /// </summary>
        /// <param name="serviceUri">WebServiceのURL※</param>
        public WebServiceConfigGenerator(Uri serviceUri)
        {
            // The string constructor reaches here through new Uri, which throws for a null,
            // malformed or relative URL string.
            m_ServiceUrl = serviceUri.AbsoluteUri;
            if (!m_ServiceUrl.EndsWith("/"))
            {
                m_ServiceUrl += "/";
            }
        }

        /// <summary>
        /// WebServiceのホスト設定ファイルを生成します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="debugMode">デバッグ・モードならTrue</param>
        public void GenerateHostConfig(string filePath, bool debugMode)
        {
            XmlDocument doc = new XmlDocument();

            // A missing file is created first, so the Load below always finds a file to read.
            if (!File.Exists(filePath))
            {
                CreateConfig(filePath);
            }

            // An existing file is loaded as it stands and must have a <configuration> root;
            // RemoveAll below then drops all of its children and attributes.
            doc.Load(filePath);

            // configurationセクションを取得
            XmlElement cfg = doc["configuration"];

            // すべての子ノードを削除
            cfg.RemoveAll();

            // system.serviceModelセクションを追加
            XmlNode serviceModel = cfg.AppendChild(doc.CreateElement("system.serviceModel"));

            // serviceセクションを追加
            XmlNode elementService = serviceModel.
                AppendChild(doc.CreateElement("services")).
                AppendChild(doc.CreateElement("service"));
            // The service name and the contract attributes below are type names that the WCF host
            // resolves when it reads this file.
            elementService.Attributes.Append(doc.CreateAttribute("name")).Value = "TORMETO.BaseFramework.ServiceFacade";
            // Links this service to the behaviour named 'ServiceFacadeBehavior', written near the
            // end of this method; the two strings must stay identical.
            elementService.Attributes.Append(doc.CreateAttribute("behaviorConfiguration")).Value = "ServiceFacadeBehavior";

            // baseaddressesセクションを追加
            elementService.
                AppendChild(doc.CreateElement("host")).
                AppendChild(doc.CreateElement("baseAddresses")).
                AppendChild(doc.CreateElement("add")).
                Attributes.Append(doc.CreateAttribute("baseAddress")).Value = m_ServiceUrl;

            // バイナリ形式のendpointを追加
            XmlNode elementEndPoint = elementService.AppendChild(doc.CreateElement("endpoint"));
            // 'bin' is relative to the base address above, and its bindingConfiguration must equal
            // the name of the custom binding created below.
            elementEndPoint.Attributes.Append(doc.CreateAttribute("address")).Value = "bin";
            elementEndPoint.Attributes.Append(doc.CreateAttribute("binding")).Value = "customBinding";
            elementEndPoint.Attributes.Append(doc.CreateAttribute("bindingConfiguration")).Value = "binaryMessageHttpBindingConfig";
            elementEndPoint.Attributes.Append(doc.CreateAttribute("contract")).Value = "TORMETO.BaseFramework.IServiceFacade";
            //デバッグの場合 //ws
            if (debugMode == true)
            {
                // No bindingConfiguration is set, so this endpoint uses wsHttpBinding defaults;
                // the host file defines no named ws binding.
                XmlNode elementEndPointWs = elementService.AppendChild(doc.CreateElement("endpoint"));
                elementEndPointWs.Attributes.Append(doc.CreateAttribute("address")).Value = "ws";
                elementEndPointWs.Attributes.Append(doc.CreateAttribute("binding")).Value = "wsHttpBinding";
                elementEndPointWs.Attributes.Append(doc.CreateAttribute("contract")).Value = "TORMETO.BaseFramework.IServiceFacade";
            }

            //デバッグの場合 //basic
            if (debugMode == true)
            {
                // basicHttpBindingConfig is written below in both modes, but only this debug
                // endpoint refers to it.
                XmlNode elementEndPointBasic = elementService.AppendChild(doc.CreateElement("endpoint"));
                elementEndPointBasic.Attributes.Append(doc.CreateAttribute("address")).Value = "basic";
                elementEndPointBasic.Attributes.Append(doc.CreateAttribute("binding")).Value = "basicHttpBinding";
                elementEndPointBasic.Attributes.Append(doc.CreateAttribute("bindingConfiguration")).Value = "basicHttpBindingConfig";
                elementEndPointBasic.Attributes.Append(doc.CreateAttribute("contract")).Value = "TORMETO.BaseFramework.IServiceFacade";
            }

            //デバッグの場合 //mexHttpBinding
            if (debugMode == true)
            {
                //・mex に対するWSDLを返すことが可能なエンドポイント addressは「mex」
                XmlNode elementEndPointMex = elementService.AppendChild(doc.CreateElement("endpoint"));
                // Added only in debug mode; the serviceMetadata element in the behaviour below is
                // written in both modes, and only its httpGetEnabled value follows the flag.
                elementEndPointMex.Attributes.Append(doc.CreateAttribute("address")).Value = "mex";
                elementEndPointMex.Attributes.Append(doc.CreateAttribute("binding")).Value = "mexHttpBinding";
                elementEndPointMex.Attributes.Append(doc.CreateAttribute("contract")).Value = "IMetadataExchange";
            }

            // bindings要素を追加
            XmlNode bindings = serviceModel.AppendChild(doc.CreateElement("bindings"));


            XmlNode customBinding = bindings.
                AppendChild(doc.CreateElement("customBinding")).
                AppendChild(doc.CreateElement("binding"));
            // Must equal the bindingConfiguration value of the 'bin' endpoint, otherwise that
            // endpoint names a binding that does not exist.
            customBinding.Attributes.Append(doc.CreateAttribute("name")).Value = "binaryMessageHttpBindingConfig";
            //maxArrayLengthのクォータをInt32.MaxValueにして、大きな配列を扱えるようにする。
            customBinding.AppendChild(doc.CreateElement("binaryMessageEncoding")).
                AppendChild(doc.CreateElement("readerQuotas")).
                Attributes.Append(doc.CreateAttribute("maxArrayLength")).Value = Int32.MaxValue.ToString();


            //メッセージを利用するバインドで送受信できるメッセージの最大長をInt32.MaxValueにして、
            //大きなメッセージを扱えるようにする。
            XmlNode httpTransport = customBinding.AppendChild(doc.CreateElement("httpTransport"));
            // The encoder element is appended before httpTransport because WCF requires the
            // transport element to be last in a custom binding.
            httpTransport.Attributes.Append(doc.CreateAttribute("maxBufferSize")).Value = Int32.MaxValue.ToString();
            httpTransport.Attributes.Append(doc.CreateAttribute("maxReceivedMessageSize")).Value = Int32.MaxValue.ToString();


            //maxArrayLengthのクォータをInt32.MaxValueにして、大きな配列を扱えるようにする。
            XmlNode basicHttpBinding = bindings.
                AppendChild(doc.CreateElement("basicHttpBinding")).
                AppendChild(doc.CreateElement("binding"));
            // Named to match the 'basic' endpoint; maxBufferSize and maxReceivedMessageSize are
            // set equal because buffered basicHttpBinding requires them to be the same.
            basicHttpBinding.Attributes.Append(doc.CreateAttribute("name")).Value = "basicHttpBindingConfig";
            basicHttpBinding.Attributes.Append(doc.CreateAttribute("maxBufferSize")).Value = Int32.MaxValue.ToString();
            basicHttpBinding.Attributes.Append(doc.CreateAttribute("maxReceivedMessageSize")).Value = Int32.MaxValue.ToString();
            basicHttpBinding.AppendChild(doc.CreateElement("readerQuotas")).
                Attributes.Append(doc.CreateAttribute("maxArrayLength")).Value = Int32.MaxValue.ToString();


            // behaviors要素を追加
            XmlNode behaviors = serviceModel.AppendChild(doc.CreateElement("behaviors"));
            XmlNode serviceBehaviors = behaviors.AppendChild(doc.CreateElement("serviceBehaviors"));
            XmlNode serviceBehavior = serviceBehaviors.AppendChild(doc.CreateElement("behavior"));
            // The name that the service's behaviorConfiguration attribute refers to.
            serviceBehavior.Attributes.Append(doc.CreateAttribute("name")).Value = "ServiceFacadeBehavior";
            // Both switches take the text 'true' or 'false' from debugMode, so without it the host
            // neither serves metadata over GET nor puts exception details in faults.
            serviceBehavior.AppendChild(doc.CreateElement("serviceMetadata")).
                Attributes.Append(doc.CreateAttribute("httpGetEnabled")).Value = (debugMode ? "true" : "false");
            serviceBehavior.AppendChild(doc.CreateElement("serviceDebug")).
                Attributes.Append(doc.CreateAttribute("includeExceptionDetailInFaults")).Value = (debugMode ? "true" : "false");

            // Overwrites the loaded file, so everything under <configuration> now comes from this
            // method.
            doc.Save(filePath);
        }

        /// <summary>
        /// WebServiceのクライアント設定ファイルを生成します。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="endpointBinding">エンドポイントバインディング</param>
        /// <param name="debugMode">デバッグ・モードならTrue</param>
        public void GenerateClientConfig(string filePath, string endpointBinding, bool debugMode)
        {
            XmlDocument doc = new XmlDocument();

            // The same create-then-load sequence as the host method, with the same need for a
            // <configuration> root in an existing file.
            if (!File.Exists(filePath))
            {
                CreateConfig(filePath);
            }

            doc.Load(filePath);

            // configurationセクションを取得
            XmlElement cfg = doc["configuration"];

            // 重複を避けるため、 Serviceのtagを削除。
            // [system.serviceModel] セクションを追加
            XmlNodeList nodes = (cfg.GetElementsByTagName("system.serviceModel"));
            // Unlike the host method, only system.serviceModel elements are removed, so other
            // sections of a client configuration are kept.
            for (int i = 0; i < nodes.Count; i++)
            {
                cfg.RemoveChild(nodes[i]);
            }

            // The new section is appended after whatever sections were kept.
            XmlNode serviceModel = cfg.AppendChild(doc.CreateElement("system.serviceModel"));

            // [bindings] セクションを追加
            XmlNode bindings = serviceModel.AppendChild(doc.CreateElement("bindings"));
            XmlNode customBinding = bindings.
                AppendChild(doc.CreateElement("customBinding")).
                AppendChild(doc.CreateElement("binding"));
            // The client uses its own binding names; the endpoint below must give the name of one
            // of these bindings as its bindingConfiguration.
            customBinding.Attributes.Append(doc.CreateAttribute("name")).Value = "BinaryMessageHttpBinding_IServiceFacade";
            customBinding.AppendChild(doc.CreateElement("binaryMessageEncoding")).
                AppendChild(doc.CreateElement("readerQuotas")).
                Attributes.Append(doc.CreateAttribute("maxArrayLength")).Value = Int32.MaxValue.ToString();
            //メッセージを利用するバインドで送受信できるメッセージの最大長をInt32.MaxValueにして、
            //大きなメッセージを扱えるようにする。
            XmlNode httpTransport = customBinding.AppendChild(doc.CreateElement("httpTransport"));
            httpTransport.Attributes.Append(doc.CreateAttribute("maxBufferSize")).Value = Int32.MaxValue.ToString();
            httpTransport.Attributes.Append(doc.CreateAttribute("maxReceivedMessageSize")).Value = Int32.MaxValue.ToString();

            //デバッグの場合 //wSHttpBinding
            if (debugMode == true)
            {
                // Written whenever debugMode is true, even if the endpoint below selects another
                // binding; it uses ordered reliable sessions and message security with Windows
                // credentials.
                XmlNode wsHttpBinding = bindings.
                    AppendChild(doc.CreateElement("wsHttpBinding")).
                    AppendChild(doc.CreateElement("binding"));
                wsHttpBinding.Attributes.Append(doc.CreateAttribute("name")).Value = "WSHttpBinding_IServiceFacade";
                wsHttpBinding.Attributes.Append(doc.CreateAttribute("maxReceivedMessageSize")).Value = Int32.MaxValue.ToString();
                wsHttpBinding.AppendChild(doc.CreateElement("readerQuotas")).
                    Attributes.Append(doc.CreateAttribute("maxArrayLength")).Value = Int32.MaxValue.ToString();
                wsHttpBinding.AppendChild(doc.CreateElement("reliableSession")).
                    Attributes.Append(doc.CreateAttribute("ordered")).Value = "true";
                XmlNode wsHttpBindingSecurity = wsHttpBinding.AppendChild(doc.CreateElement("security"));
                wsHttpBindingSecurity.Attributes.Append(doc.CreateAttribute("mode")).Value = "Message";
                wsHttpBindingSecurity.AppendChild(doc.CreateElement("transport")).
                    Attributes.Append(doc.CreateAttribute("clientCredentialType")).Value = "Windows";
                wsHttpBindingSecurity.AppendChild(doc.CreateElement("message")).
                    Attributes.Append(doc.CreateAttribute("clientCredentialType")).Value = "Windows";
            }

            //デバッグの場合 //basicHttpBinding
            if (debugMode == true)
            {
                XmlNode basicHttpBinding = bindings.
                    AppendChild(doc.CreateElement("basicHttpBinding")).
                    AppendChild(doc.CreateElement("binding"));
                // Has the same size limits as the host's basic binding, so both sides accept
                // messages of up to Int32.MaxValue bytes.
                basicHttpBinding.Attributes.Append(doc.CreateAttribute("name")).Value = "BasicHttpBinding_IServiceFacade";
                basicHttpBinding.Attributes.Append(doc.CreateAttribute("maxBufferSize")).Value = Int32.MaxValue.ToString();
                basicHttpBinding.Attributes.Append(doc.CreateAttribute("maxReceivedMessageSize")).Value = Int32.MaxValue.ToString();
                basicHttpBinding.AppendChild(doc.CreateElement("readerQuotas")).
                    Attributes.Append(doc.CreateAttribute("maxArrayLength")).Value = Int32.MaxValue.ToString();
            }

            // client要素を追加
            XmlNode client = serviceModel.AppendChild(doc.CreateElement("client"));
            // Exactly one client endpoint is written. endpointBinding is compared case-sensitively
            // with 'BasicHttpBinding' and 'WSHttpBinding' and is honoured only in debug mode; for
            // example ('WSHttpBinding', false) or any other text falls through to the binary
            // 'bin/' endpoint.
            XmlNode endpoint = client.AppendChild(doc.CreateElement("endpoint"));

            //デバッグの場合 //basicHttpBinding
            if (endpointBinding == "BasicHttpBinding" && debugMode != false)
            {
                endpoint.Attributes.Append(doc.CreateAttribute("address")).Value = m_ServiceUrl + "basic/";
                endpoint.Attributes.Append(doc.CreateAttribute("binding")).Value = "basicHttpBinding";
                endpoint.Attributes.Append(doc.CreateAttribute("bindingConfiguration")).Value = "BasicHttpBinding_IServiceFacade";
            }
            //デバッグの場合 //wsHttpBinding
            else if (endpointBinding == "WSHttpBinding" && debugMode != false)
            {
                endpoint.Attributes.Append(doc.CreateAttribute("address")).Value = m_ServiceUrl + "ws/";
                endpoint.Attributes.Append(doc.CreateAttribute("binding")).Value = "wsHttpBinding";
                endpoint.Attributes.Append(doc.CreateAttribute("bindingConfiguration")).Value = "WSHttpBinding_IServiceFacade";
            }
            else
            {
                // The binary custom binding is the only one that is also configured in non-debug
                // files, so this branch is the one every non-debug call takes.
                endpoint.Attributes.Append(doc.CreateAttribute("address")).Value = m_ServiceUrl + "bin/";
                endpoint.Attributes.Append(doc.CreateAttribute("binding")).Value = "customBinding";
                endpoint.Attributes.Append(doc.CreateAttribute("bindingConfiguration")).Value = "BinaryMessageHttpBinding_IServiceFacade";
            }

            // 'ServiceProxy.IServiceFacade' differs from the host's
            // 'TORMETO.BaseFramework.IServiceFacade' and is written for every binding choice.
            endpoint.Attributes.Append(doc.CreateAttribute("contract")).Value = "ServiceProxy.IServiceFacade";

            doc.Save(filePath);
        }

        /// <summary>
        /// 空の設定ファイルを作成します。
        /// </summary>
        /// <param name="fileName">ファイルパス</param>
        private static void CreateConfig(string fileName)
        {
            // Called only when the file does not exist; it writes the minimum the generators need:
            // an XML declaration and an empty <configuration> root in UTF-8.
            XmlTextWriter xw = null;
            try
            {
                xw = new XmlTextWriter(fileName, Encoding.UTF8);
                xw.WriteStartDocument();
                xw.WriteWhitespace(Environment.NewLine);
                xw.WriteStartElement("configuration");
                xw.WriteWhitespace(Environment.NewLine);
                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
            finally
            {
                if (xw != null)
                {
                    // Closing in finally releases the file even if a write throws, so the caller's
                    // Load can open it.
                    xw.Close();
                }
            }
        }
    }
}
