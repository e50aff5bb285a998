namespace Web.Include.Info
{
    public partial class B2
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::System.Web.UI.WebControls.Repeater Rep2;
    }
}
