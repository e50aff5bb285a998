namespace Web
{
    public partial class Buys
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.Buy.BuyAll BuyAll1;
        protected Web.Include.Bottom Bottom1;
    }
}
