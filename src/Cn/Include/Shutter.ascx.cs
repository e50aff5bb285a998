/*
 * When the page first loads, this reads one slideshow class's settings and picture rows for the
 * UserInfo_ID in the query string. It then writes a script that puts a Flash object for focus.swf
 * into the page. CorpFontShutterClass1_ValueNum picks the class. The hosting page must set it
 * before Page_Load, because both lookups read it. Picture, link and title values go into 1-based
 * JavaScript arrays, and the client joins them with "|" into FlashVars. Any exception leaves the
 * flash literal unset, so no slideshow appears.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Common;
using Model;
using DAL;
using System.Text;

namespace Web.Cn.Include
{
    public class Shutter : BaseControl
    {
        protected System.Web.UI.WebControls.Literal flash;

        /// <summary>
        /// Backing field passed to both the class lookup and the picture list lookup. It stays 0
        /// unless the host sets the property.
        /// </summary>
        private int corpFontShutterClass1_ValueNum;

        /// <summary>
        /// 图片类别ValueNum
        /// </summary>
        public int CorpFontShutterClass1_ValueNum
        {
            get { return corpFontShutterClass1_ValueNum; }
            set { corpFontShutterClass1_ValueNum = value; }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int UserInfo_ID = Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
                // Only a positive UserInfo_ID builds the slideshow. Any other result leaves the
                // flash literal untouched.
                if (UserInfo_ID > 0)
                {
                    try
                    {
                        CorpFontShutterClass1 CorpFontShutterClass1Model = CorpFontShutterClass1Service.Get_1(corpFontShutterClass1_ValueNum, UserInfo_ID, LanguageVersion);
                        int pic_width = CorpFontShutterClass1Model.Width; //图片宽度
                        int pic_height = CorpFontShutterClass1Model.Height;//图片高度
                        int stop_time = CorpFontShutterClass1Model.StopTime;//停停留时间
                        // A stored stop time of 0 becomes 3000. For example, a class saved with
                        // StopTime 0 sends stop_time=3000 to the player.
                        if (stop_time == 0) stop_time = 3000;
                        int ShutterShowTextStatus = CorpFontShutterClass1Model.ShutterShowTextStatus;//显示文字状态
                        string txtcolor = CorpFontShutterClass1Model.TxtColor;//文字颜色
                        string bgcolor = CorpFontShutterClass1Model.BgColor; //背景颜色
                        // Settings are written as global JavaScript variables. The document.write
                        // calls below read them back by name.
                        StringBuilder strHtml = new StringBuilder();
                        strHtml.Append("<script type=\"text/javascript\">\n");
                        strHtml.Append("var pic_width=" + pic_width + ";");//图片宽度
                        strHtml.Append("var pic_height=" + pic_height + ";"); //图片高度
                        strHtml.Append("var button_pos=1;");//按钮位置 1左边 2中间 3右边
                        strHtml.Append("var stop_time=" + stop_time + ";"); //停留时间
                        strHtml.Append("var show_text=" + ShutterShowTextStatus + ";");//文字显示 1显示 0不显示
                        strHtml.Append("var txtcolor=\"" + txtcolor + "\";"); //文字颜色
                        strHtml.Append("var bgcolor=\"" + bgcolor + "\";"); //文字背景颜色
                        strHtml.Append("var imag=new Array();");
                        strHtml.Append("var link=new Array();");
                        strHtml.Append("var text=new Array();");
                        DataSet shutterSetds = CorpFontShutterService.GetList_1(corpFontShutterClass1_ValueNum, UserInfo_ID, LanguageVersion);
                        DataTable ShutterSet = shutterSetds.Tables[0];
                        // i counts rows, and each row's values go into slot i+1. Slot 0 of every
                        // array stays empty. The client loop starts at index 1 because of this.
                        int i = 0;
                        foreach (DataRow dr in ShutterSet.Rows)
                        {
                            // These use "as string", so a DBNull column gives null. The
                            // concatenations below then write an empty quoted value.
                            string FileName = dr["FileName"] as string;
                            string url = dr["Url"] as string;
                            string title = dr["Title"] as string;
                            // The stored FileName is turned into a servable path under the
                            // CorpFontShutter area.
                            string src = Util.GetFilePath("CorpFontShutter", FileName, 1);
                            strHtml.Append("imag[" + (i + 1) + "]=\"" + src + "\";");
                            strHtml.Append("link[" + (i + 1) + "]=\"" + url + "\";");
                            strHtml.Append("text[" + (i + 1) + "]=\"" + title + "\";");
                            i++;
                        }
                        // Adds 20 pixels for the caption row when text is shown. For example,
                        // pic_height 240 with show_text 1 gives a 260-pixel-high object; with
                        // show_text 0 it stays 240.
                        strHtml.Append("var swf_height=show_text==1?pic_height+20:pic_height;");
                        strHtml.Append("var pics=\"\", links=\"\", texts=\"\";");
                        // Puts "|" before each value from index 1 to the last. Links go through
                        // escape so their own ? and & cannot split FlashVars.
                        strHtml.Append("for(var i=1; i<imag.length; i++){");
                        strHtml.Append("pics=pics+(\"|\"+imag[i]);");
                        strHtml.Append("links=links+(\"|\"+escape(link[i]));");
                        strHtml.Append("texts=texts+(\"|\"+text[i]);");
                        strHtml.Append("}");
                        // Drops the leading "|". For example, two pictures a.jpg and b.jpg give
                        // pics "a.jpg|b.jpg". With no rows, all three strings stay empty.
                        strHtml.Append("pics=pics.substring(1);");
                        strHtml.Append("links=links.substring(1);");
                        strHtml.Append("texts=texts.substring(1);");
                        // The object tag and the embed tag repeat the same FlashVars, width and
                        // height, so either plugin path gets the same settings.
                        strHtml.Append("document.write('<object classid=\"clsid:d27cdb6e-ae6d-11cf-96b8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=9,0,28,0\" width=\"'+ pic_width +'\" height=\"'+ swf_height +'\">');");
                        strHtml.Append("document.write('<param name=\"movie\" value=\"/Cn/swf/focus.swf\">');");
                        strHtml.Append("document.write('<param name=\"quality\" value=\"high\"><param name=\"wmode\" value=\"transparent\">');");
                        strHtml.Append("document.write('<param name=\"FlashVars\" value=\"pics='+pics+'&links='+links+'&texts='+texts+'&pic_width='+pic_width+'&pic_height='+pic_height+'&show_text='+show_text+'&txtcolor='+txtcolor+'&bgcolor='+bgcolor+'&button_pos='+button_pos+'&stop_time='+stop_time+'\">');");
                        strHtml.Append("document.write('<embed src=\"/Cn/swf/focus.swf\" WMODE=\"transparent\"  FlashVars=\"pics='+pics+'&links='+links+'&texts='+texts+'&pic_width='+pic_width+'&pic_height='+pic_height+'&show_text='+show_text+'&txtcolor='+txtcolor+'&bgcolor='+bgcolor+'&button_pos='+button_pos+'&stop_time='+stop_time+'\" quality=\"high\" width=\"'+ pic_width +'\" height=\"'+ swf_height +'\" allowScriptAccess=\"sameDomain\" type=\"application/x-shockwave-flash\" pluginspage=\"http://www.adobe.com/shockwave/download/download.cgi?P1_Prod_Version=ShockwaveFlash\" />');");
                        strHtml.Append("document.write('</object>');");
                        strHtml.Append("</script>");
                        // The whole script is written only after every row is appended. An
                        // exception partway through leaves the literal unset rather than
                        // half-filled.
                        flash.Text = strHtml.ToString();
                    }
                    catch { }
                }
            }
        }
    }

}
