partial class CServerQuery
{
    public CServerQuery()
    {
    }
}
