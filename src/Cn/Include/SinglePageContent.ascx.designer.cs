namespace Web.Cn.Include
{
    public partial class SinglePageContent
    {
        protected global::System.Web.UI.WebControls.Literal SinglePage_Content;
    }
}
