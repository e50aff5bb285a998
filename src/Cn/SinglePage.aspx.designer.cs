namespace Web.Cn
{
    public partial class SinglePage
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;
        protected global::System.Web.UI.WebControls.Literal PageTitle;
        protected global::System.Web.UI.WebControls.Literal PageTitle2;
        protected global::Web.Cn.Include.SinglePageContent SinglePageContent1;
    }
}
