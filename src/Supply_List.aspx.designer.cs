namespace Web
{
    public partial class Supply_List
    {
        protected System.Web.UI.WebControls.Literal TitleStr;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.Supply_List.A1 A11;
        protected Web.Include.Supply_List.B1 B11;
        protected Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected Web.Include.Bottom Bottom1;
    }
}
