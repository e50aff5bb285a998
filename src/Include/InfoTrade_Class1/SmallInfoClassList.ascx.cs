/*
 * Renders two lists and an optional linked image for one web column, limited to the industry given
 * by the BusinessClass1_ID query value. The host sets WebColumnsClass2_ID and
 * WebColumnsClass2Image_ID before Load runs. Page_Load binds Rep1 and Rep2 through
 * WebColumnsInfoService.GetList_3, passing 3 and 7 respectively. Each repeater's ItemDataBound
 * handler then cuts and colors its titles.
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

namespace Web.Include.InfoTrade_Class1
{
    public partial class SmallInfoClassList : System.Web.UI.UserControl
    {
        #region 定义变量
        /// <summary>
        /// Both IDs default to 0. With an image ID of 0, no image is rendered.
        /// </summary>
        private int webColumnsClass2_ID;
        private int webColumnsClass2Image_ID;
        public int WebColumnsClass2_ID
        {
            get { return webColumnsClass2_ID; }
            set { webColumnsClass2_ID = value; }
        }
        public int WebColumnsClass2Image_ID
        {
            get { return webColumnsClass2Image_ID; }
            set { webColumnsClass2Image_ID = value; }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // The same industry ID filters both lists and the image lookup.
                    int BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    // All steps share one try, so a failure in an earlier bind leaves the later
                    // list and the image unrendered.
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_3(webColumnsClass2_ID, BusinessClass1_ID, 3, "id,Title,Url,TitleColor,TextValue");
                    Rep1.DataBind();
                    Rep2.DataSource = DAL.WebColumnsInfoService.GetList_3(webColumnsClass2_ID, BusinessClass1_ID, 7, "id,Title,Url,TitleColor,TextValue");
                    Rep2.DataBind();
                    if (webColumnsClass2Image_ID > 0)
                    {
                        // Only Title, Url and FileName are loaded. The image path comes from
                        // GetFilePath with the WebColumnsInfo key, and the browser swaps in
                        // /Images/NoImg60.gif if the image fails to load.
                        WebColumnsInfo webColumnsInfoModel = DAL.WebColumnsInfoService.Get_8(webColumnsClass2Image_ID, BusinessClass1_ID, "Title,Url,FileName");
                        string FileName = webColumnsInfoModel.FileName;
                        string ImageUrl = Common.Util.GetFilePath("WebColumnsInfo", FileName, 1);
                        WebColumnsInfoImage.Text = "<a href=\"" + webColumnsInfoModel.Url + "\" target=\"_blank\"><img src=\"" + ImageUrl + "\" border=\"0\" title=\"" + webColumnsInfoModel.Title + "\" onerror=\"javascript:this.src='/Images/NoImg60.gif'\"></a>";
                    }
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
                // A non-empty TitleColor wraps the title in a colored font tag. Rep1 titles are
                // cut to 24 by SubString.
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + TitleColor.Text + "\">" + Common.Util.SubString(Title.Text, 24) + "</font>";
                }
                else
                {
                    Title.Text = Common.Util.SubString(Title.Text, 24);
                }
                
            }
        }
        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            HtmlGenericControl ViewLi = e.Item.FindControl("ViewLi") as HtmlGenericControl;
            // Items at index 0, 1 and 2 hide ViewLi, so it appears only from the fourth row
            // onward.
            if (!(e.Item.ItemIndex > 2))
            {
                ViewLi.Visible = false;
            }
            //获取模块标题
            if (Title != null && Title.Text != "")
            {
                // Same coloring rule as Rep1, but Rep2 titles are cut to 42.
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + TitleColor.Text + "\">" + Common.Util.SubString(Title.Text, 42) + "</font>";
                }
                else
                {
                    Title.Text = Common.Util.SubString(Title.Text, 42);
                }
            }
        }
    }
}
