namespace Web.Include.Info
{
    public partial class Info_List
    {
        protected global::System.Web.UI.WebControls.Literal WebColumnsInfoImage;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::System.Web.UI.WebControls.Repeater Rep2;
    }
}
