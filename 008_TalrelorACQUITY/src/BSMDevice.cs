namespace Talrelor.ACQUITY
{
    namespace Remote
    {
    }
}
