/*
 * Renders one ad slot. It loads the ads and the width and height of the column given by
 * AdsColumnsClass2_ID. It then writes either static markup for a single ad or a script-driven
 * Flash slideshow for several ads into the banner literal. GetBanner runs on the first request and
 * hands results with more than one row to Shutter, which writes to the same literal and reads
 * ViewText. The hosting page must set both properties before Page_Load runs. Exceptions in either
 * method are caught, which leaves the literal as it was.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;


namespace Web.Include
{
    public partial class AdvBanner : System.Web.UI.UserControl
    {
        /// <summary>
        /// Receives all generated markup; both the single-ad path and Shutter also set its Visible
        /// flag from the end dates.
        /// </summary>
        protected Literal banner;

        /// <summary>
        /// Column whose ads and dimensions are loaded; it stays 0 unless the host sets
        /// AdsColumnsClass2_ID.
        /// </summary>
        private int adsColumnsClass2_ID = 0;

        public int AdsColumnsClass2_ID
        {
            get { return adsColumnsClass2_ID; }
            set { adsColumnsClass2_ID = value; }
        }

        /// <summary>
        /// Passed to the slideshow as show_text; when it is 1 the player is drawn 20 pixels taller
        /// than the picture height.
        /// </summary>
        private int viewText;

        public int ViewText
        {
            get { return viewText; }
            set { viewText = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The banner is built only on the first request.
                GetBanner();
            }
        }

        private void GetBanner()
        {
            try
            {
                // Rows and column dimensions are both fetched before any branching, so a failure
                // in either lookup skips all rendering through the catch below.
                DataSet corpFrontBanner_ds = DAL.AdsColumnsInfoService.GetList_7(adsColumnsClass2_ID, "Title,Url,FileName,EndDate");
                Model.AdsColumnsClass2 adsColumnsClass2_M = DAL.AdsColumnsClass2Service.Get_9(adsColumnsClass2_ID, "Width,Height");
                int h = adsColumnsClass2_M.Height;
                int w = adsColumnsClass2_M.Width;

                // Exactly one row gives static markup and more than one row goes to Shutter. A
                // null DataSet or zero rows leaves the literal untouched.
                if (corpFrontBanner_ds != null && corpFrontBanner_ds.Tables[0].Rows.Count == 1)
                {
                    DataTable dt = corpFrontBanner_ds.Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        string FileName = dr["FileName"] as string;
                        string Url = dr["Url"] as string;
                        int pic_width = w;
                        int pic_height = h;
                        //根据Banner结束时间判断此Banner是否可见
                        if (dr["EndDate"] != DBNull.Value && Convert.ToDateTime(dr["EndDate"]) < DateTime.Now)
                        {
                            banner.Visible = false;
                        }

                        // A row with no file name produces no markup at all.
                        if (FileName != null && FileName != "")
                        {
                            string path = Common.Util.GetFilePath("AdsColumnsInfo", FileName, 1);
                            // A .swf file is emitted as an object/embed pair sized from the
                            // column; any other extension is treated as an image.
                            if (Common.Util.GetExtension(FileName) == ".swf")
                            {
                                StringBuilder content = new StringBuilder();
                                content.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + pic_width + "\" height=\"" + pic_height + "\">\n");
                                content.Append("<param name=\"movie\" value=\"" + HttpUtility.HtmlAttributeEncode(path) + "\" />\n");
                                content.Append("<param name=\"quality\" value=\"high\" />\n");
                                content.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                content.Append("<embed wmode=\"transparent\" src=\"" + HttpUtility.HtmlAttributeEncode(path) + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + pic_width + "\" height=\"" + pic_height + "\"></embed>\n");
                                content.Append("</object>");

                                banner.Text = content.ToString();
                                // Leaves the loop after the first row has been rendered.
                                break;
                            }
                            else
                            {
                                if (dt.Rows.Count == 1)
                                {
                                    // With a URL the image is wrapped in a link that opens a new
                                    // window; without one it is a bare image of the same size.
                                    if (Url != null && Url != "")
                                    {
                                        banner.Text = "<a href=\"" + WebUtil.HrefValue(Url) + "\" target=\"_blank\" ><img border=\"0\" src=\"" + HttpUtility.HtmlAttributeEncode(path) + "\" height=\"" + pic_height + "\" width=\"" + pic_width + "\" /></a>";
                                    }
                                    else
                                    {
                                        banner.Text = "<img border=\"0\" src=\"" + HttpUtility.HtmlAttributeEncode(path) + "\" height=\"" + pic_height + "\" width=\"" + pic_width + "\" />";
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (corpFrontBanner_ds != null && corpFrontBanner_ds.Tables[0].Rows.Count > 1)
                {
                    // The column dimensions and the whole DataSet go to Shutter, which does its
                    // own expiry filtering per row.
                    Shutter(w, h, corpFrontBanner_ds);
                }
            }
            catch { }
        }
        #region 闪动广告
        /// <summary>
        /// Builds a script block that collects the unexpired ads into arrays. The script then joins
        /// them into FlashVars strings and writes the player markup with document.write, so the
        /// output only appears where the script runs.
        /// </summary>
        private void Shutter(int Width, int Height, DataSet corpFrontBanner_ds)
        {
            try
            {
                int pic_width = Width;
                int pic_height = Height;
                int stop_time = 7000;
                int show_text = viewText;
                string txtcolor = "000000";
                string bgcolor = "ffffff";

                DataTable dt = corpFrontBanner_ds.Tables[0];

                StringBuilder sb = new StringBuilder();
                #region JS
                sb.Append("<script type=\"text/javascript\">\n");
                sb.Append("var pic_width_457683233="+ pic_width + ";");
                sb.Append("var pic_height_457683233=" + pic_height + ";");
                sb.Append("var button_pos_457683233=1;");
                sb.Append("var stop_time_457683233=" + stop_time+";");
                sb.Append("var show_text_457683233=" + show_text + ";");
                sb.Append("var txtcolor_457683233=\""+ txtcolor + "\";");
                sb.Append("var bgcolor_457683233=\"" + bgcolor + "\";");
                sb.Append("var imag_457683233=new Array();");
                sb.Append("var link_457683233=new Array();");
                sb.Append("var text_457683233=new Array();");
                // n counts only unexpired rows and is used as a 1-based array index, so slot 0
                // stays empty. For rows A (expired), B, C, B lands in slot 1 and C in slot 2.
                int n = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["EndDate"] != DBNull.Value && Convert.ToDateTime(dt.Rows[i]["EndDate"]) < DateTime.Now)
                    {
                        continue;
                    }
                    n++;

                    // Rows with a blank or whitespace URL keep this no-op link.
                    string filelink = "javascript:;";
                    string imageurl = Common.Util.GetFilePath("AdsColumnsInfo", dt.Rows[i]["FileName"].ToString(), 1);
                    string title = dt.Rows[i]["Title"].ToString();
                    if (dt.Rows[i]["Url"] != null && dt.Rows[i]["Url"].ToString().Trim() != "")
                    {
                        filelink = dt.Rows[i]["Url"].ToString().Trim();
                    }
                    // The image path is attribute-encoded and then string-encoded, because it sits
                    // inside a JavaScript string that is later written into an HTML attribute.
                    sb.Append("imag_457683233[" + n + "]=\"" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlAttributeEncode(imageurl)) + "\";");
                    sb.Append("link_457683233[" + n + "]=\"" + HttpUtility.JavaScriptStringEncode(filelink) + "\";");
                    sb.Append("text_457683233[" + n + "]=\"" + HttpUtility.JavaScriptStringEncode(title) + "\";");
                }
                // If every row is expired, the slot is hidden, but the script is still assigned
                // below.
                banner.Visible = n > 0;

                sb.Append("var swf_height_457683233=show_text_457683233==1?pic_height_457683233+20:pic_height_457683233;");
                sb.Append("var pics_457683233=\"\", links_457683233=\"\", texts_457683233=\"\";");
                // The loop starts at 1 to match the 1-based slots. Each value is prefixed with "|"
                // and the leading "|" is cut off afterwards. Two pictures a.jpg and b.jpg give
                // "a.jpg|b.jpg".
                sb.Append("for(var i=1; i<imag_457683233.length; i++){");
                sb.Append("pics_457683233=pics_457683233+(\"|\"+imag_457683233[i]);");
                // Links and titles pass through escape(), so an "&" or "|" inside them cannot
                // split the FlashVars string or the list; picture paths are not escaped.
                sb.Append("links_457683233=links_457683233+(\"|\"+escape(link_457683233[i]));");
                sb.Append("texts_457683233=texts_457683233+(\"|\"+escape(text_457683233[i]));}");
                sb.Append("pics_457683233=pics_457683233.substring(1);");
                sb.Append("links_457683233=links_457683233.substring(1);");
                sb.Append("texts_457683233=texts_457683233.substring(1);");
                // The object and embed tags both load /swf/focus.swf with the same FlashVars,
                // using the height computed above that may include the text strip.
                sb.Append("document.write('<object classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\">');");
                sb.Append("document.write('<param name=\"movie\" value=\"/swf/focus.swf\">');");
                sb.Append("document.write('<param name=\"quality\" value=\"high\"><param name=\"wmode\" value=\"transparent\">');");
                sb.Append("document.write('<param name=\"FlashVars\" value=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\">');");
                sb.Append("document.write('<embed wmode=\"transparent\" src=\"/swf/focus.swf\" FlashVars=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\" quality=\"high\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" />');");
                sb.Append("document.write('</object>');");
                sb.Append("</script>");
                #endregion
                // The script replaces any markup the literal held.
                banner.Text = sb.ToString();
            }
            catch { }
        }
        #endregion
    }
}
