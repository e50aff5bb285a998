/*
 * Answers a keyword lookup with an XML list. On a first request it reads the KeyWord query value
 * and fetches up to ten matching buy-info keywords. It writes each one as a word element whose
 * record attribute is a stored search count, read separately for each keyword by its id. A missing
 * or empty keyword ends the response with no body.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common;
using DAL;
using System.Text;

namespace Web.Include
{
    public class GetBuyInfoKeyWord : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (string.IsNullOrEmpty(Request.QueryString["KeyWord"]))
                {
                    Response.End();
                }
                else
                {
                    // The second argument carries both the top 10 limit and the column list. The
                    // loop below reads id and KeyWords, so both must stay in it.
                    DataSet ds = BuyInfoKeyWordsService.GetList_1(Request.QueryString["KeyWord"], " top 10 id,KeyWords");
                    StringBuilder str = new StringBuilder();
                    Response.ContentType = "text/xml";
                    str.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><xml>");
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        int BuyInfoKeywordsID = Util.ConvertToInt32_2(row["id"]);
                        // This is the count key for a keyword with no further filters: id 17 gives
                        // "17-0-0-0".
                        string SerialNumber = BuyInfoKeywordsID + "-0-0-0";
                        Model.BuyInfoKeyWordsSearchRecordCount BuyInfoKeyWordsSearchRecordCount = DAL.BuyInfoKeyWordsSearchRecordCountService.Get_8(SerialNumber, "RecordCount");
                        int RecordCount = BuyInfoKeyWordsSearchRecordCount.RecordCount;
                        if (RecordCount < 0)
                        {
                            RecordCount = 0;
                        }

                        // The keyword text goes through SecurityElement.Escape, so characters such
                        // as < or & cannot break the XML. The record value is an int and needs no
                        // escaping.
                        str.Append("<word record=\"").Append(RecordCount).Append("\">").Append(System.Security.SecurityElement.Escape(row["KeyWords"].ToString())).Append("</word>");
                    }
                    str.Append("</xml>");
                    Response.Write(str.ToString());
                    // Ending the response here keeps the page from rendering anything after the
                    // XML.
                    Response.End();
                }
            }
        }
    }
}
