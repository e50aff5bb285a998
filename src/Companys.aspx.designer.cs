namespace Web
{
    public partial class Companys
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Include.Top Top1;
        protected global::Web.Include.Company.CompanyAll CompanyAll1;
        protected global::Web.Include.Bottom Bottom1;
    }
}
