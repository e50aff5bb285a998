/*
 * Returns an XML keyword list for the info section, built the same way as the BBS version but from
 * InfoKeyWordsService and its record-count table. Up to ten matches for KeyWord are each written
 * as a <word> element. Each element's record attribute is looked up by the keyword id, and
 * negative values are clamped to 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;
namespace Web.Include
{
    public class GetInfoKeyWord : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // With no KeyWord, Response.End ends the request before any query runs, so the
                // reply has no XML at all.
                if (string.IsNullOrEmpty(Request.QueryString["KeyWord"]))
                {
                    Response.End();
                }
                DataSet ds = DAL.InfoKeyWordsService.GetList_1(Request.QueryString["KeyWord"], " top 10 id,KeyWords");
                System.Text.StringBuilder list = new System.Text.StringBuilder();
                Response.ContentType = "text/xml";
                list.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>");
                list.Append("<xml>");
                foreach (DataRow dtRow in ds.Tables[0].Rows)
                {
                    int KeyWords_ID = Util.ConvertToInt32_2(dtRow["id"]);
                    string SerialNumber = KeyWords_ID + "";
                    Model.InfoKeyWordsSearchRecordCount model = DAL.InfoKeyWordsSearchRecordCountService.Get_8(SerialNumber, "RecordCount");
                    int SearchRecordCount = model.RecordCount;
                    // Clamping keeps record at 0 or above when the stored count is negative.
                    if (SearchRecordCount < 0) { SearchRecordCount = 0; }
                    list.Append("<word record=\"").Append(SearchRecordCount).Append("\">").Append(System.Security.SecurityElement.Escape(dtRow["KeyWords"].ToString())).Append("</word>");
                }
                list.Append("</xml>");
                Response.Write(list.ToString());
                Response.End();
            }
        }
    }
}
