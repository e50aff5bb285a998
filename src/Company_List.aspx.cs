/*
 * Sets the page-title prefix for a company list filtered by business category. The deepest
 * category id given in the query string wins, and the method walks up to its parent titles to
 * build the prefix. Any lookup failure is swallowed, and TitleStr keeps its markup default.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;

namespace Web
{
    public partial class Company_List : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
                    int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
                    // The three levels are checked deepest first. With a class3 id, the class1 and
                    // class2 ids taken from the query are ignored and rebuilt from the parent
                    // links.
                    if (BusinessClass3_ID > 0)
                    {
                        Model.BusinessClass3 info3 = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                        // Class3's record supplies the class2 parent, and class2's record supplies
                        // the class1 parent.
                        Model.BusinessClass2 info2 = DAL.BusinessClass2Service.Get_9(info3.BusinessClass2_ID, "Title,BusinessClass1_ID"); 
                        BusinessClass1_ID = info2.BusinessClass1_ID;
                        BusinessClass2_ID = info3.BusinessClass2_ID;
                        string BusinessClass1_Title = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        // Titles run from the deepest level up, each followed by "_". For example,
                        // a class3 id gives "Class3Title_Class2Title_Class1Title_".
                        TitleStr.Text = info3.Title + "_" + info2.Title + "_" + BusinessClass1_Title + "_"; 
                    }
                    else if (BusinessClass2_ID > 0)
                    {
                        Model.BusinessClass2 info2 = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = info2.BusinessClass1_ID; 
                        string BusinessClass1_Title = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        TitleStr.Text = info2.Title + "_" + BusinessClass1_Title + "_";
                    }
                    else if (BusinessClass1_ID > 0)
                    {  
                        string BusinessClass1_Title = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        TitleStr.Text = BusinessClass1_Title + "_";
                    }
                }
                catch
                { }
            }
        }
    }
}
