namespace Web.En
{
    public partial class News_Detail
    {
        protected global::System.Web.UI.WebControls.Literal OptimizeTitle;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Web.En.Include.Top Top1;

        protected global::Web.En.Include.Product_Left Product_Left1;

        protected global::System.Web.UI.WebControls.Literal PathLink;

        protected new global::System.Web.UI.WebControls.Literal Title;

        protected global::System.Web.UI.WebControls.Literal Content;

        protected global::System.Web.UI.WebControls.Literal AddDate;

        protected global::Web.En.Include.Bottom Bottom1;
    }
}
