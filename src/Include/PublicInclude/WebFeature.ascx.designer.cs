namespace Web.Include.PublicInclude
{
    public partial class WebFeature
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
