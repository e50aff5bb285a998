namespace Web.Manage
{
    public partial class Top
    {
        protected global::System.Web.UI.WebControls.Repeater RepTop;
        protected global::System.Web.UI.WebControls.Literal topText;
    }
}
