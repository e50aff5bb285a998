/*
 * Shows image ads for one ad category in Rep1. On the first load it passes AdsColumnsClass2_ID,
 * TopNum and a column list to GetList_2 and binds the result, so both properties must be set
 * before Page_Load. Each row's title is cut to 12, encoded, and optionally coloured. A row whose
 * EndDate is already past is hidden. The file name becomes a linked 78 by 78 image that falls back
 * to a placeholder image if it fails to load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include.Supply
{
    /// <summary>
    /// 椤堕儴浜插瓙骞垮憡鍜屼富椤垫寜閽殑涓€浜涘澶勭悊锛堜粎閫傜敤浜庢父鎴忕墖澶翠簹瀛愭爣椤碉級
    /// </summary>
    public partial class AdvImage : System.Web.UI.UserControl
    {
        private int adsColumnsClass2_ID = 0;
        private int topNum = 0;
        public int AdsColumnsClass2_ID
        {
            get
            {
                return this.adsColumnsClass2_ID;
            }
            set
            {
                this.adsColumnsClass2_ID = value;
            }
        }

        public int TopNum
        {
            get
            {
                return this.topNum;
            }
            set
            {
                this.topNum = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A failing query or bind is swallowed, and the control renders with no rows.
                try
                {
                    Rep1.DataSource = DAL.AdsColumnsInfoService.GetList_2(adsColumnsClass2_ID, topNum, "id,Title,Url,TitleColor,EndDate,FileName");
                    Rep1.DataBind();
                }
                catch
                {
                }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            // alt keeps the full, unencoded title for the link tooltip and is captured before
            // Title.Text is rewritten. Title is read here before its null check, so the template
            // must contain it.
            string alt = Title.Text;
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + ";\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 12)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 12));
                }
            }
            #region 鍒ゆ柇骞垮憡鏄惁杩囨湡

            Literal EndDate = e.Item.FindControl("EndDate") as Literal;

            // Only a date strictly earlier than now hides the row; a blank date keeps the ad
            // visible.
            if (EndDate != null && EndDate.Text.Trim() != "")
            {
                try
                {
                    // An unparseable date, or a missing DivView, throws and is swallowed, so the
                    // ad then stays visible.
                    if (Convert.ToDateTime(EndDate.Text) < DateTime.Now)
                    {
                        HtmlGenericControl Div = e.Item.FindControl("DivView") as HtmlGenericControl;
                        Div.Visible = false;
                    }
                }
                catch { }
            }
            #endregion

            #region 澶勭悊骞垮憡
            Literal FileName = e.Item.FindControl("FileName") as Literal;
            Literal Url = e.Item.FindControl("Url") as Literal;
            // Url is used without a null check, so the template must contain it whenever FileName
            // has text. The link target goes through WebUtil.HrefValue, and alt and the image path
            // are attribute-encoded.
            if (FileName != null && FileName.Text != "")
            {
                string ImageFile = Common.Util.GetFilePath("AdsColumnsInfo", FileName.Text, 1);
                FileName.Text = "<a href=\"" +WebUtil.HrefValue(Url.Text)+ "\" target=\"_blank\" title=\"" + HttpUtility.HtmlAttributeEncode(alt) + "\"><img src=\"" + HttpUtility.HtmlAttributeEncode(ImageFile) + "\" border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\" width=\"78\" height=\"78\"></a>";
            }
            #endregion
        }
    }
}
