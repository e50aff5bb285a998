/*
 * Renders the page's top banner into the banner Literal. It loads the banners for the current
 * section, site and language. The first .swf file found is embedded as Flash, a single image row
 * becomes an image or linked image, and several images go to Shutter. Shutter writes a script that
 * builds a Flash slideshow player, passing the picture, link and title lists in FlashVars. When
 * the section has no rows, it falls back to section 99 with similar rules. Every failure is
 * swallowed, which can leave the banner empty.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DAL;
using Model;
using Common;
using System.Text;

namespace Web.En.Include
{
    /// <summary>
    /// 网页的顶部。
    /// </summary>
    public partial class Banner : BaseControl
    {
        /// <summary>
        /// Lazy getter: a positive value set by the page is used as is; otherwise the value is
        /// fetched from Util.GetCorpSiteSections_ValueNum() and cached, and it is fetched again on
        /// each read while it stays at 0 or below.
        /// </summary>
        public int CorpSiteSections_ValueNum
        {
            set
            {
                corpSiteSections_ValueNum = value;
            }
            get
            {
                if (corpSiteSections_ValueNum > 0)
                {
                    return corpSiteSections_ValueNum;
                }
                else
                {
                    corpSiteSections_ValueNum = Util.GetCorpSiteSections_ValueNum();
                    return corpSiteSections_ValueNum;
                }
            }
        }
        private int corpSiteSections_ValueNum;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // The banner is built only on the first request and is not rebuilt on postback.
                GetBanner();
            }
        }

        private void GetBanner()
        {
            // The site id comes from the query string; a missing value converts through
            // Util.ConvertToInt32.
            int UserInfo_ID = Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
            try
            {

                // Only Tables[0] of the returned DataSet is read.
                DataSet Ds = CorpFrontBannerService.GetList_1(UserInfo_ID, CorpSiteSections_ValueNum, LanguageVersion);

                IList<CorpFrontBanner> CorpFrontBannerList = new List<CorpFrontBanner>();//存放“随机广告”的图片/地址

                // These are overwritten for each image, so the slideshow takes its size from the
                // last image collected.
                int CorpFrontBanner_Height = 0;
                int CorpFrontBanner_Width = 0;

                // A null DataSet or an empty table sends control to the fallback section below.
                if (Ds != null && Ds.Tables[0].Rows.Count > 0)
                {
                    DataTable Dt = Ds.Tables[0];
                    // Set to true once at least one image has been queued for the slideshow.
                    bool showShutter = false;
                    foreach (DataRow dr in Dt.Rows)
                    {
                        //获取图片名及链接地址
                        string fileName = dr["FileName"] as string;

                        string url = dr["Url"] as string;

                        // Width and Height are cast straight to int, unlike the Util conversions
                        // in the fallback branch; a cast failure jumps to the outer catch and
                        // renders nothing.
                        int width = (int)dr["Width"];

                        int height = (int)dr["Height"];

                        // Rows with an empty file name are skipped entirely.
                        if (fileName != null && fileName != "")
                        {
                            string filepath = Util.GetFilePath("CorpFrontBanner", fileName, 1);
                            //生成一个完整的图片路径
                            if (Util.GetExtension(fileName) == ".swf")
                            {
                                //是一个动画广告
                                StringBuilder flash = new StringBuilder();
                                // A .swf file wins: its object/embed markup, sized from the row,
                                // replaces the banner, and the loop stops with showShutter false.
                                // For rows a.jpg, b.swf, c.jpg, only b.swf is shown and c.jpg is
                                // never read.
                                flash.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + width + "\" height=\"" + height + "\">\n");
                                flash.Append("<param name=\"movie\" value=\"" + filepath + "\" />\n");
                                flash.Append("<param name=\"wmode\" value=\"opaque\">\n");
                                flash.Append("<param name=\"quality\" value=\"high\" />\n");
                                flash.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                flash.Append("<embed wmode=\"transparent\" src=\"" + filepath + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + width + "\" height=\"" + height + "\"></embed>\n");
                                flash.Append("</object>");
                                banner.Text = flash.ToString();
                                showShutter = false;
                                break;//退出循环


                            }
                            else if (Dt.Rows.Count == 1)
                            {
                                // With exactly one row, the image is rendered directly, linked
                                // through WebUtil.HrefValue when the row has a URL, and the method
                                // returns before any slideshow code.
                                if (url != null && url != "")
                                {
                                    banner.Text = "<a href=\"" + WebUtil.HrefValue(url) + "\"><img border=\"0\" src=\"" + filepath + "\" height=\"" + height + "\" width=\"" + width + "\" /></a>";
                                }
                                else
                                {
                                    banner.Text = "<img border=\"0\" src=\"" + filepath + "\" height=\"" + height + "\" width=\"" + width + "\" />";
                                }
                                return;
                            }

                            // With more than one row, each image becomes a slideshow entry holding
                            // the resolved path and an empty title, so no captions appear.
                            CorpFrontBanner CorpFrontBannerModel = new CorpFrontBanner();
                            CorpFrontBannerModel.FileName = filepath;
                            CorpFrontBannerModel.Url = url;
                            CorpFrontBannerModel.Title = "";

                            //文件的高度和宽度
                            CorpFrontBanner_Height = height;
                            CorpFrontBanner_Width = width;

                            CorpFrontBannerList.Add(CorpFrontBannerModel);
                            showShutter = true;

                        }


                    }
                    // Shutter is called only when the loop ended without finding a .swf and queued
                    // at least one image.
                    if (showShutter)
                    {
                        try
                        {
                            //返回“随机广告”显示的HTML代码
                            Shutter(CorpFrontBanner_Width, CorpFrontBanner_Height, CorpFrontBannerList);
                        }
                        catch { }
                    }
                }

                //如果目前没有上传FLASH图片
                else
                {
                    // The fallback reads a fixed section number instead of
                    // CorpSiteSections_ValueNum.
                    int ValueNum = 99;//首页左部广告的编号
                    try
                    {
                        // One record is rendered on its own, more than one goes to the slideshow,
                        // and zero records leave the banner empty.
                        int RecordCount = CorpFrontBannerService.RecordCount(ValueNum, UserInfo_ID, LanguageVersion);

                        if (RecordCount == 1) //如果只有一条数据
                        {
                            CorpFrontBanner CorpFrontBannerModel = CorpFrontBannerService.Get_1(ValueNum, UserInfo_ID, LanguageVersion);

                            // A record with no file name renders nothing.
                            if (CorpFrontBannerModel != null && CorpFrontBannerModel.FileName != null && CorpFrontBannerModel.FileName != "")
                            {
                                string filepath = Util.GetFilePath("CorpFrontBanner", CorpFrontBannerModel.FileName, 1);
                                // This is the same Flash markup as above, with its size taken from
                                // the model instead of the data row.
                                if (Util.GetExtension(CorpFrontBannerModel.FileName) == ".swf")
                                {
                                    //是一个动画广告
                                    StringBuilder flash = new StringBuilder();
                                    flash.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + CorpFrontBannerModel.Width + "\" height=\"" + CorpFrontBannerModel.Height + "\">\n");
                                    flash.Append("<param name=\"movie\" value=\"" + filepath + "\" />\n");
                                    flash.Append("<param name=\"wmode\" value=\"opaque\">\n");
                                    flash.Append("<param name=\"quality\" value=\"high\" />\n");
                                    flash.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                    flash.Append("<embed wmode=\"transparent\" src=\"" + filepath + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + CorpFrontBannerModel.Width + "\" height=\"" + CorpFrontBannerModel.Height + "\"></embed>\n");
                                    flash.Append("</object>");
                                    banner.Text = flash.ToString();

                                }
                                else
                                {
                                    StringBuilder SBuilder = new StringBuilder();

                                    // The image is wrapped in a link only when the record has a
                                    // URL.
                                    if (!string.IsNullOrEmpty(CorpFrontBannerModel.Url))
                                    {
                                        SBuilder.Append("<a href=\"" + WebUtil.HrefValue(CorpFrontBannerModel.Url) + "\"><img border=\"0\" src=\"" + filepath + "\" width=\"" + CorpFrontBannerModel.Width + "\" height=\"" + CorpFrontBannerModel.Height + "\"/></a>");
                                    }
                                    else
                                    {
                                        SBuilder.Append("<img border=\"0\" src=\"" + filepath + "\" width=\"" + CorpFrontBannerModel.Width + "\" height=\"" + CorpFrontBannerModel.Height + "\"/>");

                                    }
                                    banner.Text = SBuilder.ToString();

                                }
                            }
                        }
                        else if (RecordCount > 1)
                        {
                            // Unlike the main branch, .swf files are simply skipped here, so a
                            // list made only of .swf files shows nothing.
                            IList<CorpFrontBanner> Lists = new List<CorpFrontBanner>();
                            DataSet BannerDs = CorpFrontBannerService.GetList_1(UserInfo_ID, ValueNum, LanguageVersion);
                            foreach (DataRow dr in BannerDs.Tables[0].Rows)
                            {
                                // Null columns are converted through Util rather than cast, so
                                // they do not throw here.
                                string FileName = Util.ConvertToString(dr["FileName"]);

                                string filepath = Util.GetFilePath("CorpFrontBanner", FileName,1);
                                int Height = Util.ConvertToInt32(dr["Height"]);
                                int Width = Util.ConvertToInt32(dr["Width"]);
                                string Url = Util.ConvertToString(dr["Url"]);

                                if (Util.GetExtension(FileName) != ".swf")
                                {
                                    CorpFrontBanner CorpFrontBannerModel = new CorpFrontBanner();
                                    CorpFrontBannerModel.FileName = filepath;
                                    CorpFrontBannerModel.Url = Url;
                                    CorpFrontBannerModel.Title = "";
                                    CorpFrontBanner_Height = Height;
                                    CorpFrontBanner_Width = Width;
                                    Lists.Add(CorpFrontBannerModel);

                                }
                            }
                            // This guards against the case where every record was a .swf file.
                            if (Lists.Count > 0)
                            {

                                Shutter(CorpFrontBanner_Width, CorpFrontBanner_Height, Lists);
                            }
                        }
                        
                    }
                    catch { }
                }

            }
            catch { }
        }

        /// <summary>
        ///  返回“随机广告”显示的HTML代码
        /// </summary>
        /// <param name="Width">图片宽度</param>
        /// <param name="Height">图片长度</param>
        /// <param name="CorpFrontBannerList">包含图片信息的集合</param>
        private void Shutter(int Width, int Height, IList<CorpFrontBanner> CorpFrontBannerList)
        {
            //本网的FLASH宽/高
            try
            {
                // The size comes from the caller, which passes the dimensions of the last image
                // queued.
                int SWF_Width = Width;
                int SWF_Height = Height;

                // Fixed player settings: each slide pauses for 5 seconds, titles are hidden, and
                // title text is black on a white background.
                int stop_time = 5000;// 暂停时间(毫秒)
                int show_text = 0;//是否显示标题(0不显示、1显示) 
                string txtcolor = "000000";// 标题文字颜色 
                string bgcolor = "ffffff";// 标题背景颜色 

                StringBuilder SBuilder = new StringBuilder();
                // The script sets the player settings as JavaScript variables, fills 1-based
                // arrays, joins each array with "|", and then document.writes the player markup
                // for /En/swf/focus.swf.
                SBuilder.Append("<script type=\"text/javascript\">\n");

                //绘制图片自身的高度/宽度
                SBuilder.Append("var pic_width_457683233=" + SWF_Width + ";");
                SBuilder.Append("var pic_height_457683233=" + SWF_Height + ";");

                SBuilder.Append("var button_pos_457683233=1;");//数字按钮位置(0左、1中、2右)

                //绘制暂停时间
                SBuilder.Append("var stop_time_457683233=" + stop_time + ";");

                //是否显示标题(0不显示、1显示) 
                SBuilder.Append("var show_text_457683233=" + show_text + ";");

                //标题文字颜色 
                SBuilder.Append("var txtcolor_457683233=\"" + txtcolor + "\";");
                //标题背景颜色 
                SBuilder.Append("var bgcolor_457683233=\"" + bgcolor + "\";");

                //图片路径
                SBuilder.Append("var imag_457683233=new Array();");

                SBuilder.Append("var link_457683233=new Array();");

                SBuilder.Append("var text_457683233=new Array();");

                // Entries start at index 1, matching the client loop that begins at i=1; with two
                // banners, imag has length 3 and slot 0 stays unused.
                for (int i = 0; i < CorpFrontBannerList.Count; i++)
                {
                    CorpFrontBanner CorpFrontBannerModel = CorpFrontBannerList[i];

                    // A blank URL becomes "javascript:;", so clicking that slide goes nowhere.
                    string url = "javascript:;";
                    if (CorpFrontBannerModel.Url != null && CorpFrontBannerModel.Url.Trim() != "")
                    {
                        url = CorpFrontBannerModel.Url;
                    }
                    // The path is HTML-encoded and then escaped for a JavaScript string; links and
                    // titles are only string-escaped here and are URL-escaped by escape() on the
                    // client before joining.
                    SBuilder.Append("imag_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(CorpFrontBannerModel.FileName)) + "\";");
                    SBuilder.Append("link_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(url) + "\";");
                    SBuilder.Append("text_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(CorpFrontBannerModel.Title) + "\";");
                }

                // The player is 20 pixels taller than the picture when titles are shown; with
                // show_text 0, both heights are equal.
                SBuilder.Append("var swf_height_457683233=show_text_457683233==1?pic_height_457683233+20:pic_height_457683233;");

                SBuilder.Append("var pics_457683233=\"\", links_457683233=\"\", texts_457683233=\"\";");

                // Each element is prefixed with "|" and substring(1) removes the first one, so
                // pictures a and b become "|a|b" and then "a|b".
                SBuilder.Append("for(var i=1; i<imag_457683233.length; i++){");
                SBuilder.Append("pics_457683233=pics_457683233+(\"|\"+imag_457683233[i]);");
                SBuilder.Append("links_457683233=links_457683233+(\"|\"+escape(link_457683233[i]));");
                SBuilder.Append("texts_457683233=texts_457683233+(\"|\"+escape(text_457683233[i]));");

                SBuilder.Append("}");
                SBuilder.Append("pics_457683233=pics_457683233.substring(1);");
                SBuilder.Append("links_457683233=links_457683233.substring(1);");
                SBuilder.Append("texts_457683233=texts_457683233.substring(1);");
                // document.write runs while the page is parsed, so the player appears where the
                // Literal renders; both the object param and the embed tag carry the same
                // FlashVars.
                SBuilder.Append("document.write('<object classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\">');");
                SBuilder.Append("document.write('<param name=\"movie\" value=\"/En/swf/focus.swf\">');");
                SBuilder.Append("document.write('<param name=\"quality\" value=\"high\"><param name=\"wmode\" value=\"opaque\"><param name=\"wmode\" value=\"transparent\">');");
                SBuilder.Append("document.write('<param name=\"FlashVars\" value=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\">');");
                SBuilder.Append("document.write('<embed wmode=\"transparent\" wmode=\"opaque\"  src=\"/En/swf/focus.swf\" FlashVars=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\" quality=\"high\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" />');");
                SBuilder.Append("document.write('</object>');");


                SBuilder.Append("</script>");

                // The script replaces whatever banner text was set before.
                banner.Text = SBuilder.ToString();
            }
            catch { }
        }
    }
}
