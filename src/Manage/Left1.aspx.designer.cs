namespace Web.Manage
{
    public partial class Left1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Manage.Left Left3;
    }
}
