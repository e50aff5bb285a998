namespace Web.Include
{
    public partial class Bottom
    {
        protected MemberRights MemberRights1;

        protected BottomIndex BottomIndex1;
    }
}
