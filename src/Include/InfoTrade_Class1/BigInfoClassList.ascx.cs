/*
 * Lists web-column entries for one column class within the business class1 that the query string
 * selects. Two repeaters read the same column and business class with different third arguments (3
 * and 7), and an optional linked image is shown. The host sets WebColumnsClass2_ID and
 * WebColumnsClass2Image_ID before Load; both default to 0, and the image is skipped at 0.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;
using DAL;
using Model; 

namespace Web.Include.InfoTrade_Class1
{
    public partial class BigInfoClassList : System.Web.UI.UserControl
    {
        /// <summary>
        /// Backing fields for the two properties, read only in Page_Load.
        /// </summary>
        private int webColumnsClass2_ID;
        private int webColumnsClass2Image_ID;
        public int WebColumnsClass2_ID
        {
            get { return webColumnsClass2_ID; }
            set { webColumnsClass2_ID = value; }
        }
        public int WebColumnsClass2Image_ID
        {
            get { return webColumnsClass2Image_ID; }
            set { webColumnsClass2Image_ID = value; }
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    // Both lists use the same column and business class; only the third argument
                    // differs.
                    this.Rep1.DataSource = WebColumnsInfoService.GetList_3(this.webColumnsClass2_ID, BusinessClass1_ID, 3, "id,Title,Url,TitleColor,TextValue");
                    this.Rep1.DataBind();

                    this.Rep2.DataSource = WebColumnsInfoService.GetList_3(this.webColumnsClass2_ID, BusinessClass1_ID, 7, "id,Title,Url,TitleColor,TextValue");
                    this.Rep2.DataBind();

                    // The image entry is loaded only when a positive image column id was set.
                    if (this.webColumnsClass2Image_ID > 0)
                    {
                        Model.WebColumnsInfo info = DAL.WebColumnsInfoService.Get_8(this.webColumnsClass2Image_ID, BusinessClass1_ID, "Title,Url,FileName");
                        string ImgFileName = info.FileName;
                        // The file path is built by Util.GetFilePath from the "WebColumnsInfo"
                        // category and the stored file name. If the image fails to load in the
                        // browser, the onerror handler swaps in /Images/NoImg60.gif.
                        string ImgPath = Common.Util.GetFilePath("WebColumnsInfo", ImgFileName, 1);
                        this.WebColumnsInfoImage.Text = "<a href=\"" + info.Url + "\" target=\"_blank\"><img src=\"" + ImgPath + "\" border=\"0\" title=\"" + info.Title + "\" onerror=\"javascript:this.src='/Images/NoImg60.gif'\"></a>";
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// These fields are shared by both row handlers and are reassigned on every row.
        /// </summary>
        Literal ltlTitle, ltlTitleColor;
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            ltlTitle = ((Literal)e.Item.FindControl("Title"));
            ltlTitleColor = ((Literal)e.Item.FindControl("TitleColor"));

            // Rows in the first list are cut to 38 characters, with an optional color wrapper when
            // TitleColor is non-empty.
            if (ltlTitle != null && ltlTitle.Text != "")
            {
                if (ltlTitleColor != null && ltlTitleColor.Text != "")
                {
                    ltlTitle.Text = "<font style=\"color:" + ltlTitleColor.Text + "\">" + Util.SubString(ltlTitle.Text, 38) + "</font>";

                }
                else
                {
                    ltlTitle.Text = Util.SubString(ltlTitle.Text, 38);
                }

            } 
        }

        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            ltlTitle = ((Literal)e.Item.FindControl("Title"));
            ltlTitleColor = ((Literal)e.Item.FindControl("TitleColor"));
            HtmlGenericControl ViewLi = ((HtmlGenericControl)e.Item.FindControl("ViewLi"));
            // Rows with index 0, 1 or 2 hide their ViewLi element; from index 3 on it stays
            // visible. FindControl must return ViewLi for every row, because it is used without a
            // null check.
            if (e.Item.ItemIndex <= 2)
            {
                ViewLi.Visible = false;
            }
            // Rows in the second list allow 58 characters instead of 38.
            if (ltlTitle != null && ltlTitle.Text != "")
            {
                if (ltlTitleColor != null && ltlTitleColor.Text != "")
                {
                    ltlTitle.Text = "<font style=\"color:" + ltlTitleColor.Text + "\">" + Util.SubString(ltlTitle.Text, 58) + "</font>";

                }
                else
                {
                    ltlTitle.Text = Util.SubString(ltlTitle.Text, 58);
                }
            } 
        }
 

    }
}
