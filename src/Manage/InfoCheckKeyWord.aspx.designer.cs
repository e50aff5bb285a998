namespace Web.Manage
{
    public partial class InfoCheckKeyWord
    {
        protected global::System.Web.UI.WebControls.Literal Li1;
    }
}
