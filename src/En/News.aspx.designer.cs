namespace Web.En
{
    public partial class News
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;
        protected global::System.Web.UI.WebControls.Literal PathLink;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::Wuqi.Webdiyer.AspNetPager pager;
    }
}
