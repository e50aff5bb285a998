namespace Web
{
    public partial class Supply_Detail
    {
        protected System.Web.UI.WebControls.Literal TitleStr;
        protected System.Web.UI.WebControls.Literal LiOptimizer;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Web.Include.Top Top1;
        protected System.Web.UI.WebControls.Literal BusinessClass;
        protected System.Web.UI.WebControls.Literal Images;
        protected System.Web.UI.HtmlControls.HtmlAnchor djfd;
        protected System.Web.UI.WebControls.Literal Title;
        protected System.Web.UI.WebControls.Literal MemberPrice;
        protected System.Web.UI.WebControls.Literal Units;
        protected System.Web.UI.WebControls.Literal SmallNum;
        protected System.Web.UI.WebControls.Literal Units2;
        protected System.Web.UI.WebControls.Literal MaturityDate;
        protected System.Web.UI.WebControls.Literal LiMemberTypeStatus;
        protected System.Web.UI.WebControls.Literal LiYear;
        protected System.Web.UI.WebControls.Literal WebSiteTitle;
        protected System.Web.UI.WebControls.Literal WebSite;
        protected System.Web.UI.WebControls.Literal Certificate;
        protected System.Web.UI.WebControls.Literal KeyWord;
        protected System.Web.UI.WebControls.Literal Content;
        protected System.Web.UI.WebControls.Literal Corpname;
        protected System.Web.UI.WebControls.Literal RealName2;
        protected System.Web.UI.WebControls.Literal Sex2;
        protected System.Web.UI.WebControls.Literal Telephone;
        protected System.Web.UI.WebControls.Literal Cellularphone;
        protected System.Web.UI.WebControls.Literal Fax;
        protected System.Web.UI.WebControls.Literal QQ;
        protected System.Web.UI.WebControls.Literal Url;
        protected System.Web.UI.WebControls.Literal Address;
        protected System.Web.UI.HtmlControls.HtmlAnchor moreProduct;
        protected System.Web.UI.WebControls.Repeater Rep1;
        protected System.Web.UI.WebControls.Literal NoProduct;
        protected Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected System.Web.UI.WebControls.Literal CheckJs;
        protected Web.Include.Bottom Bottom1;
    }
}
