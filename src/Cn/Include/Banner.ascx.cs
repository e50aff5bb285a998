/*
 * Renders the banner for the user named by the UserInfo_ID query string into the banner literal,
 * and only on the first request. GetBanner reads banner rows for the current site section,
 * resolved lazily through CorpSiteSections_ValueNum, and the current language. A single image
 * becomes a plain or linked img tag, and an .swf becomes an object/embed pair. Several images are
 * collected and handed to Shutter, which writes a script that feeds them to a slideshow .swf. When
 * the section has no rows, section value 99 is queried instead with the same one-or-many split,
 * and every error is swallowed.
 */
#region Using Directives

using System;
using System.Text;
using System.Data;

using System.Web.UI;
using System.Collections;
using System.Collections.Generic;
using Common;
using DAL;
using Model;
using System.Web.UI.WebControls;

#endregion

namespace Web.Cn.Include
{
    public class Banner :  BaseControl
    {
        /// <summary>
        /// Receives all generated markup; every path through GetBanner and Shutter assigns Text
        /// outright rather than appending to it.
        /// </summary>
        protected Literal banner;

        /// <summary>
        /// Site section used to select banner rows. Any value of zero or below makes the next get
        /// fetch it from Util.GetCorpSiteSections_ValueNum and cache it in the backing field. That
        /// includes the initial 0 and a non-positive value assigned through the setter.
        /// </summary>
        public int CorpSiteSections_ValueNum
        {
            get
            {
                if (corpSiteSections_ValueNum <= 0)
                {
                    corpSiteSections_ValueNum = Util.GetCorpSiteSections_ValueNum();
                }
                return corpSiteSections_ValueNum;
            }
            set
            {
                this.corpSiteSections_ValueNum = value;
            }
        }
        int corpSiteSections_ValueNum = 0;
        /// <summary>
        /// GetBanner runs only on the initial request; postbacks do not query or rebuild the
        /// banner.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GetBanner();
            }
        }
        private void GetBanner()
        {
            // This ID is passed unchanged to every DAL query below, so all banners shown belong to
            // this user.
            int UserInfo_ID = Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
            try
            {
                DataSet BannerDs = DAL.CorpFrontBannerService.GetList_1(UserInfo_ID, CorpSiteSections_ValueNum, LanguageVersion);
                IList<CorpFrontBanner> bannerlist = new List<CorpFrontBanner>();
                // Hold the size of the last image row queued, and that one size is used for the
                // whole slideshow; e.g. rows sized 900x300 then 800x250 give an 800x250 slideshow.
                int Height = 0;
                int Width = 0;
                // Only table 0 is read. A null DataSet or an empty table sends control to the
                // section-99 query in the else branch.
                if (BannerDs != null && BannerDs.Tables[0].Rows.Count > 0)
                {
                    DataTable BannerDt = BannerDs.Tables[0];
                    // Becomes true once an image is queued for the slideshow; it is reset to false
                    // when an .swf row is met so the queued images are not rendered.
                    Boolean showShutter = false;
                    foreach (DataRow dr in BannerDt.Rows)
                    {
                        string FileName = dr["FileName"] as string;
                        string Url = dr["Url"] as string;
                        // Direct casts: a DBNull Width or Height throws InvalidCastException,
                        // which the outer catch swallows, so no banner is rendered at all.
                        Int32 BannerWidth = (Int32)dr["Width"];
                        Int32 BannerHeight = (Int32)dr["Height"];
                        // Rows without a file name are skipped, but they still count toward
                        // BannerDt.Rows.Count in the single-row test below.
                        if (FileName != null && FileName != "")
                        {
                            string path = Util.GetFilePath("CorpFrontBanner", FileName, 1);
                            // The first .swf row wins: its markup replaces the literal and the
                            // loop stops, discarding any images queued before it. Example: rows
                            // a.jpg, b.swf, c.jpg render only b.swf.
                            if (Util.GetExtension(FileName) == ".swf")
                            {
                                StringBuilder sb = new StringBuilder();
                                // Dimensions come from this row; the same path is given to the
                                // object's movie param and to the embed's src so either element
                                // can load it.
                                sb.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + BannerWidth + "\" height=\"" + BannerHeight + "\">\n");
                                sb.Append("<param name=\"movie\" value=\"" + path + "\" />\n");

                                sb.Append("<param name=\"wmode\" value=\"opaque\">\n");
                                sb.Append("<param name=\"quality\" value=\"high\" />\n");

                                sb.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                sb.Append("<embed wmode=\"transparent\" src=\"" + path + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + BannerWidth + "\" height=\"" + BannerHeight + "\"></embed>\n");

                                sb.Append("</object>");
                                banner.Text = sb.ToString();
                                showShutter = false;
                                break;
                            }
                            else if (BannerDt.Rows.Count == 1)
                            {
                                // Reached only when the table has exactly one row. The image is
                                // rendered directly, wrapped in a link if Url is non-empty, and
                                // the method returns without building a slideshow.
                                if (Url != null && Url != "")
                                {

                                    // The link target goes through WebUtil.HrefValue before being
                                    // placed in href; the image path is inserted as returned by
                                    // Util.GetFilePath.
                                    banner.Text = "<a href=\"" + WebUtil.HrefValue(Url) + "\"><img border=\"0\" src=\"" + path + "\" height=\"" + BannerHeight + "\" width=\"" + BannerWidth + "\" /></a>";
                                }
                                else
                                {
                                    banner.Text = "<img border=\"0\" src=\"" + path + "\" height=\"" + BannerHeight + "\" width=\"" + BannerWidth + "\" />";
                                }
                                return;
                            }
                            // With two or more rows every non-swf image is queued, so even if only
                            // one row has a file name it is still shown through the slideshow as a
                            // single entry.
                            CorpFrontBanner CorpFrontBanner = new CorpFrontBanner();
                            CorpFrontBanner.FileName = path;
                            CorpFrontBanner.Url = Url;
                            CorpFrontBanner.Title = "";
                            Height = BannerHeight;
                            Width = BannerWidth;
                            bannerlist.Add(CorpFrontBanner);
                            showShutter = true;
                        }
                    }
                    // Slideshow errors are caught here, and Shutter also catches its own, so on
                    // failure the literal keeps whatever it already held.
                    if (showShutter)
                    {
                        try
                        {
                            Shutter(Width, Height, bannerlist);
                        }
                        catch { }
                    }
                }
                else
                {
                    // Fallback section queried when the current section has no banner rows;
                    // RecordCount decides between the single-record path and the list path, and a
                    // count of zero renders nothing.
                    int ValueNum = 99;
                    int recordcount = DAL.CorpFrontBannerService.RecordCount(ValueNum, UserInfo_ID, LanguageVersion);
                    if (recordcount == 1)
                    {
                        // Get_1 returns one entity rather than a DataSet; a null result or an
                        // empty FileName leaves the literal untouched.
                        CorpFrontBanner c = DAL.CorpFrontBannerService.Get_1(ValueNum, UserInfo_ID, LanguageVersion);
                        if (c != null && c.FileName != null && c.FileName != "")
                        {
                            string path = Util.GetFilePath("CorpFrontBanner", c.FileName, 1);

                            // Same markup as the section path, but the dimensions come from the
                            // entity's Width and Height.
                            if (Util.GetExtension(c.FileName) == ".swf")
                            {
                                StringBuilder sb = new StringBuilder();
                                sb.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + c.Width + "\" height=\"" + c.Height + "\">\n");
                                sb.Append("<param name=\"movie\" value=\"" + path + "\" />\n");

                                sb.Append("<param name=\"wmode\" value=\"opaque\">\n");
                                sb.Append("<param name=\"quality\" value=\"high\" />\n");

                                sb.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                sb.Append("<embed wmode=\"transparent\" src=\"" + path + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + c.Width + "\" height=\"" + c.Height + "\"></embed>\n");

                                sb.Append("</object>");
                                banner.Text = sb.ToString();
                            }
                            else
                            {
                                StringBuilder sb = new StringBuilder();

                                if (!string.IsNullOrEmpty(c.Url))
                                {
                                    sb.Append("<a href=\"" + WebUtil.HrefValue(c.Url) + "\"><img border=\"0\" src=\"" + path + "\" width=\"" + c.Width + "\" height=\"" + c.Height + "\"/></a>");
                                }
                                else
                                {
                                    sb.Append("<img border=\"0\" src=\"" + path + "\" width=\"" + c.Width + "\" height=\"" + c.Height + "\"/>");
                                }
                                banner.Text = sb.ToString();
                            }
                        }
                    }
                    else if (recordcount > 1)
                    {
                        // Unlike the section path, .swf rows are skipped here instead of rendered,
                        // so they neither stop the loop nor discard queued images. Values are read
                        // through Util conversions instead of direct casts.
                        IList<CorpFrontBanner> bannerlist1 = new List<CorpFrontBanner>();
                        DataSet BannerDss = DAL.CorpFrontBannerService.GetList_1(UserInfo_ID, ValueNum, LanguageVersion);
                        foreach (DataRow dr in BannerDss.Tables[0].Rows)
                        {
                            string FileName = Util.ConvertToString(dr["FileName"]);
                            string path = Util.GetFilePath("CorpFrontBanner", FileName, 1);
                            int BannerHeight = Util.ConvertToInt32(dr["Height"]);
                            int BannerWidth = Util.ConvertToInt32(dr["Width"]);
                            string Url = Util.ConvertToString(dr["Url"]);
                            if (Util.GetExtension(FileName) != ".swf")
                            {
                                CorpFrontBanner CorpFrontBanner = new CorpFrontBanner();
                                CorpFrontBanner.FileName = path;
                                CorpFrontBanner.Url = Url;
                                CorpFrontBanner.Title = "";
                                Height = BannerHeight;
                                Width = BannerWidth;
                                bannerlist1.Add(CorpFrontBanner);

                            }
                        }
                        // If every row was an .swf the list stays empty and nothing is rendered.
                        if (bannerlist1.Count > 0)
                        {
                            Shutter(Width, Height, bannerlist1);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes a script block that, as the browser parses it, joins the images, links and titles
        /// into delimited strings. It then document.writes an object/embed for /Cn/swf/focus.swf
        /// and passes everything to it as FlashVars. Width and Height are the slideshow size in
        /// pixels.
        /// </summary>
        private void Shutter(int Width, int Height, IList<CorpFrontBanner> CorpFrontBannerList)
        {
            try
            {
                
                int pic_width = Width;
                int pic_height = Height;
                // Fixed player settings passed straight through in FlashVars; show_text also
                // decides the height adjustment in the script.
                int stop_time = 5000;
                int show_text = 0;
                string txtcolor = "000000";
                string bgcolor = "ffffff";

                StringBuilder sb = new StringBuilder();
                sb.Append("<script type=\"text/javascript\">\n");
                sb.Append("var pic_width_457683233=" + pic_width + ";");
                sb.Append("var pic_height_457683233=" + pic_height + ";");
                sb.Append("var button_pos_457683233=1;");
                sb.Append("var stop_time_457683233=" + stop_time + ";");
                sb.Append("var show_text_457683233=" + show_text + ";");
                sb.Append("var txtcolor_457683233=\"" + txtcolor + "\";");
                sb.Append("var bgcolor_457683233=\"" + bgcolor + "\";");
                sb.Append("var imag_457683233=new Array();");
                sb.Append("var link_457683233=new Array();");
                sb.Append("var text_457683233=new Array();");
                // The JS arrays are filled from index 1, leaving index 0 unset; the script's join
                // loop also starts at 1, so each of the Count entries is joined exactly once.
                for (int i = 0; i < CorpFrontBannerList.Count; i++)
                {
                    CorpFrontBanner bannerinfo = CorpFrontBannerList[i];
                    // Entries with a null, empty or whitespace Url get a no-op javascript link, so
                    // the links array stays aligned index by index with the images array.
                    string href = "javascript:;";
                    if (bannerinfo.Url != null && bannerinfo.Url.Trim() != "")
                    {
                        href = bannerinfo.Url;
                    }
                    // File names are HTML-encoded and then JavaScript-string encoded to fit inside
                    // the double-quoted JS literal. Links and titles get only the JavaScript
                    // encoding and are escape()'d later in the browser.
                    sb.Append("imag_457683233[" + (i + 1) + "]=\"" + System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.HtmlEncode(bannerinfo.FileName)) + "\";");
                    sb.Append("link_457683233[" + (i + 1) + "]=\"" + System.Web.HttpUtility.JavaScriptStringEncode(href) + "\";");
                    sb.Append("text_457683233[" + (i + 1) + "]=\"" + System.Web.HttpUtility.JavaScriptStringEncode(bannerinfo.Title) + "\";");
                }
                // Adds 20 pixels to the object's height only when show_text is 1; with show_text
                // fixed at 0 the object is exactly pic_height tall.
                sb.Append("var swf_height_457683233=show_text_457683233==1?pic_height_457683233+20:pic_height_457683233;");
                sb.Append("var pics_457683233=\"\", links_457683233=\"\", texts_457683233=\"\";");
                // Builds pipe-delimited lists: each entry is prefixed with '|' and substring(1)
                // then drops the leading one, so images a.jpg and b.jpg give pics 'a.jpg|b.jpg'.
                // Links and titles are escape()'d, so an '&' or '|' inside them is percent-encoded
                // within the FlashVars string.
                sb.Append("for(var i=1; i<imag_457683233.length; i++){");
                sb.Append("pics_457683233=pics_457683233+(\"|\"+imag_457683233[i]);");
                sb.Append("links_457683233=links_457683233+(\"|\"+escape(link_457683233[i]));");
                sb.Append("texts_457683233=texts_457683233+(\"|\"+escape(text_457683233[i]));");
                sb.Append("}");
                sb.Append("pics_457683233=pics_457683233.substring(1);");
                sb.Append("links_457683233=links_457683233.substring(1);");
                sb.Append("texts_457683233=texts_457683233.substring(1);");
                // document.write emits the object while the page is still being parsed, so this
                // script has to execute inline at its position in the page.
                sb.Append("document.write('<object classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\">');");
                sb.Append("document.write('<param name=\"movie\" value=\"/Cn/swf/focus.swf\">');");

                sb.Append("document.write('<param name=\"quality\" value=\"high\"><param name=\"wmode\" value=\"opaque\"><param name=\"wmode\" value=\"transparent\">');");

                // The same FlashVars string is given to the object param and to the embed
                // attribute, so whichever element the browser uses receives identical settings.
                sb.Append("document.write('<param name=\"FlashVars\" value=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\">');");
                sb.Append("document.write('<embed wmode=\"transparent\" wmode=\"opaque\"  src=\"/Cn/swf/focus.swf\" FlashVars=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\" quality=\"high\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" />');");
                sb.Append("document.write('</object>');");
                sb.Append("</script>");
                banner.Text = sb.ToString();
            }
            catch
            {
            }
        }
    }
}
