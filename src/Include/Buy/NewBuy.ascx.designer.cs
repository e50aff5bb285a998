namespace Web.Include.Buy
{
    public partial class NewBuy
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
