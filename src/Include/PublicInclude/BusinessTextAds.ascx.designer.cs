namespace Web.Include.PublicInclude
{
    public partial class BusinessTextAds
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TextAdsView;
        protected global::System.Web.UI.WebControls.Literal BusinessClass1Title;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::System.Web.UI.WebControls.Repeater Rep2;
    }
}
