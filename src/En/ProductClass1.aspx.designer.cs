namespace Web.En
{
    public partial class ProductClass1
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
