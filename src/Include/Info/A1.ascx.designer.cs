namespace Web.Include.Info
{
    public partial class A1
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
