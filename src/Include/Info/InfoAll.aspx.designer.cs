namespace Web.Include.Info
{
    public partial class InfoAll1
    {
        protected A1 A11;
        protected WebShutter WebShutter1;
        protected B2 B21;
        protected B3 B31;
        protected C1 C11;
    }
}
