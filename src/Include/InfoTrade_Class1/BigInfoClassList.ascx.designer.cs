namespace Web.Include.InfoTrade_Class1
{
    public partial class BigInfoClassList
    {
        protected global::System.Web.UI.WebControls.Literal WebColumnsInfoImage;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::System.Web.UI.WebControls.Repeater Rep2;
    }
}
