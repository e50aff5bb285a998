/*
 * Shows a recommendation list. On the first request it binds the repeater to WebColumnsInfo rows
 * fetched with fixed arguments. Each bound item then turns its FileName literal into a linked
 * thumbnail.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;


namespace Web.Include.Supply
{
    /// <summary>
    /// 推荐
    /// </summary>
    public partial class L1 : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // A failed fetch is swallowed and the repeater is left unbound.
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_2(21, 4, "id,Title,Url,FileName,Content");
                    Rep1.DataBind();
                }
                catch { }

            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal Url = e.Item.FindControl("Url") as Literal;
            Literal FileName = e.Item.FindControl("FileName") as Literal;
            // Items without a file name keep the literal's bound text. Otherwise the image is
            // fixed at 57 by 57 pixels and swaps to /Images/NoImg.gif if it fails to load; the
            // title and path are attribute-encoded.
            if (FileName != null && FileName.Text != "")
            {
                string imageUrl = Common.Util.GetFilePath("WebColumnsInfo", FileName.Text, 1);
                FileName.Text = "<a href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\" title=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\"><img src=\"" + HttpUtility.HtmlAttributeEncode(imageUrl) + "\" border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\" width=\"57\" height=\"57\"></a>";
            }
        }

    }
}
