namespace Web.Manage
{
    public partial class Index2
    {
        protected global::System.Web.UI.WebControls.Literal PageTitle;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Manage.Top Top1;
        protected global::Web.Manage.Bottom Bottom1;
    }
}
