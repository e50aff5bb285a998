namespace Web
{
    public partial class Info_Reviews
    {
        protected global::System.Web.UI.WebControls.Literal PageTitle;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Include.Top Top1;
        protected global::System.Web.UI.WebControls.Literal liposi;
        protected global::System.Web.UI.WebControls.Literal Title;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::Wuqi.Webdiyer.AspNetPager pager;
        protected global::Web.Include.Info_Detail.ReviewInfo ReviewInfo1;
        protected global::Web.Include.Info_Detail.AuthorProduct AuthorProduct1;
        protected global::Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected global::Web.Include.Bottom Bottom1;
    }
}
