namespace Web
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Include.Top Top1;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtPwd;
        protected global::System.Web.UI.WebControls.Literal OpeaterCode;
        protected global::System.Web.UI.WebControls.TextBox checkCode;
        protected global::System.Web.UI.WebControls.ImageButton BtnOK;
        protected global::Web.Include.Bottom Bottom1;
    }
}
