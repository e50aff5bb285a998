namespace Web.Include
{
    public partial class CompanyRight
    {
        protected global::System.Web.UI.WebControls.Literal totalCompany;
        protected global::Web.Include.PublicInclude.PublicAdv1 PublicAdv11;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
