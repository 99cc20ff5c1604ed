/*
 * Row holder for favorite rows, using only the shared base views.
 */
namespace SELVADEX.APP
{
    public class CollectionHolder : RCDBaseHolder
    {
    }
}
