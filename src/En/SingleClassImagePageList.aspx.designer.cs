namespace Web.En
{
    public partial class SingleClassImagePageList
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;
        protected global::System.Web.UI.WebControls.Literal ClassImagePageTitle;
        protected global::System.Web.UI.WebControls.Literal ClassImagePageTitle2;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
