/*
 * Renders the banner area of a page into the banner Literal from the banner records of one site
 * column. The host sets WebColumnsClass2_ID, and optionally ViewText and IsBusinessClass1, before
 * Page_Load runs GetBanner on a first request. GetBanner loads the records, optionally narrowed by
 * the BusinessClass1_ID query value, along with the column's width and height. A single record
 * becomes a static image, a linked image or a Flash object, while several records go to Shutter,
 * which emits an inline script that feeds all of them to a rotating Flash player. Zero records or
 * any exception leave the Literal unchanged.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Text;
using DAL;
using Common;
using Model;

namespace Web.Include
{
    /// <summary>
    /// 首页图片/幻灯片.
    /// </summary>
    public class WebShutter : System.Web.UI.UserControl
    {
        /// <summary>
        /// Receives the final HTML as raw text, so each record value placed in it is encoded before
        /// concatenation.
        /// </summary>
        protected Literal banner;

        /// <summary>
        /// 网站栏目二级ID.
        /// </summary>
        private int webColumnsClass2_ID = 0;
        /// <summary>
        /// Selects the site column whose records and size are loaded; the default 0 is passed to
        /// the service calls as is.
        /// </summary>
        public int WebColumnsClass2_ID
        {
            get { return webColumnsClass2_ID; }
            set { webColumnsClass2_ID = value; }
        }

        /// <summary>
        /// 是否显示标题.
        /// </summary>
        private int viewText;
        /// <summary>
        /// Passed to the player as show_text and used only by Shutter; the script treats only the
        /// value 1 as showing titles and then makes the player 20 pixels taller.
        /// </summary>
        public int ViewText
        {
            get { return viewText; }
            set { viewText = value; }
        }

        private bool isBusinessClass1 = false;
        /// <summary>
        /// When true and the query string carries a BusinessClass1_ID above zero, GetBanner uses
        /// GetList_8 with that ID instead of GetList_7.
        /// </summary>
        public bool IsBusinessClass1
        {
            get { return isBusinessClass1; }
            set { isBusinessClass1 = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // GetBanner runs only on the first request, not on postbacks.
                GetBanner();
            }
        }

        /// <summary>
        /// 获取当前页面Banner.
        /// </summary>
        private void GetBanner()
        {
            //获取Banner.
            try
            {
                // Whatever ConvertToInt returns for a missing or non-numeric value, only a result
                // above zero selects the filtered list.
                int businessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                DataSet ds;
                if (isBusinessClass1 && businessClass1_ID > 0)
                {
                    ds = WebColumnsInfoService.GetList_8(webColumnsClass2_ID, businessClass1_ID, "Title,Url,FileName");
                }
                else
                {
                    ds = WebColumnsInfoService.GetList_7(webColumnsClass2_ID, "Title,Url,FileName");
                }

                // Width and Height come from the column, not from the records, so every banner of
                // the column is drawn at the same size.
                WebColumnsClass2 webColumnsClass2 = WebColumnsClass2Service.Get_9(webColumnsClass2_ID, "Width,Height");

                int height = webColumnsClass2.Height;
                int width = webColumnsClass2.Width;

                // The row count picks the output: exactly one row is rendered directly, more than
                // one goes to Shutter, and zero rows leave the banner as it was.
                if (ds != null && ds.Tables[0].Rows.Count == 1)
                {
                    DataTable dt = ds.Tables[0];
                    // With one row this loop runs once; the break statements only end it after the
                    // banner is written.
                    foreach (DataRow dr in dt.Rows)
                    {
                        string fileName = dr["FileName"] as string;
                        string url = dr["Url"] as string;

                        int fileWidth = width;
                        int fileHeight = height;

                        // A record without a file name produces no output at all, even if it has a
                        // Url.
                        if (fileName != null && fileName != "")
                        {
                            // Encoded for attribute use because the same path goes into the src,
                            // value and embed attributes below.
                            string filePath = HttpUtility.HtmlAttributeEncode(Util.GetFilePath("WebColumnsInfo", fileName, 1));
                            // Only a .swf file is shown as a Flash object; this branch ignores
                            // Url, so a Flash banner is never wrapped in a link.
                            if (Util.GetExtension(fileName) == ".swf")
                            {
                                StringBuilder sb = new StringBuilder();
                                // Width and height are ints and go into the markup without
                                // encoding.
                                sb.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + fileWidth + "\" height=\"" + fileHeight + "\">\n");
                                sb.Append("<param name=\"movie\" value=\"" + filePath + "\" />\n");
                                sb.Append("<param name=\"quality\" value=\"high\" />\n");
                                sb.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                sb.Append("<embed wmode=\"transparent\" src=\"" + filePath + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + fileWidth + "\" height=\"" + fileHeight + "\"></embed>\n");
                                sb.Append("</object>");

                                banner.Text = sb.ToString();
                                break;
                            }
                            else
                            {
                                if (dt.Rows.Count == 1)
                                {
                                    if (url != null && url != "")
                                    {
                                        // The link opens in a new window; the Url goes
                                        // through HrefValue because it goes inside href.
                                        banner.Text = "<a href=\"" + WebUtil.HrefValue(url) + "\" target=\"_blank\" ><img border=\"0\" src=\"" + filePath + "\" height=\"" + fileHeight + "\" width=\"" + fileWidth + "\" /></a>";
                                    }
                                    else
                                    {
                                        // Without a Url the image is shown unlinked.
                                        banner.Text = "<img border=\"0\" src=\"" + filePath + "\" height=\"" + fileHeight + "\" width=\"" + fileWidth + "\" />";
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
                else if (ds != null && ds.Tables[0].Rows.Count > 1)
                {
                    Shutter(width, height, ds);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 多幅相册展示(Flash).
        /// </summary>
        /// <param name="corpFrontBanner_ds"></param>
        private void Shutter(int Width, int Height, DataSet corpFrontBanner_ds)
        {
            try
            {
                // Everything the rotating player needs is written as JavaScript variables with a
                // fixed numeric suffix, then joined into one FlashVars query string.
                int pic_width = Width; //输出Banner宽度
                int pic_height = Height;  //输出Banner高度
                // The rotation interval is fixed at 7000 and, like the colors below, cannot be
                // changed through the control's properties.
                int stop_time = 7000;   //自动轮换时间间隔
                int show_text = viewText; //是否显示标题文字

                string txtcolor = "000000";   //标题文字颜色
                string bgcolor = "ffffff";   //标题文字背景颜色

                DataTable dt = corpFrontBanner_ds.Tables[0];

                StringBuilder script_content = new StringBuilder();
                script_content.Append("<script type=\"text/javascript\">\n");

                //自定义高级属性
                script_content.Append("var pic_width_457683233=" + pic_width + ";");
                script_content.Append("var pic_height_457683233=" + pic_height + ";");
                script_content.Append("var button_pos_457683233=1;");            //按钮位置  0, 1, 2, 3(右中左上)，注：最少为0（右边）

                script_content.Append("var stop_time_457683233=" + stop_time + ";");
                script_content.Append("var show_text_457683233=" + show_text + ";");

                script_content.Append("var txtcolor_457683233=\"" + txtcolor + "\";");
                script_content.Append("var bgcolor_457683233=\"" + bgcolor + "\";");                               //最好跟幻灯片背景底色一至

                script_content.Append("var imag_457683233=new Array();");
                script_content.Append("var link_457683233=new Array();");
                script_content.Append("var text_457683233=new Array();");

                // Arrays are filled from index 1: with three rows, imag gets entries 1 to 3 and a
                // length of 4, and the script loop below starts at 1 to match, skipping the empty
                // slot 0.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // javascript:; is the link for a row whose Url is empty or only whitespace, so
                    // clicking that slide does not navigate.
                    string linkUrl = "javascript:;";
                    // A DBNull FileName becomes an empty string here and is still passed to
                    // GetFilePath.
                    string fileName = Common.Util.GetFilePath("WebColumnsInfo", dt.Rows[i]["FileName"].ToString(), 1);
                    string fileTitle = dt.Rows[i]["Title"].ToString();

                    if (dt.Rows[i]["Url"] != null && dt.Rows[i]["Url"].ToString().Trim() != "")
                    {
                        linkUrl = dt.Rows[i]["Url"].ToString().Trim();
                    }

                    // The path is HTML-attribute-encoded and then JS-string-encoded, because it
                    // ends up inside a quoted JS string that is written into a FlashVars
                    // attribute. The title is JS-string-encoded and escape()d by the script below.
                    script_content.Append("imag_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlAttributeEncode(fileName)) + "\";");
                    script_content.Append("link_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(linkUrl) + "\";");
                    script_content.Append("text_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(fileTitle) + "\";");
                }

                // Adds 20 pixels for the title strip only when show_text is 1.
                script_content.Append("var swf_height_457683233=show_text_457683233==1?pic_height_457683233+20:pic_height_457683233;");
                script_content.Append("var pics_457683233=\"\", links_457683233=\"\", texts_457683233=\"\";");
                script_content.Append("for(var i=1; i<imag_457683233.length; i++){");
                // Each value is prefixed with |, so three images build |a|b|c, and the substring
                // calls below drop the leading bar to give a|b|c.
                script_content.Append("pics_457683233=pics_457683233+(\"|\"+imag_457683233[i]);");
                // Links and texts are passed through escape() so that & or = in them does not
                // break the FlashVars query string.
                script_content.Append("links_457683233=links_457683233+(\"|\"+escape(link_457683233[i]));");
                script_content.Append("texts_457683233=texts_457683233+(\"|\"+escape(text_457683233[i]));");
                script_content.Append("}");

                script_content.Append("pics_457683233=pics_457683233.substring(1);");
                script_content.Append("links_457683233=links_457683233.substring(1);");
                script_content.Append("texts_457683233=texts_457683233.substring(1);");

                // document.write produces the object markup when the browser runs the script, so
                // it appears where the Literal sits in the page.
                script_content.Append("document.write('<object classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\">');");
                script_content.Append("document.write('<param name=\"movie\" value=\"/swf/focus.swf\">');");
                script_content.Append("document.write('<param name=\"quality\" value=\"high\"><param name=\"wmode\" value=\"transparent\">');");

                // The same FlashVars string goes to both the object param and the embed tag, so
                // either tag the browser uses receives identical settings.
                script_content.Append("document.write('<param name=\"FlashVars\" value=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\">');");
                script_content.Append("document.write('<embed wmode=\"transparent\" src=\"/swf/focus.swf\" FlashVars=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\" quality=\"high\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" />');");
                script_content.Append("document.write('</object>');");

                script_content.Append("</script>");
                // The Literal is set only after the whole script is built, so an exception while
                // reading rows leaves it unchanged.
                banner.Text = script_content.ToString();
            }
            catch { }
        }
    }
}
