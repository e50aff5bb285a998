namespace Web.En.Include
{
    public partial class Banner
    {
        protected global::System.Web.UI.WebControls.Literal banner;
    }
}
