/*
 * Answers a keyword query with an XML list of up to ten matching product keywords, each with a
 * record count computed by the product search count service. The response is written and ended
 * here, so no page markup follows.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DAL;
using Common;

namespace Web.Include
{
    public class GetProductKeyWord : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Response.End stops the request when KeyWord is missing, before any lookup.
                if (string.IsNullOrEmpty(Request.QueryString["KeyWord"]))
                    Response.End();
                DataSet ds = DAL.ProductKeyWordsService.GetList_1(Request.QueryString["KeyWord"], " top 10 id,KeyWords");
                StringBuilder str = new StringBuilder();
                //  输出类型
                Response.ContentType = "text/xml";
                str.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><xml>");
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    int ID = Util.ConvertToInt32_2(row["id"]);
                    // Product serial numbers have the form ID-0-0 (ID 12 gives 12-0-0). The member
                    // type is passed separately as 0, so no member-type filter is used.
                    string SerialNumber = ID + "-0-0";
                    int MemberTypeStatus = 0;
                    //  生成产品搜索记录缓存
                    int RecordCount = DAL.ProductKeyWordsSearchRecordCountService.ProductKeyWordsSearchRecordCount(SerialNumber, MemberTypeStatus);

                    // Negative counts are reported as 0.
                    if (RecordCount < 0)
                        RecordCount = 0;
                    // SecurityElement.Escape replaces XML special characters in the keyword text
                    // before it goes inside the word element.
                    str.Append("<word record=" + "\"" + RecordCount + "\"" + ">").Append(System.Security.SecurityElement.Escape(row["KeyWords"].ToString())).Append("</word>");
                }
                str.Append("</xml>");
                Response.Write(str.ToString());
                Response.End();
            }
        }
    }
}
