/*
 * Client of the Android hub's import service. It sends the two GET requests of IAndroidImportClient
 * to the hub address named by the AndroidHubURL application setting, with the email and PIN in
 * the path, and reads the bare XML replies (a string array or a boolean, as the data contract
 * serializer writes them).
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization;

namespace DallaNex.Client.Common
{
    public class AndroidImportClient : IAndroidImportClient
    {
        /// <summary>
        /// Name of the application setting that holds the hub address, e.g. http://127.0.0.1:8731/.
        /// </summary>
        public const string HubUrlSettingName = "AndroidHubURL";

        private readonly string _HubUrl;

        public AndroidImportClient()
        {
            _HubUrl = ConfigurationManager.AppSettings.Get(HubUrlSettingName);
            if (string.IsNullOrEmpty(_HubUrl))
            {
                throw new ConfigurationErrorsException("The application setting " + HubUrlSettingName + " is missing.");
            }
        }

        #region IAndroidImportClient Members

        /// <summary>
        /// The task lines the hub keeps for the account.
        /// </summary>
        public IList<string> Import(string email, string pin)
        {
            return Get<List<string>>("Import", email, pin);
        }

        public bool Authentication(string email, string pin)
        {
            return Get<bool>("Authentication", email, pin);
        }

        #endregion

        /// <summary>
        /// GET {hub}/{operation}/{email}/{pin} and the reply read as a T.
        /// </summary>
        private T Get<T>(string operation, string email, string pin)
        {
            string url = _HubUrl.TrimEnd('/') + "/" + operation + "/" + Uri.EscapeDataString(email) + "/" + Uri.EscapeDataString(pin);
            using (var webClient = new WebClient())
            using (var stream = new MemoryStream(webClient.DownloadData(url)))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
