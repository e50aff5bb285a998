/*
 * Renders a repeater of ads for one ad column. The host sets the column id and a fallback size
 * through the three properties before Page_Load reads them on first load. For each row,
 * Rep1_ItemDataBound hides the row's table when its end date has passed. It then picks a display
 * size from the row's second-level column record, or else the fallback. Finally it replaces the
 * FileName literal with either an embedded .swf object or a linked image. Errors while loading the
 * list, parsing the date or reading the size are each swallowed separately.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

namespace Web.Include.PublicInclude
{
    /// <summary>
    /// 第一种公共广告,横向
    /// </summary>
    public partial class PublicAdv1 : System.Web.UI.UserControl
    {
        private int adsColumnsClass2_ID;

        /// <summary>
        /// Column id passed to GetList_7. It stays 0 if the host never sets it.
        /// </summary>
        public int AdsColumnsClass2_ID
        {
            get { return adsColumnsClass2_ID; }
            set { adsColumnsClass2_ID = value; }
        }

        private int defaultWidth;

        /// <summary>
        /// Fallback width, used unless the row's column record has both a positive width and a
        /// positive height.
        /// </summary>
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
                    Rep1.DataSource = DAL.AdsColumnsInfoService.GetList_7(adsColumnsClass2_ID, "id,Title,Url,EndDate,FileName,AdsColumnsClass2_ID");
                    Rep1.DataBind();
                }
                catch
                { }
            }
        }
        protected void Rep1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal EndDate = e.Item.FindControl("EndDate") as Literal;
            if (EndDate != null && EndDate.Text.Trim() != "")
            {
                try
                {
                    // Only an end date that parses and is earlier than the server's current time
                    // hides the row. An unparseable date is ignored and the ad stays visible. The
                    // file literal below is rewritten in either case.
                    if (Convert.ToDateTime(EndDate.Text) < DateTime.Now)
                    {
                        HtmlTable DivView = e.Item.FindControl("DivView") as HtmlTable;
                        DivView.Visible = false;
                    }
                }
                catch
                { }
            }
            Literal FileName = e.Item.FindControl("FileName") as Literal;
            Literal Url = e.Item.FindControl("Url") as Literal;
            Literal Title = e.Item.FindControl("Title") as Literal;

            Literal AdsColumnsClass2_ID = e.Item.FindControl("AdsColumnsClass2_ID") as Literal;

            // Example: a fallback of 300 by 100 with a record of 250 by 0 keeps 300 by 100,
            // because both record values must be positive to replace the fallback.
            int Width = this.defaultWidth;
            int Height = this.defaultHeight;
            if (AdsColumnsClass2_ID != null && AdsColumnsClass2_ID.Text != "")
            {
                try
                {
                    int class2_id = Common.Util.ConvertToInt(AdsColumnsClass2_ID.Text);

                    Model.AdsColumnsClass2 class2_Model = DAL.AdsColumnsClass2Service.Get_9(class2_id, "Width,Height");

                    if (class2_Model.Width > 0 && class2_Model.Height > 0)
                    {
                        Width = class2_Model.Width;
                        Height = class2_Model.Height;
                    }
                }
                catch
                { }
            }

            if (FileName != null && FileName.Text != "")
            {


                string fileurl = Common.Util.GetFilePath("AdsColumnsInfo", FileName.Text, 1);
                string extension = Path.GetExtension(FileName.Text).Trim();
                // The comparison is case-sensitive, so a name ending in .SWF takes the image
                // branch. Embedded files get both width and height. Images get only the width, so
                // their height follows the image's own proportions.
                if (extension == ".swf")
                {
                    FileName.Text = "<embed src=\"" + HttpUtility.HtmlAttributeEncode(fileurl) + "\" width=\"" + Width + "\" height=\"" + Height + "\"></embed>";

                }
                else
                {
                    FileName.Text = "<a href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\"><img src=\"" + HttpUtility.HtmlAttributeEncode(fileurl) + "\" border=\"0\" width=\"" + Width + "\"  title=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\"/></a>";
                }
            }
        }
    }
}
