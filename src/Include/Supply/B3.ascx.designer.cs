namespace Web.Include.Supply
{
    public partial class B3
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
