namespace Web
{
    public partial class Supply_Detail_Images
    {
        protected System.Web.UI.WebControls.Literal TitleStr;
        protected System.Web.UI.WebControls.Literal LiOptimizer;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Web.Include.Top Top1;
        protected System.Web.UI.WebControls.Literal BusinessClass;
        protected System.Web.UI.WebControls.Literal Title;
        protected System.Web.UI.WebControls.Literal Corpname;
        protected System.Web.UI.WebControls.Literal WebSiteTitle;
        protected System.Web.UI.WebControls.Literal Images;
        protected Web.Include.Bottom Bottom1;
    }
}
