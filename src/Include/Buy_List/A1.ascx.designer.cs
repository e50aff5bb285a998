namespace Web.Include.Buy_List
{
    public partial class A1
    {
        protected global::System.Web.UI.WebControls.Literal QueryNum;
        protected global::System.Web.UI.WebControls.Literal LocationTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow DataTop;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow DataAll;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow DataMore;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        protected global::System.Web.UI.WebControls.Repeater Rep2;
    }
}
