namespace Web
{
    public partial class Buy_Detail
    {
        protected global::System.Web.UI.WebControls.Literal TitleStr;
        protected global::System.Web.UI.WebControls.Literal LiOptimizer;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Include.Top Top1;
        protected global::System.Web.UI.WebControls.Literal BusinessClass;
        protected global::System.Web.UI.WebControls.Literal Title;
        protected global::System.Web.UI.WebControls.Literal SmallNum;
        protected global::System.Web.UI.WebControls.Literal Units;
        protected global::System.Web.UI.WebControls.Literal MaturityDate;
        protected global::System.Web.UI.WebControls.Literal LiMemberTypeStatus;
        protected global::System.Web.UI.WebControls.Literal LiYear;
        protected global::System.Web.UI.WebControls.Literal Content;
        protected global::System.Web.UI.HtmlControls.HtmlTable ContactList;
        protected global::System.Web.UI.WebControls.Literal Corpname;
        protected global::System.Web.UI.WebControls.Literal RealName2;
        protected global::System.Web.UI.WebControls.Literal Sex2;
        protected global::System.Web.UI.WebControls.Literal Telephone;
        protected global::System.Web.UI.WebControls.Literal Cellularphone;
        protected global::System.Web.UI.WebControls.Literal Fax;
        protected global::System.Web.UI.WebControls.Literal QQ;
        protected global::System.Web.UI.WebControls.Literal Url;
        protected global::System.Web.UI.WebControls.Literal Address;
        protected global::System.Web.UI.HtmlControls.HtmlTable NoExpandMember;
        protected global::Web.Include.Login.LoginViewContact LoginViewContact1;
        protected global::Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected global::System.Web.UI.WebControls.Literal CheckJs;
        protected global::Web.Include.Bottom Bottom1;
    }
}
