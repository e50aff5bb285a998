namespace Web.Cn.Include
{
    public partial class Index_Right
    {
        protected global::System.Web.UI.WebControls.Literal ClassImagePageTitle;
        protected global::System.Web.UI.WebControls.Repeater Rep2;
        protected global::System.Web.UI.WebControls.TextBox keyword;
        protected global::System.Web.UI.WebControls.DropDownList FriendLink;
    }
}
