namespace Web.Include.Company_Search
{
    public partial class A1
    {
        protected global::System.Web.UI.WebControls.Literal QueryNum;
        protected global::System.Web.UI.WebControls.Literal LocationTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable KeyWordTag;
        protected global::System.Web.UI.WebControls.Repeater Rep1;
    }
}
