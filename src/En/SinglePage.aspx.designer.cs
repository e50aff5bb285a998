namespace Web.En
{
    public partial class SinglePage
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;
        protected global::System.Web.UI.WebControls.Literal PageTitle;
        protected global::System.Web.UI.WebControls.Literal PageTitle2;
        protected global::Web.En.Include.SinglePageContent SinglePageContent1;
    }
}
