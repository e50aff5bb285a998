namespace Web.Include.PublicInclude
{
    public partial class BusinessImageAds
    {
        protected System.Web.UI.WebControls.Literal BusinessClass1Title;
        protected System.Web.UI.WebControls.Repeater Rep1;
    }
}
