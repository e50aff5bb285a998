/*
 * Renders a nested category menu for the category whose ID the host puts in WebBusinessClass2_ID.
 * Rep1 lists rows from DAL.WebBusinessClass3Service.GetList_2. For each row, the item handler
 * links the title when a Url value exists and wraps it in a span depending on IsNotClass3. It then
 * binds the nested Rep2 from DAL.WebBusinessClass4Service with that row's ID.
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
    public class WebBusinessClass : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        /// <summary>
        /// This must be set before Page_Load runs, for example in markup; otherwise the lookup is
        /// made with 0.
        /// </summary>
        private int webBusinessClass2_ID;
        /// <summary>
        /// 搜索二级分类
        /// </summary>
        public int WebBusinessClass2_ID
        {
            get
            {
                return webBusinessClass2_ID;
            }
            set
            {
                webBusinessClass2_ID = value;
            }
        }        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    Rep1.DataSource = DAL.WebBusinessClass3Service.GetList_2(webBusinessClass2_ID);
                    Rep1.DataBind();
                }
                catch { }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.Literal Col_ID = e.Item.FindControl("ID") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Title = e.Item.FindControl("Title") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Url = e.Item.FindControl("Url") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal IsNotClass3 = e.Item.FindControl("IsNotClass3") as System.Web.UI.WebControls.Literal;            
            if (Title != null && Title.Text != "")
            {
                string TitleStr = Title.Text;
                if (Url != null && Url.Text != "")
                {
                    // The Url text is placed between sl- and -1.html, so a Url value of 12 gives
                    // sl-12-1.html.
                    TitleStr = "<a href=\"sl-" + Url.Text + "-1.html\">" + Title.Text + "</a>";
                }
                
                // Every title is wrapped in a span unless IsNotClass3 holds exactly "9". A missing
                // or empty IsNotClass3 literal also gets the span.
                if (IsNotClass3 != null && IsNotClass3.Text != "")
                {
                    if (IsNotClass3.Text != "9")
                    {
                        TitleStr = "<span>" + TitleStr + "</span>";
                    }
                }
                else
                {
                    TitleStr = "<span>" + TitleStr + "</span>";
                }
                Title.Text = TitleStr;
            }
            System.Web.UI.WebControls.Repeater Rep2 = e.Item.FindControl("Rep2") as System.Web.UI.WebControls.Repeater;
            // The nested repeater is bound per row with that row's ID. A failure here is ignored,
            // so the remaining rows still bind.
            if (Col_ID != null && Col_ID.Text != "" && Rep2 != null)
            {
                try
                {
                    Rep2.DataSource = DAL.WebBusinessClass4Service.GetList_1(Common.Util.ConvertToInt(Col_ID.Text));
                    Rep2.DataBind();
                }
                catch { }
            }
        }

        
       
    }
}
