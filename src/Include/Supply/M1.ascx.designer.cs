namespace Web.Include.Supply
{
    public partial class M1
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::System.Web.UI.WebControls.Repeater Rep2;
    }
}
