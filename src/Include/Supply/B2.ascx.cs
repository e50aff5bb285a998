/*
 * Renders a rotating ad banner from DAL.AdsColumnsInfoService.GetList_2(4, 3, ...).
 * Rep1_ItemDataBound turns each row into a title tab that calls setfoc and playit on hover. It
 * uses row 0's picture as the initial FirstImg. For rows with a file, it appends picarry and
 * lnkarry assignments, keyed by row index, to a script held in a field. PicArray is rewritten
 * after each such row, so it always holds a closed script block.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Include.Supply
{
    public class B2 : System.Web.UI.UserControl
    {
        protected Repeater Rep1;
        protected Literal FirstImg;
        protected Literal PicArray;

        /// <summary>
        /// This accumulates the script across rows. A new control instance is created for each
        /// request, so it starts empty every time.
        /// </summary>
        private System.Text.StringBuilder picArrayStr = new System.Text.StringBuilder();
        protected void Page_Load(object sender, EventArgs e)
        {            
            if (!IsPostBack)
            {
                try
                {                   
                    // Only the listed columns are fetched; they cover the Title, Url and FileName
                    // values the item handler reads.
                    Rep1.DataSource = DAL.AdsColumnsInfoService.GetList_2(4, 3,"id,Title,Url,FileName");
                    Rep1.DataBind();
                }
                catch { }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.Literal Title = e.Item.FindControl("Title") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Url = e.Item.FindControl("Url") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal FileName = e.Item.FindControl("FileName") as System.Web.UI.WebControls.Literal;
            string AdvUrl;
            if (Title != null && Url != null)
            {
                // Row 0 gets the Current class and sets FirstImg at a fixed 471 by 165 size as the
                // picture shown before any hover.
                if (e.Item.ItemIndex == 0)
                {
                    Title.Text = "<div class=\"Current\" id=\"tmb" + e.Item.ItemIndex + "\" onmouseover=\"javascript:setfoc(" + e.Item.ItemIndex + ");\" onmouseout=\"javascript:playit();\"><a href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(Title.Text) + "</a></div>";                    
                    if (FileName != null && FileName.Text != "")
                    {
                        AdvUrl = Common.Util.GetFilePath("AdsColumnsInfo", FileName.Text, 1);
                        FirstImg.Text = "<a id=\"foclnk\" href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\"><img id=\"focpic\" style=\"position: absolute; z-index:1;\"  alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(AdvUrl) + "\" width=\"471\" height=\"165\" border=\"0\"></a>";
                    }
                }
                else
                {
                    Title.Text = "<div id=\"tmb" + e.Item.ItemIndex + "\" onmouseover=\"javascript:setfoc(" + e.Item.ItemIndex + ");\" onmouseout=\"javascript:playit();\"><a href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(Title.Text) + "</a></div>";                   
                }
                if (FileName != null && FileName.Text != "")
                {
                    int NumIndex = e.Item.ItemIndex;
                    // The opening script tag is added only once, before the first entry.
                    if (picArrayStr.Length == 0)
                    {
                        picArrayStr.Append("<script language=javascript type=text/javascript>\n");
                    }
                    AdvUrl = Common.Util.GetFilePath("AdsColumnsInfo", FileName.Text, 1);
                    // Entries are keyed by ItemIndex, so a row without a file leaves a gap. For
                    // example, files on rows 0 and 2 give picarry[0] and picarry[2].
                    picArrayStr.Append("picarry[" + NumIndex + "] = \"" + HttpUtility.JavaScriptStringEncode(AdvUrl) + "\";\n");
                    picArrayStr.Append("lnkarry[" + NumIndex + "] = \"" + HttpUtility.JavaScriptStringEncode(Url.Text) + "\";\n");
                    // The closing tag is appended on every rewrite, so the literal holds a
                    // complete script after the last row with a file. If no row has a file, it is
                    // never set.
                    PicArray.Text = picArrayStr.ToString() + "</script>";
                }
            }
        }   
    }
}
