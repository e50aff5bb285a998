/*
 * This works out which site owner a request belongs to. It then writes that owner's custom home
 * page HTML, or transfers to the owner's default page. A UserInfo_ID in the query string takes
 * priority. Without one, the host name is used: a sitehost.example subdomain is looked up by its
 * sub name, and any other host through the domain table. If no owner with a positive ID is found,
 * the response is a plain-text message.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;
using Model;


namespace Web
{
    public class Index : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Literal DefaultPageText;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int UserInfo_ID = 0;
                UserInfo UserInfoModel = null;
                string UserInfoSubName = "";
                // A non-blank query value wins over the host name, even on a custom domain.
                if (Request.QueryString["UserInfo_ID"] != null && Request.QueryString["UserInfo_ID"].Trim() != "")
                {
                    UserInfo_ID = Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
                    UserInfoModel = UserInfoService.Get_8(UserInfo_ID);
                }
                else
                {

                    string authority = Request.Url.Host.ToLower();
                    if (authority.Substring(0, 4) == "www.")
                        authority = authority.Substring(4, authority.Length - 4);
                    // IndexOf > 0 needs text before the match, so the bare sitehost.example host
                    // goes to the domain table. For example, shop.sitehost.example gives the sub
                    // name "shop".
                    if (authority.IndexOf("sitehost.example") > 0)
                    {
                        UserInfoSubName = authority.Replace(".sitehost.example", "");
                        UserInfoModel = UserInfoService.Get_2(UserInfoSubName);
                    }
                    else
                    {
                        string realdomain = authority;
                        Model.Domain domainmodel = DomainService.Get_1(realdomain);
                        // Any host that is not a sitehost.example subdomain is mapped through its
                        // domain record to an owner ID.
                        UserInfoModel = UserInfoService.Get_8(domainmodel.UserInfo_ID);
                    }
                }

                if (UserInfoModel == null || UserInfoModel.ID <= 0)
                {
                    Response.Write("域名不存在！");
                    return;
                }
                else if (UserInfoModel != null && UserInfoModel.ID > 0)
                {

                    UserInfo_ID = UserInfoModel.ID;
                    string functionName = "UserInfo_DefaultPageHtmlCodeStatus";
                    int functionStatus = 0;
                    try
                    {
                        functionStatus = UserInfoService.GetUserFunctionValue(functionName, UserInfo_ID);
                    }
                    catch
                    { }
                    // A switch value of 1 serves stored HTML. Any other value, including the 0
                    // left when the lookup throws, goes to the transfer branch.
                    if (functionStatus == 1)
                    {
                        try
                        {
                            Model.CorpInfo CorpInfoModel = CorpInfoService.Get_2(UserInfoModel.DefaultUrlLanguageVersion, UserInfo_ID);
                            StringBuilder strHeader = new StringBuilder();
                            // The head is built from the owner's optimizer title, keywords and
                            // description for the default language. Each value is HTML-encoded.
                            strHeader.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\n"
                                    + "<html xmlns=\"http://www.w3.org/1999/xhtml\" >\n"
                                    + "<head>\n"
                                    + "<title>" + HttpUtility.HtmlEncode(CorpInfoModel.OptimizerTitle) + "_" + HttpUtility.HtmlEncode(CorpInfoModel.OptimizerKeywords) + "</title>\n"
                                    + "<meta name=\"description\" content=\"" + HttpUtility.HtmlAttributeEncode(CorpInfoModel.OptimizerDescription) + "\" />\n"
                                    + "<meta name=\"keywords\" content=\"" + HttpUtility.HtmlAttributeEncode(CorpInfoModel.OptimizerKeywords) + "\" />\n"
                                    + "</head><body>\n");
                            // The stored home page HTML goes inside the generated body as stored.
                            // If either lookup throws, the literal stays empty.
                            DefaultPageText.Text = strHeader.ToString() + UserInfoService.Get_3(UserInfo_ID).DefaultPageHtmlCode + "\n</body>\n</html>";
                        }
                        catch
                        { }
                    }
                    else
                    {

                        string Url = "";

                        // The language entry supplies a path prefix for the default page. If the
                        // lookup fails, Url stays empty and the path starts at the site root.
                        if (UserInfoModel.DefaultUrlLanguageVersion >= 0)
                        {
                            try
                            {
                                Url = SystemSmallClassService.Get_2("LanguageVersion", UserInfoModel.DefaultUrlLanguageVersion + "");
                            }
                            catch
                            { }
                        }

                        string DefaultUrl = "Index.aspx";
                        if (UserInfoModel.DefaultUrl != null && UserInfoModel.DefaultUrl != "")
                        {
                            DefaultUrl = UserInfoModel.DefaultUrl;
                        }
                        // For example, Url "/Cn", an empty DefaultUrl and owner 5 give
                        // "/Cn/Index.aspx?UserInfo_ID=5". The ID passed on is the resolved owner's
                        // ID, not the raw query value.
                        string path = Url + "/" + DefaultUrl + "?UserInfo_ID=" + UserInfo_ID;
                        Server.Transfer(path);
                        return;
                    }
                }
            }
        }
    }

}
