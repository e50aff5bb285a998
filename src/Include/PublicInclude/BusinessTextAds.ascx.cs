/*
 * Shows the text and image ads of one first-level industry in a side block. The industry is
 * resolved from the query string, walking up from a second- or third-level class when one is
 * given. Failing that, it comes from the record the page displays, selected by TableId. Rep1 holds
 * the text ads and Rep2 the image ads, and their ItemDataBound handlers shorten titles, hide
 * expired ads and build image links. The whole block is hidden when no industry is found or
 * neither list has rows.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using Model;

namespace Web.Include.PublicInclude
{
    public partial class BusinessTextAds : System.Web.UI.UserControl
    {
        #region 定义变量
        /// <summary>
        /// Selects which table the fallback lookup reads. Values 1, 2 and 4 are handled; any other
        /// value, including the default 0, skips the fallback.
        /// </summary>
        private int tableId;//表中的主键
        public int TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    int BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    int BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
                    int BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
                    // A second-level ID takes precedence, and a third-level ID is used only when
                    // no second-level ID is given. Either one replaces the BusinessClass1_ID query
                    // value.
                    if (BusinessClass2_ID > 0)
                    {
                        BusinessClass2 BusinessClass2Model = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2Model.BusinessClass1_ID;
                    }
                    else if (BusinessClass3_ID > 0)
                    {
                        // Walks from class 3 up to its class 2 and then to class 1. For example, a
                        // class 3 whose parent is class 2 number 20, which sits under class 1
                        // number 3, sets BusinessClass1_ID to 3.
                        BusinessClass3 BusinessClass3Model = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                        BusinessClass2 BusinessClass2Model = DAL.BusinessClass2Service.Get_9(BusinessClass3Model.BusinessClass2_ID, "BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2Model.BusinessClass1_ID;
                        BusinessClass2_ID = BusinessClass3Model.BusinessClass2_ID;
                    }
                    //判断行业是否为空，不为空则根据此id查询需要的数据用于绑定
                    if (!(BusinessClass1_ID > 0))
                    {
                        // Only when the class IDs yield no industry does the displayed record
                        // supply one, via the id and UserInfo_ID query values. This inner try
                        // keeps a failed lookup from skipping the hide step below.
                        try
                        {
                            int id = Common.Util.ConvertToInt(Request.QueryString["id"]);
                            int UserInfo_ID = Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
                            if (tableId == 1)
                            {
                                // TableId 1 reads CorpProduct, 2 reads CorpBuyInfo and 4 reads
                                // Info. The Info lookup ignores UserInfo_ID.
                                CorpProduct corpProductModel = DAL.CorpProductService.Get_9(id, UserInfo_ID, "BusinessClass1_ID");
                                BusinessClass1_ID = corpProductModel.BusinessClass1_ID;
                            }
                            else if (tableId == 2)
                            {
                                CorpBuyInfo corpBuyInfoModel = DAL.CorpBuyInfoService.Get_9(id, UserInfo_ID, "BusinessClass1_ID");
                                BusinessClass1_ID = corpBuyInfoModel.BusinessClass1_ID;
                            }
                            else if (tableId == 4)
                            {
                                Model.Info infoModel = DAL.InfoService.Get_9(id, "BusinessClass1_ID");
                                BusinessClass1_ID = infoModel.BusinessClass1_ID;
                            }
                        }
                        catch { }
                    }
                    if (BusinessClass1_ID > 0)
                    {
                        BusinessClass1Title.Text = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        //绑定文字广告
                        Rep1.DataSource = DAL.BusinessTextAdsService.GetList_1(BusinessClass1_ID);
                        Rep1.DataBind();
                        //绑定图片广告
                        Rep2.DataSource = DAL.BusinessImageAdsService.GetList_1(BusinessClass1_ID);
                        Rep2.DataBind();
                        // Items.Count counts data rows, including any later hidden as expired. So
                        // the block hides here only when both lists came back empty.
                        if (Rep1.Items.Count <= 0 && Rep2.Items.Count <= 0)
                        {
                            TextAdsView.Visible = false;
                        }
                    }
                    else
                    {
                        // With no industry found, the block is hidden entirely.
                        TextAdsView.Visible = false;
                    }
                }
                catch { }
            }
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            //获取模块标题
            if (Title != null && Title.Text != "")
            {
                // Text ad titles are cut to 32.
                Title.Text = Common.Util.SubString(Title.Text, 32);
            }

            //判断该广告是否到了展示时间
            Literal EndDate = e.Item.FindControl("EndDate") as Literal;
            if (EndDate != null && EndDate.Text.Trim() != "")
            {
                // An EndDate earlier than now hides the row. A date that cannot be parsed is
                // swallowed, and the row stays visible.
                try
                {
                    //如果展示时间小于现在时间，相当于已经过期
                    if (System.Convert.ToDateTime(EndDate.Text) < System.DateTime.Now)
                    {
                        HtmlGenericControl AdvView = e.Item.FindControl("AdvView") as HtmlGenericControl;
                        AdvView.Visible = false;
                    }
                }
                catch { }
            }
        }
        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            //获取模块标题
            if (Title != null && Title.Text != "")
            {
                // Image ad titles are cut to 14, and this already-cut title is what the image
                // link's tooltip uses below.
                Title.Text = Common.Util.SubString(Title.Text, 14);
            }

            //判断该广告是否到了展示时间
            Literal EndDate = e.Item.FindControl("EndDate") as Literal;
            if (EndDate != null && EndDate.Text.Trim() != "")
            {
                try
                {
                    //如果展示时间小于现在时间，相当于已经过期
                    if (System.Convert.ToDateTime(EndDate.Text) < System.DateTime.Now)
                    {
                        HtmlGenericControl DivView = e.Item.FindControl("DivView") as HtmlGenericControl;
                        DivView.Visible = false;
                    }
                }
                catch { }
            }

            Literal FileName = e.Item.FindControl("FileName") as Literal;
            Literal Url = e.Item.FindControl("Url") as Literal;
            if (FileName != null && FileName.Text != "")
            {
                // GetFilePath with the BusinessImageAds key gives the image path. Url goes through
                // WebUtil.HrefValue, and the title and path are attribute-encoded before being
                // placed in the 78 by 78 image link.
                string ImageUrl = Common.Util.GetFilePath("BusinessImageAds", FileName.Text, 1);
                FileName.Text = "<a href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\" title=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\"><img src=\"" + HttpUtility.HtmlAttributeEncode(ImageUrl) + "\" border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\" width=\"78\" height=\"78\"></a>";
            }
        }
    }
}
