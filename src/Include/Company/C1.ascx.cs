/*
 * Shows a list that is fetched once, on the first request, from WebColumnsInfoService.GetList_7
 * with argument 8 and the columns the item template reads. The rows are bound into Rep1, and
 * Rep1_ItemDataBound then rewrites each row's Title literal before it renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using Model;

namespace Web.Include.Company
{
    public partial class C1 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Any failure is swallowed, so the repeater stays empty and the host page still
                // renders.
                try
                {
                    //绑定数据
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_7(8, "id,Title,Url,TextValue,TitleColor");
                    Rep1.DataBind();
                }
                catch { }
            }
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            //获取模块标题
            if (Title != null && Title.Text != "")
            {
                // A non-empty TitleColor wraps the title, cut to 30 by SubString, in a colored
                // font tag. Otherwise only the cut is applied, and an empty title is left
                // untouched.
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + TitleColor.Text + "\">" + Common.Util.SubString(Title.Text, 30) + "</font>";
                }
                else
                {
                    Title.Text = Common.Util.SubString(Title.Text, 30);
                }
            }
        }
    }
}
