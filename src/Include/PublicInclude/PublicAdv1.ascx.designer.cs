namespace Web.Include.PublicInclude
{
    public partial class PublicAdv1
    {
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
