/*
 * Shows image or Flash ads tied to the search term in the Title query value. Page_Load decodes the
 * term, displays it encoded in SearchTitleStr, and binds the ads that match it, hiding the whole
 * KeyView table when none match. Rep1_ItemDataBound then shapes each row. It hides rows whose end
 * date has passed and replaces FileName with an embed tag for .swf files or a linked img tag
 * otherwise. Sizes come from the row or from DefaultWidth and DefaultHeight set by the host.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Model;

namespace Web.Include.PublicInclude
{
    /// <summary>
    /// 关键词图片广告控件
    /// </summary>
    public class KeyWordsImageAds : System.Web.UI.UserControl
    {
        protected HtmlTable KeyView;
        protected Literal SearchTitleStr;
        protected Repeater Rep1;

        /// <summary>
        /// These are the fallback sizes, used when a row lacks its own width or height. They stay 0
        /// unless the hosting markup or page sets them.
        /// </summary>
        private int defaultWidth;
        /// <summary>
        /// 图片默认宽度
        /// </summary>
        public int DefaultWidth
        {
            get
            {
                return defaultWidth;
            }
            set
            {
                defaultWidth = value;
            }
        }        
        private int defaultHeight;
        /// <summary>
        /// 图片默认高度
        /// </summary>
        public int DefaultHeight
        {
            get
            {
                return defaultHeight;
            }
            set
            {
                defaultHeight = value;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    string SearchTitle = Request.QueryString["Title"] ?? "";                    
                    // Each $ is turned into % before ChineseUrlDecode runs, so the decoder sees %
                    // wherever the URL had $.
                    SearchTitle = SearchTitle.Replace("$","%");
                    SearchTitle = Common.Util.ChineseUrlDecode(SearchTitle);                    
                    SearchTitleStr.Text = HttpUtility.HtmlEncode(SearchTitle);
                    // The lookup matches on the decoded, unencoded term; encoding is only for
                    // display.
                    Rep1.DataSource = DAL.KeyWordsImageAdsService.GetList_1(SearchTitle);
                    Rep1.DataBind();
                    if (Rep1.Items.Count <= 0)
                    {
                        KeyView.Visible = false;
                    }
                }
                catch { }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.Literal EndDate = e.Item.FindControl("EndDate") as System.Web.UI.WebControls.Literal;
            // If the end date parses and is earlier than now, the row's DivView table is hidden.
            // An unparseable date is swallowed by the catch, and the row stays visible.
            if (EndDate != null && EndDate.Text.Trim() != "")//判断显示时间
            {
                try
                {
                    if (Convert.ToDateTime(EndDate.Text) < System.DateTime.Now)
                    {
                        HtmlTable DivView = e.Item.FindControl("DivView") as HtmlTable;
                        DivView.Visible = false;
                    }
                }
                catch { }
            }

            System.Web.UI.WebControls.Literal FileName = e.Item.FindControl("FileName") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal TitleUrl = e.Item.FindControl("TitleUrl") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Title = e.Item.FindControl("Title") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Width = e.Item.FindControl("Width") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Height = e.Item.FindControl("Height") as System.Web.UI.WebControls.Literal;
            int RealWidth=defaultWidth;
            int RealHeight = defaultHeight;            
            // Row sizes replace the defaults only when both literals have text; a width or height
            // given alone is ignored.
            if (Width != null && Width.Text != "" && Height != null && Height.Text != "")
            {
                RealWidth = Common.Util.ConvertToInt(Width.Text);
                RealHeight = Common.Util.ConvertToInt(Height.Text);
            }
            if (FileName != null && FileName.Text != "")
            {                
                string AdsUrl = Common.Util.GetFilePath("KeyWordsImageAds", FileName.Text, 1);
                string ImgExtension = System.IO.Path.GetExtension(FileName.Text).Trim();
                // The extension test is case-sensitive, so only a lowercase .swf gets the embed
                // tag. The img branch sets only a width, so RealHeight is not used for images.
                if (ImgExtension == ".swf")//判断是图片还是Flash
                {                    
                    FileName.Text = "<embed src=\"" + HttpUtility.HtmlAttributeEncode(AdsUrl) + "\" width=\"" + RealWidth + "\" height=\"" + RealHeight + "\"></embed>";
                }
                else
                {
                    FileName.Text = "<a href=\"" + WebUtil.HrefValue(TitleUrl.Text) + "\" target=\"_blank\"><img src=\"" + HttpUtility.HtmlAttributeEncode(AdsUrl) + "\" border=\"0\" width=\"" + RealWidth + "\"  title=\"" + HttpUtility.HtmlAttributeEncode(Title.Text)+ "\"/></a>";                    
                }
            }
        }
    }
}
