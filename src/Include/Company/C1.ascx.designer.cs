namespace Web.Include.Company
{
    public partial class C1
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
