namespace Web.Include.Supply
{
    public partial class C1
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
