namespace Web
{
    public partial class Register
    {
        protected global::System.Web.UI.WebControls.TextBox UserName;
        protected global::System.Web.UI.WebControls.TextBox Password;
        protected global::System.Web.UI.WebControls.TextBox ConfirmPassword;
        protected global::System.Web.UI.WebControls.TextBox Corpname;
        protected global::System.Web.UI.WebControls.TextBox RealName;
        protected global::System.Web.UI.WebControls.TextBox Telephone;
        protected global::System.Web.UI.WebControls.TextBox Email;
        protected global::System.Web.UI.WebControls.TextBox QQ;
        protected global::System.Web.UI.WebControls.TextBox CheckCode;
        protected global::System.Web.UI.WebControls.Literal OpeaterCode;
    }
}
