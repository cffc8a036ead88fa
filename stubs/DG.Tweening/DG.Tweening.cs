// Stand-in for the DG.Tweening namespace: two scripts import it and use none of its members.
namespace DG.Tweening
{
}
