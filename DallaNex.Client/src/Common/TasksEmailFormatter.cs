/*
 * Builds a mailto link with the recipient part left empty and the subject Task. The body holds the
 * given message, followed by a separator line, a localized note and a product address.
 */
using System.Text;
using NConstruct.Server.Common.Core;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Common {
    public class TasksEmailFormatter {
        #region Main public methods

        public string Format(string msg) {
            StringBuilder sb = new StringBuilder();
            // Line breaks are written percent-encoded because they sit inside a URI query value.
            sb.Append("%0d%0a"); //new line

            sb.Append(System.Uri.EscapeDataString(msg));
            sb.Append("%0d%0a"); //new line
            sb.Append("%0d%0a"); //new line

            sb.Append("________________________________");
            sb.Append("%0d%0a"); //new line

            sb.Append(LocalizationManager.GetLocalizedText("TaskGeneratedByDIT"));
            sb.Append("%0d%0a"); //new line

            sb.Append("http://www.dit-products.example/products/dit/");

            return string.Format("mailto:{0}?Subject={1}&Body={2}", string.Empty, "Task", sb.ToString());
        }

        #endregion

    }
}
