namespace Web.Include.Info_Detail
{
    public partial class ReviewInfo
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlTable ViewReviewNum;
        protected global::System.Web.UI.WebControls.Literal DiscussCount;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow loginTr;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.TextBox txtPwd;
        protected global::System.Web.UI.WebControls.ImageButton BtnLogin;
        protected global::System.Web.UI.WebControls.TextBox ReContent;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvReContent;
        protected global::System.Web.UI.WebControls.ImageButton BtnRe;
    }
}
