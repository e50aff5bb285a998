/*
 * Shows news for one column in two lists fetched with arguments 3 and 7, and optionally an image
 * link to one chosen article. The host sets WebColumnsClass2_ID and WebColumnsInfo_ID before
 * Page_Load, which reads both on first load. Each list's ItemDataBound shortens and HTML-encodes
 * the title, wrapping it in a colored font tag when a color is given.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;
using Common;
using Model;

namespace Web.Include.Info
{ 
    public partial class Info_List : System.Web.UI.UserControl
    {
        #region 属性
        /// <summary>
        /// Column whose articles both repeaters list; it stays 0 unless the host sets it.
        /// </summary>
        private int webColumnsClass2_ID = 0;
        /// <summary>
        /// 当前栏目ID
        /// </summary>
        public int WebColumnsClass2_ID
        {
            get { return webColumnsClass2_ID; }
            set { webColumnsClass2_ID = value; }
        }

        /// <summary>
        /// Article shown as the image link; 0 or less shows no image.
        /// </summary>
        private int webColumnsInfo_ID = 0;
        /// <summary>
        /// 指定显示的文章ID
        /// </summary>
        public int WebColumnsInfo_ID
        {
            get { return webColumnsInfo_ID; }
            set { webColumnsInfo_ID = value; }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                // Any failure while loading is swallowed, leaving whatever was bound before the
                // error.
                try
                {
                    //  一级新闻
                    Rep1.DataSource = WebColumnsInfoService.GetList_1(webColumnsClass2_ID, 3);
                    Rep1.DataBind();
                    //  二级新闻
                    Rep2.DataSource = WebColumnsInfoService.GetList_1(webColumnsClass2_ID, 7);
                    Rep2.DataBind();

                  
                    // Only the Title, Url and FileName columns are fetched, enough to build one
                    // linked image at width W170.
                    if(webColumnsInfo_ID>0)
                    {
                        WebColumnsInfo webColumnsInfo = WebColumnsInfoService.Get_9(webColumnsInfo_ID, "Title,Url,FileName");
                        string FileName = webColumnsInfo.FileName;
                        //  文件路径
                        string FilePath = Util.GetFilePath("WebColumnsInfo", FileName, Enum.Width.W170);
                        // The link target goes through WebUtil.HrefValue and the image path and
                        // title through HtmlAttributeEncode. A failed image load switches to
                        // /Images/NoImg60.gif.
                        WebColumnsInfoImage.Text="<a href=\"" + WebUtil.HrefValue(webColumnsInfo.Url) + "\" target=\"_blank\"><img src=\"" + HttpUtility.HtmlAttributeEncode(FilePath) + "\" border=\"0\" title=\"" + HttpUtility.HtmlAttributeEncode(webColumnsInfo.Title) + "\" onerror=\"javascript:this.src='/Images/NoImg60.gif'\"></a>";    
                    }
                }
                catch
                {

                }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            // Titles are cut to 28 by Util.SubString and HTML-encoded. The color text is
            // attribute-encoded into the style, and an empty title is left as bound.
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Util.SubString(Title.Text, 28)) + "</font>";
                else
                    Title.Text = HttpUtility.HtmlEncode(Util.SubString(Title.Text, 28));
            }
        }

        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            System.Web.UI.HtmlControls.HtmlGenericControl ViewLi = e.Item.FindControl("ViewLi") as System.Web.UI.HtmlControls.HtmlGenericControl;
            // Items with index 0 to 2, the first three rows, hide their ViewLi element.
            if (e.Item.ItemIndex <= 2)
            {
                ViewLi.Visible = false;
            }
            // Titles are cut to 46 by Util.SubString and HTML-encoded, with the color
            // attribute-encoded when present.
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Util.SubString(Title.Text, 46)) + "</font>";
                else
                    Title.Text = HttpUtility.HtmlEncode(Util.SubString(Title.Text, 46));
            }
        }
    }
}
