namespace Web.Include.Info
{
    public partial class C1
    {
        protected AdvBanner AdvBanner1;
        protected Info_List Info_List1;
        protected Info_List Info_List2;
        protected Info_List Info_List3;
        protected Info_List Info_List4;
        protected Info_List Info_List5;
        protected Info_List Info_List6;
        protected Info_List Info_List7;
        protected Info_List Info_List8;
        protected Info_List Info_List9;
        protected Info_List Info_List10;
        protected Info_List Info_List11;
        protected Info_List Info_List12;
    }
}
