/*
 * An admin page that saves dynamic pages as static files. Each button fetches one .aspx page with
 * a create query value through GetPageSource. CreateFile then writes the returned HTML as UTF-8 to
 * a fixed .shtml or .html path under the site root. Page_Load runs CheckSession.SessionCheck
 * unless the CheckInfo query value equals a fixed key, and then chooses the base URL. Msg gains
 * one line for each page generated.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.IO;
using System.Text;
using Common;

namespace Web.Manage
{
    public class CreateHTML : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Button btnOK;
        protected Button btnOK0;
        protected Button btnOK1;
        protected Button btnOK2;
        protected Button btnOK3;
        protected Literal Msg;

        /// <summary>
        /// The base URL is set in Page_Load on every request, before any button handler uses it.
        /// </summary>
        string url;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["CheckInfo"] != null)
            {
                if (!Request.QueryString["CheckInfo"].Equals("YOUR_CHECK_INFO_KEY"))
                {
                    CheckSession.SessionCheck();
                }
            }
            else
            {
                CheckSession.SessionCheck();
            }
            string host = HttpContext.Current.Request.Url.Host;
            // Hosts containing "192.168" or "localhost" count as local and use the SiteUrl app
            // setting. Any other host uses the fixed public site address.
            if (host.IndexOf("192.168") > -1 || host.IndexOf("localhost") > -1)
            {
                url = System.Configuration.ConfigurationManager.AppSettings["SiteUrl"];
            }
            else
            {
                url = "http://www.dordetra.example";
            }

        }
        #region 供应
        protected void btnOK_Click(object sender, EventArgs e)
        {
            // 供应
            CreateFile(GetPageSource(url + "/Include/Supply/SupplyAll.aspx?create=YOUR_CREATE_KEY"), "/Include/Supply/SupplyAll.shtml");
            // This handler replaces Msg with =, while the other handlers append with +=.
            Msg.Text = "供应页面 生成成功！<br/>";
        }

        private void CreateFile(string HtmlCode, string Path)
        {
            // Each create-key .aspx reference followed by a closing quote is replaced with .shtml
            // plus an onsubmit that returns false. A form whose action pointed at the generator
            // then targets the static copy and cannot submit.
            HtmlCode = HtmlCode.Replace(".aspx?create=YOUR_CREATE_KEY\"", ".shtml\" onsubmit=\"return false;\"");
            Path = Server.MapPath(Path);
            // Both branches end by overwriting the file with the new HTML. The missing-file branch
            // only creates an empty file first.
            if (!File.Exists(Path))
            {
                FileStream fs = new FileStream(Path, FileMode.Create);
                fs.Close();
                fs.Dispose();
                //成功后继续
                StreamWriter FileWriting = new StreamWriter(Path, false, System.Text.Encoding.UTF8);
                FileWriting.Write(HtmlCode);
                FileWriting.Close();
                FileWriting.Dispose();
            }
            else
            {
                StreamWriter FileWriting = new StreamWriter(Path, false, System.Text.Encoding.UTF8);
                FileWriting.Write(HtmlCode);
                FileWriting.Close();
                FileWriting.Dispose();
            }


        }

        /// <summary>
        /// Fetches the URL with POST and no keep-alive, and reads the whole body as UTF-8. An HTTP
        /// error status makes GetResponse throw WebException, which reaches the button handler, so
        /// no file is written and Msg is not updated.
        /// </summary>
        private string GetPageSource(string URL)
        {
            Uri u = new Uri(URL);

            HttpWebRequest req = WebRequest.Create(u) as HttpWebRequest;
            req.Method = "POST";
            req.KeepAlive = false;

            HttpWebResponse res = req.GetResponse() as HttpWebResponse;

            using (StreamReader reader = new StreamReader(res.GetResponseStream(), System.Text.Encoding.GetEncoding("UTF-8")))
                return reader.ReadToEnd();
        }
        #endregion

        #region 求购
        protected void btnOK0_Click(object sender, EventArgs e)
        {
            CreateFile(GetPageSource(url + "/Include/Buy/BuyAll.aspx?create=YOUR_CREATE_KEY"), "/Include/Buy/BuyAll.shtml");
            Msg.Text += "求购页面 生成成功！<br/>";
        }

        #endregion

        #region 公司列表
        protected void btnOK1_Click(object sender, EventArgs e)
        {
            CreateFile(GetPageSource(url + "/Include/Company/CompanyAll.aspx?create=YOUR_CREATE_KEY"), "/Include/Company/CompanyAll.shtml");
            Msg.Text += "公司页面 生成成功！<br/>";
        }
        #endregion

        #region 资讯
        protected void btnOK2_Click(object sender, EventArgs e)
        {
            CreateFile(GetPageSource(url + "/Include/Info/InfoAll.aspx?create=YOUR_CREATE_KEY"), "/Include/Info/InfoAll.shtml");
            Msg.Text += "资讯页面 生成成功！<br/>";
        }
        #endregion

        #region 社区
        protected void btnOK3_Click(object sender, EventArgs e)
        {

            // The community page is saved at the site root with an .html extension rather than
            // .shtml.
            CreateFile(GetPageSource(url + "/BBS.aspx?create=YOUR_CREATE_KEY"), "/BBS.html");
            Msg.Text += "社区页面 生成成功！<br/>";
        }
        #endregion
    }
}
