namespace Web
{
    public partial class Company
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Web.Include.Top Top1;

        protected global::Web.Include.Bottom Bottom1;
    }
}
