namespace Web.Cn
{
    public partial class InviteInfo_Detail
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;
        protected global::System.Web.UI.WebControls.Literal PathLink;
        protected global::System.Web.UI.WebControls.Literal Content;
        protected global::System.Web.UI.WebControls.Literal Title;
        protected global::System.Web.UI.WebControls.Literal AddDate;
    }
}
