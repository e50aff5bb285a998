/*
 * Builds the footer text from two per-user function flags. When UserInfo_ManageStatus is 1, it
 * writes a Manage link to the configured management URL. When UserInfo_SupportStatus is 1, it puts
 * a script tag in front of that text. The script loads Support.aspx from the domain set with id 1,
 * keyed by the user's Agent_ID and the language. Each flag has its own try, so one failing does
 * not block the other.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using System.Data.SqlClient;
using Web.UI;
using Model;

namespace Web.En.Include
{
    public class Bottom : BaseControl
    {
        protected SinglePageContent SinglePageContent1;
        protected System.Web.UI.WebControls.Literal BottomContent;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                string ManageFunctionName = "UserInfo_ManageStatus";
                int ManageStatus = 0;
                try
                {
                    ManageStatus = DAL.UserInfoService.GetUserFunctionValue(ManageFunctionName, UserInfo_ID());
                    if (ManageStatus == 1)
                    {//管理后台权限

                        string UserInfo_ManageUrl = DAL.SystemSmallClassService.Get_2("UserInfo_ManageUrl", "0");

                        // Replaces the text rather than appending to it. For user 5, the link is
                        // the management URL followed by /Index.aspx?UserInfo_ID=5.
                        BottomContent.Text = " <a href='" + UserInfo_ManageUrl + "/Index.aspx?UserInfo_ID="+ UserInfo_ID()+ "' target='_brank'>Manage</a>&nbsp;&nbsp;";
                    }
                }
                catch { }
                string SupportFunctionName = "UserInfo_SupportStatus";
                int SupportStatus = 0;
                try
                {
                    SupportStatus = DAL.UserInfoService.GetUserFunctionValue(SupportFunctionName, UserInfo_ID());
                    if (SupportStatus == 1)
                    {//客服权限
                        // Loads only the Agent_ID field of the current user.
                        Model.UserInfo ModelUserInfo= DAL.UserInfoService.Get_99(UserInfo_ID(), "Agent_ID");
                        int Agent_ID = ModelUserInfo.Agent_ID;

                        Model.SystemDomainSet DomainSetModel= DAL.SystemDomainSetService.Get_1(1);

                        string url = DomainSetModel.Url + "/Support.aspx?Agent_ID="+ Agent_ID + "&LanguageVersion="+ LanguageVersion;

                        // Prepended, so when both flags are 1 the support script comes before the
                        // Manage link.
                        BottomContent.Text = "<script language=\"javascript\" src=\""+ url + "\"></script>" + BottomContent.Text;
                    }
                }
                catch { }
            }
        }
    }
}
