/*
 * When the page first loads, this builds the footer literal from two per-user feature switches. If
 * the management switch is 1, it writes a link to the management site that carries the current
 * UserInfo_ID. If the support switch is 1, it puts a script tag in front of that link, which loads
 * the support page for the user's agent. Each switch is read in its own empty catch, so if one
 * lookup fails, its part is left out and the other part still runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;

namespace Web.Cn.Include
{
    public class Bottom : BaseControl
    {
        protected SinglePageContent SinglePageContent1;
        protected System.Web.UI.WebControls.Literal BottomContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string functionName;
                int functionStatus;

                functionName = "UserInfo_ManageStatus";
                functionStatus = 0;
                try
                {
                    // Any value other than 1 leaves the link out. That includes the 0 that stays
                    // set when this call throws.
                    functionStatus = UserInfoService.GetUserFunctionValue(functionName, UserInfo_ID());
                    if (functionStatus == 1)
                    {
                        string ManageUrl = SystemSmallClassService.Get_2("UserInfo_ManageUrl", "0");
                        BottomContent.Text = " <a href='" + ManageUrl + "/Index.aspx?UserInfo_ID=" + UserInfo_ID() + "' target='_brank'>网站管理</a>&nbsp;&nbsp;";
                    }
                }
                catch
                { }

                functionName = "UserInfo_SupportStatus";
                functionStatus = 0;
                try
                {
                    functionStatus = UserInfoService.GetUserFunctionValue(functionName, UserInfo_ID());
                    if (functionStatus == 1)
                    {
                        Model.UserInfo UserInfoModel = UserInfoService.Get_99(UserInfo_ID(), "Agent_ID");
                        int Agent_ID = UserInfoModel.Agent_ID;
                        // The support script URL uses the Url of domain set 1, plus the user's
                        // Agent_ID and the control's LanguageVersion.
                        Model.SystemDomainSet SystemDomainSetModel = SystemDomainSetService.Get_1(1);
                        string url = SystemDomainSetModel.Url + "/Support.aspx?Agent_ID=" + Agent_ID + "&LanguageVersion=" + LanguageVersion;
                        // The script is placed before the current text. When both switches are on,
                        // the support script comes ahead of the management link written above.
                        BottomContent.Text = "<script language=\"javascript\" src=\"" + url + "\"></script>" + BottomContent.Text;
                    }
                }
                catch
                { }


            }
        }
    }
}
