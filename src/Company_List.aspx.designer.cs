namespace Web
{
    public partial class Company_List
    {
        protected global::System.Web.UI.WebControls.Literal TitleStr;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Web.Include.Top Top1;
        protected global::Web.Include.Company_List.A1 A11;
        protected global::Web.Include.Company_List.B1 B11;
        protected global::Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected global::Web.Include.Bottom Bottom1;
    }
}
