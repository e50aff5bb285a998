/*
 * Renders content rows of a column class as HTML fragments for user controls that derive from
 * BaseAll. The fragments are list items, a single link, image, text or content value, or a
 * rotating banner. Every list-style helper follows the same path: it fetches a DataSet from
 * DAL.WebColumnsInfoService inside a try and returns an empty string if that throws or yields
 * null. It then walks the rows of Tables[0], HTML-encodes the values and appends them to a
 * StringBuilder. The banner helpers choose between .swf object markup, a single image and a slide
 * script that Shutter builds from a list of Banner objects. No instance state is shared, so calls
 * may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include
{
    /// <summary>
    /// The class has no instance fields; each helper works only from its arguments and a fresh
    /// query.
    /// </summary>
    public class BaseAll : System.Web.UI.UserControl
    {
        /// <summary>
        /// Returns one &lt;li&gt; link per row of the given column class, or "" if the query throws
        /// or returns null. The row count requested is TopCount, and isDian puts a middle-dot
        /// entity before each link.
        /// </summary>
        protected string GetInfo(int WebColumnsClass2_ID, int TopCount, int SubLength, bool isDian)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            try
            {

                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "id,Title,Url,TitleColor");
            }
            catch
            {
                // Any exception from the query is swallowed, so a caller sees the same empty
                // string for a failure as for a column with no rows.
                return ("");
            }
            if (ds == null)
                return ("");
            string dot = "";
            // The entity is appended raw, outside any HtmlEncode, so the browser renders it as a
            // dot.
            if (isDian) dot = "&middot;";
            // Tables[0] is read outside the try, so an exception raised here reaches the caller.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tUrl = Common.Util.ConvertToString(dr["Url"]);
                string tTitle = Common.Util.ConvertToString(dr["Title"]);
                string tFullTitle = tTitle;
                // Truncation applies only to a non-empty title with a positive SubLength; with 0
                // or less the title is shown whole. tFullTitle keeps the original text for the
                // title tooltip.
                if (tTitle != null && tTitle.Length > 0 && SubLength > 0) tTitle = Common.Util.SubString(tTitle, SubLength);
                string tTitleColor = Common.Util.ConvertToString(dr["TitleColor"]);
                string tTitleStyle = string.Empty;
                if (!string.IsNullOrEmpty(tTitleColor))
                {
                    // An empty or null color adds no style attribute at all. A value such as red
                    // or #ff0000 passes through HtmlEncode unchanged into the CSS.
                    tTitleStyle = "style='color:" + HttpUtility.HtmlEncode(tTitleColor) + ";'";
                }
                // The href is GetInfoUrl() followed by the stored Url. Because GetInfoUrl returns
                // "", the stored Url is used as it is, and every value is encoded before it enters
                // an attribute or text.
                sb.Append("<li>" + dot + "<a " + tTitleStyle + " target='_blank' href=\"" + HttpUtility.HtmlEncode(GetInfoUrl() + tUrl) + "\" title=\"" + HttpUtility.HtmlEncode(tFullTitle) + "\">" + HttpUtility.HtmlEncode(tTitle) + "</a></li>\n");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Fetches and fails like GetInfo, but prefixes each item with a bracketed link to its
        /// Class1Title/Class1Url category and has no dot option.
        /// </summary>
        protected string GetInfoClass(int WebColumnsClass2_ID, int TopCount, int SubLength)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            try
            {

                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "Class1Url,Class1Title,Url,Title,TitleColor");
            }
            catch
            {
                return ("");
            }
            if (ds == null)
                return ("");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tUrl = Common.Util.ConvertToString(dr["Url"]);
                string tTitle = Common.Util.ConvertToString(dr["Title"]);
                string tClass1Title = Common.Util.ConvertToString(dr["Class1Title"]);
                string tClass1Url = Common.Util.ConvertToString(dr["Class1Url"]);
                string tFullTitle = tTitle;
                if (tTitle != null && tTitle.Length > 0 && SubLength > 0) tTitle = Common.Util.SubString(tTitle, SubLength);
                string tTitleColor = Common.Util.ConvertToString(dr["TitleColor"]);
                string tTitleStyle = string.Empty;
                if (!string.IsNullOrEmpty(tTitleColor))
                {
                    tTitleStyle = "style='color:" + HttpUtility.HtmlEncode(tTitleColor) + ";'";
                }
                // The category link has no target and opens in the same window, while the item
                // link opens a new one.
                sb.Append("<li>[<a href='" + HttpUtility.HtmlEncode(tClass1Url) + "'>" + HttpUtility.HtmlEncode(tClass1Title) + "</a>] <a " + tTitleStyle + " target='_blank' href=\"" + HttpUtility.HtmlEncode(GetInfoUrl() + tUrl) + "\" title=\"" + HttpUtility.HtmlEncode(tFullTitle) + "\">" + HttpUtility.HtmlEncode(tTitle) + "</a></li>\n");
            }
            return sb.ToString();
        }


        /// <summary>
        /// Uses GetList_1, which takes no column list, and puts the stored Url into href without
        /// the GetInfoUrl prefix. TitleColor is not applied.
        /// </summary>
        protected string GetInfoNoUrl(int WebColumnsClass2_ID, int TopCount, int SubLength, bool isDian)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            try
            {

                ds = DAL.WebColumnsInfoService.GetList_1(WebColumnsClass2_ID, TopCount);
            }
            catch
            {
                return ("");
            }
            if (ds == null)
                return ("");
            string dot = "";
            if (isDian) dot = "&middot;";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tUrl = Common.Util.ConvertToString(dr["Url"]);
                string tTitle = Common.Util.ConvertToString(dr["Title"]);
                string tFullTitle = tTitle;
                if (tTitle != null && tTitle.Length > 0 && SubLength > 0) tTitle = Common.Util.SubString(tTitle, SubLength);
                sb.Append("<li>" + dot + "<a target='_blank' href=\"" + HttpUtility.HtmlEncode(tUrl) + "\" title=\"" + HttpUtility.HtmlEncode(tFullTitle) + "\">" + HttpUtility.HtmlEncode(tTitle) + "</a></li>\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Unlike the other helpers, this has no try/catch, so any exception from Get_1, or from
        /// reading Title off its result, reaches the caller.
        /// </summary>
        protected string GetClass2Title(int WebColumnsClass1_ValueNum, int ValueNum)
        {
            return DAL.WebColumnsClass2Service.Get_1(WebColumnsClass1_ValueNum, ValueNum, "Title").Title;
        }
        /// <summary>
        /// Renders the file of the requested row either as .swf object/embed markup or as an
        /// &lt;img&gt;. The image is wrapped in a link when the row has a Url, and a row whose
        /// resolved path is empty adds nothing.
        /// </summary>
        protected string GetOneImage(int WebColumnsClass2_ID)
        {
            StringBuilder sb = new StringBuilder();
            System.Data.DataSet ds = null;
            // TopCount is fixed at 1 and passed to GetList_2; the loop below still appends output
            // for every row returned.
            int TopCount = 1;
            try
            {
                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "FileName,Url,Width,Height");
            }
            catch
            {
                return ("");
            }

            if (ds == null)
                return ("");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tUrl = Common.Util.ConvertToString(dr["Url"]);
                string tImageUrl = Common.Util.ConvertToString(dr["FileName"]);
                // The stored file name is turned into a path under the WebColumnsInfo area before
                // the extension test and before output.
                tImageUrl = Common.Util.GetFilePath("WebColumnsInfo", tImageUrl, 1);
                if (tImageUrl != null && tImageUrl != "")
                {
                    string tImageSrc = HttpUtility.HtmlEncode(tImageUrl);
                    // The extension is tested on the resolved path here, whereas GetBanner tests
                    // the stored file name.
                    if (Common.Util.GetExtension(tImageUrl) == ".swf")
                    {
                        // The sizes come from ConvertToInt32_2 and are written as numbers into
                        // both the object and the embed element, so both get the same dimensions.
                        int W = Common.Util.ConvertToInt32_2(dr["Width"]);
                        int H = Common.Util.ConvertToInt32_2(dr["Height"]);

                        StringBuilder sbSwf = new StringBuilder();
                        sbSwf.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + W + "\" height=\"" + H + "\">\n");
                        sbSwf.Append("<param name=\"movie\" value=\"" + tImageSrc + "\" />\n");
                        sbSwf.Append("<param name=\"wmode\" value=\"opaque\">\n");
                        sbSwf.Append("<param name=\"quality\" value=\"high\" />\n");
                        sbSwf.Append("<param name=\"wmode\" value=\"transparent\">\n");
                        sbSwf.Append("<embed wmode=\"transparent\" src=\"" + tImageSrc + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + W + "\" height=\"" + H + "\"></embed>\n");
                        sbSwf.Append("</object>");
                        sb.Append(sbSwf.ToString());

                    }
                    else
                    {
                        // A null or empty Url gives a bare image with no surrounding link.
                        if (tUrl != null && tUrl != "")
                            sb.Append("<a target='_blank' href=\"" + HttpUtility.HtmlEncode(tUrl) + "\"><img src=\"" + tImageSrc + "\" border=\"0\" /></a>");
                        else
                            sb.Append("<img src=\"" + tImageSrc + "\" border=\"0\" />");
                    }

                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Renders a single anchor with no &lt;li&gt; wrapper or dot; the prefixing, truncation and
        /// encoding follow GetInfo.
        /// </summary>
        protected string GetOneTitle(int WebColumnsClass2_ID, int SubLength)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            int TopCount = 1;
            try
            {
                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "Title,Url");
            }
            catch
            {
                return ("");
            }


            if (ds == null)
                return ("");


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tUrl = Common.Util.ConvertToString(dr["Url"]);
                string tTitle = Common.Util.ConvertToString(dr["Title"]);
                string tFullTitle = tTitle;
                if (tTitle != null && tTitle.Length > 0 && SubLength > 0) tTitle = Common.Util.SubString(tTitle, SubLength);

                sb.Append("<a target='_blank' href=\"" + HttpUtility.HtmlEncode(GetInfoUrl() + tUrl) + "\" title=\"" + HttpUtility.HtmlEncode(tFullTitle) + "\">" + HttpUtility.HtmlEncode(tTitle) + "</a>");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns the stored Url text exactly as read, with no HTML encoding and no GetInfoUrl
        /// prefix; failures and missing data give "".
        /// </summary>
        protected string GetOneURL(int WebColumnsClass2_ID)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            int TopCount = 1;
            try
            {
                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "Url");
            }
            catch
            {
                return ("");
            }


            if (ds == null)
                return ("");


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tUrl = Common.Util.ConvertToString(dr["Url"]);

                sb.Append(tUrl);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the TextValue field of one row as ConvertToString gives it, without HTML
        /// encoding.
        /// </summary>
        protected string GetOneTextValue(int WebColumnsClass2_ID)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            int TopCount = 1;
            try
            {
                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "TextValue");
            }
            catch
            {
                return ("");
            }


            if (ds == null)
                return ("");


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tTextValue = Common.Util.ConvertToString(dr["TextValue"]);

                sb.Append(tTextValue);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the Content field without HTML encoding, cut by SubString only when SubLength is
        /// positive; with SubLength 0 the whole content comes back.
        /// </summary>
        protected string GetOneContent(int WebColumnsClass2_ID, int SubLength)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            int TopCount = 1;
            try
            {
                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "Content");
            }
            catch
            {
                return ("");
            }
            if (ds == null)
                return ("");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tContent = Common.Util.ConvertToString(dr["Content"]);
                if (tContent != null && tContent.Length > 0 && SubLength > 0) tContent = Common.Util.SubString(tContent, SubLength);
                sb.Append(tContent);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Builds one &lt;li&gt; image link per row, up to TopCount. Unlike GetOneImage it has no
        /// .swf branch and no empty-path check, and the stored Url goes into href without the
        /// GetInfoUrl prefix.
        /// </summary>
        protected string GetImagesLi(int WebColumnsClass2_ID, int TopCount)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Data.DataSet ds = null;
            try
            {
                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, TopCount, "Url,Title,FileName");
            }
            catch
            {
                return ("");
            }


            if (ds == null)
                return ("");


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string tUrl = Common.Util.ConvertToString(dr["Url"]);
                string tTitle = Common.Util.ConvertToString(dr["Title"]);
                string tFileName = Common.Util.ConvertToString(dr["FileName"]);
                tFileName = Common.Util.GetFilePath("WebColumnsInfo", tFileName, 1);
                // The title appears only as the encoded tooltip. A row with an empty FileName
                // still produces an <li> containing an img element.
                sb.Append("<li><a target='_blank' href=\"" + HttpUtility.HtmlEncode(tUrl) + "\" title=\"" + HttpUtility.HtmlEncode(tTitle) + "\"><img src=\"" + HttpUtility.HtmlEncode(tFileName) + "\" border=\"0\"/></a></li>");
            }
            return sb.ToString();
        }
        /// <summary>
        /// GetSupplyUrl, GetBuyUrl, GetCompanyUrl and GetInfoUrl all return ""; within this class
        /// only GetInfoUrl is called, as the prefix before stored Urls.
        /// </summary>
        public string GetSupplyUrl()
        {
            return "";
        }
        public string GetBuyUrl()
        {
            return "";
        }
        public string GetCompanyUrl()
        {
            return "";
        }
        public string GetInfoUrl()
        {
            return "";
        }


        /// <summary>
        /// Carries one slide to Shutter. FileName holds the already resolved path and Url may be
        /// null or blank. GetBanner sets Title to "", while GetBanner_0 takes it from the row.
        /// </summary>
        public class Banner
        {
            string fileName;
            string url;
            string title;

            public string FileName
            {
                set { fileName = value; }
                get { return fileName; }
            }
            public string Url
            {
                set { url = value; }
                get { return url; }
            }
            public string Title
            {
                set { title = value; }
                get { return title; }
            }
        }
        /// <summary>
        /// Picks banner markup for the column's rows. A .swf row yields object markup, and a table
        /// with exactly one row that is an image yields a plain image. Otherwise the image rows
        /// become a Shutter slide script with captions off (show_text 0), and rows without a
        /// FileName are skipped.
        /// </summary>
        public static string GetBanner(int WebColumnsClass2_ID)
        {
            string Result = string.Empty;

            System.Data.DataSet ds = null;
            try
            {

                // 100 is passed as TopCount, which bounds how many slides can be collected.
                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, 100, "FileName,Url,Width,Height");
            }
            catch
            {
                return ("");
            }


            try
            {
                int wWidth = 0;
                int wHeight = 0;
                // A null DataSet or a table with no rows leaves Result empty.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    bool hasSlides = false;
                    IList<Banner> BannerList = new List<Banner>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The as-cast turns a DBNull file name into null, which the FileName check
                        // below then skips.
                        string tFileName = dr["FileName"] as string;
                        string tUrl = dr["Url"] as string;
                        // Width and Height are unboxed directly. A DBNull or non-int value throws
                        // InvalidCastException, which the outer catch swallows, and Result is
                        // returned as it stood.
                        int Width = (int)dr["Width"];
                        int Height = (int)dr["Height"];
                        if (tFileName != null && tFileName != "")
                        {
                            // The markup uses the resolved path, while the .swf test looks at the
                            // stored name.
                            string fileName = Common.Util.GetFilePath("WebColumnsInfo", tFileName, 1);
                            if (Common.Util.GetExtension(tFileName) == ".swf")
                            {
                                #region swf

                                StringBuilder sbSwf = new StringBuilder();
                                sbSwf.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + Width + "\" height=\"" + Height + "\">\n");
                                sbSwf.Append("<param name=\"movie\" value=\"" + HttpUtility.HtmlEncode(fileName) + "\" />\n");
                                sbSwf.Append("<param name=\"wmode\" value=\"opaque\">\n");
                                sbSwf.Append("<param name=\"quality\" value=\"high\" />\n");
                                sbSwf.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                sbSwf.Append("<embed wmode=\"transparent\" src=\"" + HttpUtility.HtmlEncode(fileName) + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + Width + "\" height=\"" + Height + "\"></embed>\n");
                                sbSwf.Append("</object>");
                                Result = sbSwf.ToString();
                                // The loop stops at the first .swf row. If an image row came
                                // earlier, hasSlides is already true and Shutter below overwrites this
                                // Flash markup.
                                break;
                                #endregion
                            }
                            else
                            {
                                // Rows.Count includes rows without a file. For example, with two
                                // rows where one lacks a FileName, the other still takes the slide
                                // path and becomes a one-slide Shutter.
                                if (dt.Rows.Count == 1)
                                {
                                    if (tUrl != null && tUrl != "")
                                    {
                                        Result = "<a href=\"" + HttpUtility.HtmlEncode(tUrl) + "\"><img border=\"0\" src=\"" + HttpUtility.HtmlEncode(fileName) + "\" height=\"" + Height + "\" width=\"" + Width + "\" /></a>";
                                    }
                                    else
                                    {
                                        Result = "<img border=\"0\" src=\"" + HttpUtility.HtmlEncode(fileName) + "\" height=\"" + Height + "\" width=\"" + Width + "\" />";
                                    }
                                    // Returning here skips the Shutter step after the loop.
                                    return Result;
                                }
                                else
                                {
                                    Banner banner = new Banner();
                                    banner.FileName = fileName;
                                    banner.Url = tUrl;
                                    banner.Title = "";
                                    // Each image row overwrites the size, so the slides take the
                                    // size of the last image row. For example, rows of 300x100 and
                                    // then 300x120 give Shutter(300, 120, list, 0).
                                    wHeight = Height;
                                    wWidth = Width;
                                    BannerList.Add(banner);
                                    hasSlides = true;

                                    //图片

                                }
                            }
                        }
                    }
                    // hasSlides becomes true only when an image row reached the multi-row branch;
                    // a table holding only .swf rows or fileless rows never calls Shutter.
                    if (hasSlides)
                    {
                        try
                        {

                            Result = Shutter(wWidth, wHeight, BannerList, 0);
                        }
                        catch { }
                    }
                }
            }
            catch
            {

            }
            // Result is empty when no row had a usable file, when the table was empty, or after a
            // swallowed exception before anything was set.
            return Result;
        }

        /// <summary>
        /// Makes the same choices as GetBanner but also reads Title and passes show_text 1 to
        /// Shutter. As a result the slides carry captions and the slide area is 20 pixels taller.
        /// </summary>
        public static string GetBanner_0(int WebColumnsClass2_ID)
        {
            string Result = string.Empty;

            System.Data.DataSet ds = null;
            try
            {

                ds = DAL.WebColumnsInfoService.GetList_2(WebColumnsClass2_ID, 100, "FileName,Url,Width,Height,Title");
            }
            catch
            {
                return ("");
            }


            try
            {
                int wWidth = 0;
                int wHeight = 0;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    bool hasSlides = false;
                    IList<Banner> BannerList = new List<Banner>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        string tFileName = dr["FileName"] as string;
                        string tUrl = dr["Url"] as string;
                        // A DBNull title becomes null and is stored that way on the Banner.
                        string tTitle = dr["Title"] as string;
                        int Width = (int)dr["Width"];
                        int Height = (int)dr["Height"];
                        if (tFileName != null && tFileName != "")
                        {
                            string fileName = Common.Util.GetFilePath("WebColumnsInfo", tFileName, 1);
                            if (Common.Util.GetExtension(tFileName) == ".swf")
                            {
                                #region swf

                                StringBuilder sbSwf = new StringBuilder();
                                sbSwf.Append("<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=7,0,19,0\" width=\"" + Width + "\" height=\"" + Height + "\">\n");
                                sbSwf.Append("<param name=\"movie\" value=\"" + HttpUtility.HtmlEncode(fileName) + "\" />\n");
                                sbSwf.Append("<param name=\"wmode\" value=\"opaque\">\n");
                                sbSwf.Append("<param name=\"quality\" value=\"high\" />\n");
                                sbSwf.Append("<param name=\"wmode\" value=\"transparent\">\n");
                                sbSwf.Append("<embed wmode=\"transparent\" src=\"" + HttpUtility.HtmlEncode(fileName) + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" width=\"" + Width + "\" height=\"" + Height + "\"></embed>\n");
                                sbSwf.Append("</object>");
                                Result = sbSwf.ToString();
                                // As in GetBanner, the loop ends at the first .swf row, and any
                                // image rows collected before it still lead to Shutter replacing
                                // this markup.
                                break;
                                #endregion
                            }
                            else
                            {
                                if (dt.Rows.Count == 1)
                                {
                                    if (tUrl != null && tUrl != "")
                                    {
                                        Result = "<a href=\"" + HttpUtility.HtmlEncode(tUrl) + "\"><img border=\"0\" src=\"" + HttpUtility.HtmlEncode(fileName) + "\" height=\"" + Height + "\" width=\"" + Width + "\" /></a>";
                                    }
                                    else
                                    {
                                        Result = "<img border=\"0\" src=\"" + HttpUtility.HtmlEncode(fileName) + "\" height=\"" + Height + "\" width=\"" + Width + "\" />";
                                    }
                                    return Result;
                                }
                                else
                                {
                                    Banner banner = new Banner();
                                    banner.FileName = fileName;
                                    banner.Url = tUrl;
                                    banner.Title = tTitle;
                                    wHeight = Height;
                                    wWidth = Width;
                                    BannerList.Add(banner);
                                    hasSlides = true;

                                    //图片

                                }
                            }
                        }
                    }
                    if (hasSlides)
                    {
                        try
                        {

                            Result = Shutter(wWidth, wHeight, BannerList, 1);
                        }
                        catch { }
                    }
                }
            }
            catch
            {

            }
            return Result;
        }

        /// <summary>
        /// Emits a script block that fills 1-based image, link and text arrays and joins each with
        /// "|". It then uses document.write to output an object/embed for /swf/focus.swf with those
        /// lists and the settings in FlashVars. Slides change every 5000 ms, the colors are fixed,
        /// and any exception yields "".
        /// </summary>
        protected static string Shutter(int Width, int Height, IList<Banner> BannerList, int show_text)
        {
            string Result = "";
            // Every generated script name shares the _457683233 suffix, and the appended strings
            // refer to one another by these names, so any rename has to change every occurrence.
            int pic_width_457683233 = Width;
            int pic_height_457683233 = Height;
            int stop_time_457683233 = 5000;
            int show_text_457683233 = show_text;
            string txtcolor_457683233 = "000000";
            string bgcolor_457683233 = "ffffff";
            try
            {
                StringBuilder sbBanner = new StringBuilder();
                sbBanner.Append("<script type=\"text/javascript\">\n");
                sbBanner.Append("var pic_width_457683233=" + pic_width_457683233 + ";");
                sbBanner.Append("var pic_height_457683233=" + pic_height_457683233 + ";");
                sbBanner.Append("var button_pos_457683233=1;");
                sbBanner.Append("var stop_time_457683233=" + stop_time_457683233 + ";");
                sbBanner.Append("var show_text_457683233=" + show_text_457683233 + ";");
                sbBanner.Append("var txtcolor_457683233=\"" + txtcolor_457683233 + "\";");
                sbBanner.Append("var bgcolor_457683233=\"" + bgcolor_457683233 + "\";");

                sbBanner.Append("var imag_457683233=new Array();");
                sbBanner.Append("var link_457683233=new Array();");
                sbBanner.Append("var text_457683233=new Array();");
                // Indices start at 1 (i + 1), so index 0 stays undefined and the script's loop
                // runs from 1 to length-1. For example, two banners fill imag[1] and imag[2], and
                // length is 3.
                for (int i = 0; i < BannerList.Count; i++)
                {
                    Banner banner = BannerList[i];
                    // A null or blank Url falls back to javascript:;, so every slide still has a
                    // link value in the joined list.
                    string tLinkURL = "javascript:;";
                    if (banner.Url != null && banner.Url.Trim() != "") tLinkURL = banner.Url;
                    // HtmlEncode first, because the file name ends up inside an HTML attribute
                    // through document.write. JavaScriptStringEncode second, because it sits in a JS
                    // string literal. The title is escape()d by the script below instead.
                    sbBanner.Append("imag_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(banner.FileName)) + "\";");
                    sbBanner.Append("link_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(tLinkURL) + "\";");
                    sbBanner.Append("text_457683233[" + (i + 1) + "]=\"" + HttpUtility.JavaScriptStringEncode(banner.Title) + "\";");
                }
                // With captions on, the object is 20 pixels taller than the picture: show_text 1
                // with a height of 120 gives 140.
                sbBanner.Append("var swf_height_457683233=show_text_457683233==1?pic_height_457683233+20:pic_height_457683233;");

                sbBanner.Append("var pics_457683233=\"\", links_457683233=\"\", texts_457683233=\"\";");
                sbBanner.Append("for(var i=1; i<imag_457683233.length; i++){");
                sbBanner.Append("pics_457683233=pics_457683233+(\"|\"+imag_457683233[i]);");
                // escape() keeps "&" and "=" in links and texts from splitting the FlashVars pairs.
                // Pics are not escaped.
                sbBanner.Append("links_457683233=links_457683233+(\"|\"+escape(link_457683233[i]));");
                sbBanner.Append("texts_457683233=texts_457683233+(\"|\"+escape(text_457683233[i]));");
                sbBanner.Append("}");
                // Each loop pass prepended "|", so substring(1) drops the leading one;
                // "|a.jpg|b.jpg" becomes "a.jpg|b.jpg".
                sbBanner.Append("pics_457683233=pics_457683233.substring(1);");
                sbBanner.Append("links_457683233=links_457683233.substring(1);");
                sbBanner.Append("texts_457683233=texts_457683233.substring(1);");
                sbBanner.Append("document.write('<object classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://fpdownload.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\">');");
                // The player path /swf/focus.swf is fixed and root-relative; the banner images
                // reach it only through FlashVars.
                sbBanner.Append("document.write('<param name=\"movie\" value=\"/swf/focus.swf\">');");
                sbBanner.Append("document.write('<param name=\"quality\" value=\"high\"><param name=\"wmode\" value=\"opaque\"><param name=\"wmode\" value=\"transparent\">');");

                // The same key=value pairs, joined by &, are written twice: here as an object
                // param and below as the embed attribute, so a change to one string needs the same
                // change in the other.
                sbBanner.Append("document.write('<param name=\"FlashVars\" value=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\">');");
                sbBanner.Append("document.write('<embed wmode=\"transparent\" wmode=\"opaque\"  src=\"/swf/focus.swf\" FlashVars=\"pics='+pics_457683233+'&links='+links_457683233+'&texts='+texts_457683233+'&pic_width='+pic_width_457683233+'&pic_height='+pic_height_457683233+'&show_text='+show_text_457683233+'&txtcolor='+txtcolor_457683233+'&bgcolor='+bgcolor_457683233+'&button_pos='+button_pos_457683233+'&stop_time='+stop_time_457683233+'\" quality=\"high\" width=\"'+ pic_width_457683233 +'\" height=\"'+ swf_height_457683233 +'\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" />');");
                sbBanner.Append("document.write('</object>');");
                sbBanner.Append("</script>");
                Result = sbBanner.ToString();
            }
            catch
            {

            }

            // If building the script failed, Result is still "".
            return Result;
        }
    }
}
