/*
 * Fills an information-list panel for the record named by the id query parameter. It loads that
 * record's three business class IDs, looks up the class-1 title, and writes the title into four
 * literals. It then points four more links at /il- listings for those classes. A missing record or
 * class throws inside the try, and the titles and links stay as the markup sets them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include.Info_Detail
{
    /// <summary>
    /// 琛屼笟璧勮绫诲垪琛?
    /// </summary>
    public partial class InfoList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // The record's class IDs, not the query, supply every segment of the links
                    // below; only the record's id comes from the query.
                    int id = Common.Util.ConvertToInt(Request.QueryString["id"]);
                    Model.Info info = DAL.InfoService.Get_9(id,"BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID");
                    int BusinessClass1_ID = info.BusinessClass1_ID;
                    int BusinessClass2_ID = info.BusinessClass2_ID;
                    int BusinessClass3_ID = info.BusinessClass3_ID;
                    string _BusinessClass1_Title = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                    BusinessClass1_Title.Text = _BusinessClass1_Title;
                    BusinessClass1_Title2.Text = _BusinessClass1_Title;
                    BusinessClass1_Title3.Text = _BusinessClass1_Title;
                    BusinessClass1_Title4.Text = _BusinessClass1_Title;

                    // The fourth segment differs per link and does not follow anchor order:
                    // moreInfo1 gets 1, moreInfo2 gets 3, moreInfo3 gets 2 and moreInfo4 gets 4.
                    // For classes 4, 17 and 0, moreInfo1 becomes /il-4-17-0-1-1.html.
                    moreInfo1.HRef = "/il-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-1-1.html";
                    moreInfo2.HRef = "/il-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-3-1.html";
                    moreInfo3.HRef = "/il-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-2-1.html";
                    moreInfo4.HRef = "/il-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-4-1.html";
                }
                catch
                {

                }
            }
        }


    }
}
