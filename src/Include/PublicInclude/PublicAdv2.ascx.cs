/*
 * Renders a list of ads for the column given by AdsColumnsClass2_ID. Page_Load binds the repeater
 * once. Rep1_ItemDataBound then hides expired items, picks a size for each item and turns its
 * FileName literal into Flash or image markup. The size comes from the row's own column or falls
 * back to DefaultWidth and DefaultHeight. The host sets the properties before Page_Load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Include.PublicInclude
{
    /// <summary>
    /// 带宽UI图片广告(很少图片大小的广告)
    /// </summary>
    public partial class PublicAdv2 : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        private int adsColumnsClass2_ID = 0;

        public int AdsColumnsClass2_ID
        {
            get { return adsColumnsClass2_ID; }
            set { adsColumnsClass2_ID = value; }
        }

        /// <summary>
        /// Fallback width used when a row's column has no positive width and height.
        /// </summary>
        private int defaultWidth;

        public int DefaultWidth
        {
            get { return defaultWidth; }
            set { defaultWidth = value; }
        }

        private int defaultHeight;

        public int DefaultHeight
        {
            get { return defaultHeight; }
            set { defaultHeight = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // The row's column ID is part of the field list because each item looks up its
                    // own size from it; fetch or bind failures are ignored.
                    Rep1.DataSource = DAL.AdsColumnsInfoService.GetList_7(adsColumnsClass2_ID, "id,Title,Url,EndDate,FileName,AdsColumnsClass2_ID");
                    Rep1.DataBind();
                }
                catch
                { }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            #region 设定浮动广告的可见性
            // An EndDate that parses to a time before now hides the item's DivView table. A blank
            // or unparsable date leaves the item visible.
            Literal EndDate = e.Item.FindControl("EndDate") as Literal;
            if (EndDate != null && EndDate.Text.Trim() != "")
            {
                try
                {
                    if (Convert.ToDateTime(EndDate.Text) < DateTime.Now)
                    {
                        HtmlTable DivView = e.Item.FindControl("DivView") as HtmlTable;
                        DivView.Visible = false;
                    }
                }
                catch { }
            }
            #endregion

            Literal FileName = e.Item.FindControl("FileName") as Literal;
            Literal Url = e.Item.FindControl("Url") as Literal;
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal AdsColumnsClass2_ID = e.Item.FindControl("AdsColumnsClass2_ID") as Literal;
            // The defaults are replaced only when the row's column has both a positive width and a
            // positive height. For example, a column of 300 by 0 keeps the defaults.
            int width = defaultWidth;
            int height = defaultHeight;
            if (AdsColumnsClass2_ID != null && AdsColumnsClass2_ID.Text != "")
            {
                try
                {
                    int adsColumnsClass2_ID = Common.Util.ConvertToInt(AdsColumnsClass2_ID.Text);
                    // This lookup runs once for every bound item.
                    Model.AdsColumnsClass2 adsColumnsClass2_M = DAL.AdsColumnsClass2Service.Get_9(adsColumnsClass2_ID, "Width,Height");

                    if (adsColumnsClass2_M.Width > 0 && adsColumnsClass2_M.Height > 0)
                    {
                        width = adsColumnsClass2_M.Width;
                        height = adsColumnsClass2_M.Height;
                    }
                }
                catch { }
            }
            if (FileName != null && FileName.Text != "")
            {
                //广告内容
                string fileUrl = Common.Util.GetFilePath("AdsColumnsInfo", FileName.Text, 1);
                // The comparison below is case-sensitive, so a file ending in .SWF takes the image
                // branch.
                string extension = System.IO.Path.GetExtension(FileName.Text).Trim();
                if (extension == ".swf")
                {
                    FileName.Text = "<embed src=\"" + HttpUtility.HtmlAttributeEncode(fileUrl) + "\" width=\"" + width + "\" height=\"" + height + "\"></embed>";
                }
                else
                {
                    // Images get only a width attribute, so their height follows the picture's own
                    // proportions rather than the chosen height.
                    FileName.Text = "<a href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\"><img src=\"" + HttpUtility.HtmlAttributeEncode(fileUrl) + "\" border=\"0\" width=\"" + width + "\" title=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\"/></a>";
                }
            }
        }

    }
}
